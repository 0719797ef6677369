using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Avalonia.Controls;
using TouchstonePro.Models;
using TouchstonePro.Utilities;

namespace TouchstonePro.ViewModels;

/// <summary>
/// What the monitored frequencies and the monitored bands share: the list of rows, its file in the
/// user's application-data folder, and the measurement of each trace at the rows.
/// </summary>
public class MonitoredViewModel<T> : ViewModelBase where T : Monitored, new()
{
    protected static ObservableCollection<T> Rows { get; } = new();

    /// <summary>
    /// The view's list of the rows; set by the view.
    /// </summary>
    public static ListBox? OurListBox { get; set; }

    /// <summary>
    /// Clears the row selection of the view's list.
    /// </summary>
    public static void ResetSelected()
    {
        if (OurListBox != null)
            OurListBox.SelectedItem = null;
    }

    /// <summary>
    /// Clears every row's measured power and colour.
    /// </summary>
    public static void ResetHistory()
    {
        foreach (var row in Rows)
        {
            row.PowerDbm = null;
            row.ProgressColor = null;
        }
    }

    /// <summary>
    /// Measures the last trace at every row.
    /// </summary>
    public static void MeasureTrace()
    {
        foreach (var row in Rows)
            row.Measure(Chart.TraceFrequenciesMHz, Chart.TraceAmplitudesDBM);
    }

    /// <summary>
    /// Puts the range that covers the rows into the current range and returns it; an empty list
    /// keeps the range.
    /// </summary>
    public Tuple<double, double> ModeStartStopMhz()
    {
        if (Rows.Count > 0)
        {
            Settings.CurrentStartFreqMHz = Rows.Min(row => row.FrequenciesMhz.Min());
            Settings.CurrentStopFreqMHz = Rows.Max(row => row.FrequenciesMhz.Max());
        }
        return new Tuple<double, double>(Settings.CurrentStartFreqMHz!.Value, Settings.CurrentStopFreqMHz!.Value);
    }

    public static string FilePath(string fileName)
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TouchstonePro", fileName);
    }

    protected static void Save(string fileName)
    {
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath(fileName))!);
            File.WriteAllLines(FilePath(fileName), Rows.Select(row => row.ToCsvLine()));
        }
        catch (Exception ex)
        {
            Support.MyException(Support.__FILE__(), Support.__LINE__(), ex.Message);
        }
    }

    /// <summary>
    /// Replaces the rows with those of the file; a missing or malformed file is told to the user
    /// and the rows stay as they were.
    /// </summary>
    protected static void Load(string fileName)
    {
        try
        {
            var rows = File.ReadLines(FilePath(fileName))
                .Where(line => line.Length > 0)
                .Select(Monitored.FromCsvLine<T>).ToList();
            Rows.Clear();
            foreach (var row in rows)
                Rows.Add(row);
        }
        catch (Exception ex) when (ex is IOException or FormatException)
        {
            Support.MyMessageBox("ERROR: CANNOT LOAD THE LIST", $"{FilePath(fileName)} cannot be loaded: {ex.Message}", 200, 600);
        }
    }
}
