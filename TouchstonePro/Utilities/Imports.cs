using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Controls;
using TouchstonePro.Models;

namespace TouchstonePro.Utilities;

public static class Imports
{
    /// <summary>
    /// Asks for a file and writes the last trace, or the max-hold trace, into it as the CSV that a
    /// reference trace is read from: frequencyMHz,amplitudeDbm lines in the invariant culture, a
    /// point a line. Cancel writes nothing.
    /// </summary>
    public static async Task ExportSpectrumTrace(bool isMaxhold)
    {
        FileDialogFilter filter = new FileDialogFilter { Name = "Spectrum Trace file" };
        filter.Extensions = new List<string>() { "csv" };

        var dialog = new SaveFileDialog
        {
            Title = isMaxhold ? "Export MaxHold Trace (*.csv)" : "Export Last Trace (*.csv)",
            Directory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.Create),
            DefaultExtension = "csv",
            Filters = new List<FileDialogFilter>() { filter }
        };

        var strFilePathname = await dialog.ShowAsync(AppData.m_MainWindow!);

        if (!string.IsNullOrEmpty(strFilePathname))
        {
            var frequencies = isMaxhold ? Chart.MaxholdFrequenciesMHz : Chart.TraceFrequenciesMHz;
            var amplitudes = isMaxhold ? Chart.MaxholdTraceAmplitudesDBM : Chart.TraceAmplitudesDBM;

            File.WriteAllLines(strFilePathname, frequencies.Select((f, i) =>
                f.ToString(CultureInfo.InvariantCulture) + "," + amplitudes[i].ToString(CultureInfo.InvariantCulture)));
        }
    }
}
