using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Avalonia.Media;
using TouchstonePro.Utilities;
using TouchstonePro.ViewModels;

namespace TouchstonePro.Models;

/// <summary>
/// A row of a monitored list: what it is, its alert threshold and what the scan measured there.
/// </summary>
public abstract class Monitored : ViewModelBase
{
    private string _description = "";
    public string Description
    {
        get => _description;
        set => SetField(ref _description, value);
    }

    /// <summary>
    /// The alert threshold in dBm.
    /// </summary>
    private double _amplitudeDbm;
    public double AmplitudeDbm
    {
        get => _amplitudeDbm;
        set => SetField(ref _amplitudeDbm, value);
    }

    /// <summary>
    /// The power measured in the last trace in dBm; null when none was.
    /// </summary>
    private double? _powerDbm;
    public double? PowerDbm
    {
        get => _powerDbm;
        set => SetField(ref _powerDbm, value);
    }

    /// <summary>
    /// Red when the measured power is above the threshold, green otherwise.
    /// </summary>
    private IBrush? _progressColor;
    public IBrush? ProgressColor
    {
        get => _progressColor;
        set => SetField(ref _progressColor, value);
    }

    /// <summary>
    /// The row's frequencies in MHz as its file holds them: one for a frequency, start and stop for
    /// a band.
    /// </summary>
    public abstract double[] FrequenciesMhz { get; set; }

    /// <summary>
    /// The power of a trace at this row, or null where the trace does not reach it.
    /// </summary>
    protected abstract double? MeasuredIn(List<double> frequenciesMHz, List<double> amplitudesDBM);

    /// <summary>
    /// Takes the power measured in a trace and colours the row by its threshold.
    /// </summary>
    public void Measure(List<double> frequenciesMHz, List<double> amplitudesDBM)
    {
        PowerDbm = MeasuredIn(frequenciesMHz, amplitudesDBM);
        ProgressColor = PowerDbm == null ? null : PowerDbm > AmplitudeDbm ? Brushes.Red : Brushes.Green;
    }

    /// <summary>
    /// The row as a line of its CSV file: frequencies, description, threshold.
    /// </summary>
    public string ToCsvLine()
    {
        return string.Join(",", FrequenciesMhz.Select(f => f.ToString(CultureInfo.InvariantCulture))
            .Append(Description).Append(AmplitudeDbm.ToString(CultureInfo.InvariantCulture)));
    }

    /// <summary>
    /// Reads a row from a line of its CSV file; a comma in the description stays in it.
    /// </summary>
    /// <exception cref="System.FormatException">Thrown if the line is malformed.</exception>
    public static T FromCsvLine<T>(string line) where T : Monitored, new()
    {
        var row = new T();
        var fields = line.Split(',');
        var count = row.FrequenciesMhz.Length;
        if (fields.Length < count + 2)
            throw new System.FormatException($"Too few fields in '{line}'.");

        row.FrequenciesMhz = fields[..count].Select(f => double.Parse(f, CultureInfo.InvariantCulture)).ToArray();
        row.Description = string.Join(",", fields[count..^1]);
        row.AmplitudeDbm = double.Parse(fields[^1], CultureInfo.InvariantCulture);
        return row;
    }
}

public class MonitoredFrequency : Monitored
{
    private double _frequencyMhz;
    public double FrequencyMhz
    {
        get => _frequencyMhz;
        set => SetField(ref _frequencyMhz, value);
    }

    public override double[] FrequenciesMhz
    {
        get => new[] { FrequencyMhz };
        set => FrequencyMhz = value[0];
    }

    /// <summary>
    /// The trace's amplitude at the point nearest the frequency.
    /// </summary>
    protected override double? MeasuredIn(List<double> frequenciesMHz, List<double> amplitudesDBM)
    {
        if (frequenciesMHz.Count == 0 || FrequencyMhz < frequenciesMHz[0] || FrequencyMhz > frequenciesMHz[^1])
            return null;

        return amplitudesDBM[SpectrumChart.NearestPoint(frequenciesMHz, FrequencyMhz)];
    }
}

public class MonitoredBand : Monitored
{
    private double _startFrequencyMhz;
    public double StartFrequencyMhz
    {
        get => _startFrequencyMhz;
        set => SetField(ref _startFrequencyMhz, value);
    }

    private double _stopFrequencyMhz;
    public double StopFrequencyMhz
    {
        get => _stopFrequencyMhz;
        set => SetField(ref _stopFrequencyMhz, value);
    }

    public override double[] FrequenciesMhz
    {
        get => new[] { StartFrequencyMhz, StopFrequencyMhz };
        set => (StartFrequencyMhz, StopFrequencyMhz) = (value[0], value[1]);
    }

    /// <summary>
    /// The largest amplitude of the trace's points within the band.
    /// </summary>
    protected override double? MeasuredIn(List<double> frequenciesMHz, List<double> amplitudesDBM)
    {
        var inBand = Enumerable.Range(0, frequenciesMHz.Count)
            .Where(i => frequenciesMHz[i] >= StartFrequencyMhz && frequenciesMHz[i] <= StopFrequencyMhz)
            .Select(i => amplitudesDBM[i]).ToList();

        return inBand.Count == 0 ? null : inBand.Max();
    }
}
