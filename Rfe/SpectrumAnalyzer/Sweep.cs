namespace Rfe.SpectrumAnalyzer;

/// <summary>
/// Represents one sweep of the RF Explorer, copied into managed memory.
/// </summary>
public readonly struct Sweep
{
    /// <summary>
    /// Copies the native sweep's amplitudes and frees the native sweep at once, so nothing native
    /// outlives this constructor.
    /// </summary>
    internal unsafe Sweep(RfeRust.Sweep sweep)
    {
        AmplitudesDbm = new ReadOnlySpan<float>(sweep.amplitudes_dbm, (int)sweep.len).ToArray();
        Timestamp = sweep.timestamp;
        ResultExt.ThrowIfError(RfeRust.NativeMethods.rfe_spectrum_analyzer_sweep_free(sweep));
    }

    /// <summary>
    /// The amplitude of each sweep point in dBm; point i lies at the config's start plus i steps.
    /// </summary>
    public float[] AmplitudesDbm { get; }

    /// <summary>
    /// When the sweep was received, in milliseconds since the Unix epoch.
    /// </summary>
    public long Timestamp { get; }
}
