namespace TouchstonePro.Models;

/// <summary>
/// The scan modes, in the order of the main window's tabs.
/// </summary>
public enum ScanMode
{
    SpectrumAnalysis = 0,
    MonitoredFreqs = 1,
    MonitoredBands = 2,
}

/// <summary>
/// The ranges in MHz and the scan mode in force.
/// </summary>
public static class Settings
{
    public static double? CurrentStartFreqMHz = 470;
    public static double? CurrentStopFreqMHz = 608;

    /// <summary>
    /// The range that the monitored modes sweep, copied from the current range at the mode switch;
    /// the range the RF Explorer sweeps where it refuses that one.
    /// </summary>
    public static double? MonitoredStartFreqMHz = CurrentStartFreqMHz;
    public static double? MonitoredStopFreqMHz = CurrentStopFreqMHz;

    public static ScanMode CurrentScanMode = ScanMode.SpectrumAnalysis;
}
