using System.Collections.Generic;

namespace TouchstonePro.Models;

/// <summary>
/// The traces that the spectrum charts show: frequencies in MHz, amplitudes in dBm, point by point.
/// </summary>
public static class Chart
{
    public static List<double> TraceFrequenciesMHz = new();
    public static List<double> TraceAmplitudesDBM = new();

    public static List<double> AveragedFrequenciesMHz = new();
    public static List<double> AveragedTraceAmplitudesDBM = new();

    public static List<double> MaxholdFrequenciesMHz = new();
    public static List<double> MaxholdTraceAmplitudesDBM = new();

    /// <summary>
    /// The sum of the amplitudes of the sweeps since the last reset, point by point.
    /// </summary>
    public static List<double> PrevTraces_AmplitudesDBM = new();

    public static List<double> ReferenceFrequenciesMHz = new();
    public static List<double> ReferenceTraceAmplitudesDBM = new();
}
