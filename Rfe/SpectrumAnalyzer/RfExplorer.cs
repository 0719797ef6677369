namespace Rfe.SpectrumAnalyzer;

/// <summary>
/// Represents a connected RF Explorer.
/// </summary>
public unsafe class RfExplorer : IDisposable
{
    /// <summary>
    /// The native RF Explorer; freed by Dispose only when it is not an element of a list.
    /// </summary>
    readonly RfeRust.SpectrumAnalyzer* _rfePtr;

    /// <summary>
    /// Whether a list owns the pointer, in which case only the list's Dispose frees it.
    /// </summary>
    readonly bool _isOwnedByList;

    internal RfExplorer(RfeRust.SpectrumAnalyzer* rfePtr, bool isOwnedByList)
    {
        _rfePtr = rfePtr;
        _isOwnedByList = isOwnedByList;
    }

    /// <summary>
    /// Connects to every RF Explorer attached to the system.
    /// </summary>
    /// <returns>The list of RF Explorers found, maybe empty. It must be disposed.</returns>
    public static RfExplorerList ConnectAll()
    {
        return new RfExplorerList(RfeRust.NativeMethods.rfe_spectrum_analyzer_connect_all());
    }

    /// <summary>
    /// The RF Explorer's current configuration.
    /// </summary>
    /// <exception cref="TimeoutException"></exception>
    /// <exception cref="NoDataException"></exception>
    public Config Config
    {
        get
        {
            RfeRust.SpectrumAnalyzerConfig config;
            ResultExt.ThrowIfError(RfeRust.NativeMethods.rfe_spectrum_analyzer_config(_rfePtr, &config));
            return new Config(config);
        }
    }

    /// <summary>
    /// The radio module now in use.
    /// </summary>
    /// <exception cref="NoDataException"></exception>
    public RadioModule ActiveRadioModule
    {
        get
        {
            RfeRust.SpectrumAnalyzerRadioModule radioModule;
            ResultExt.ThrowIfError(RfeRust.NativeMethods.rfe_spectrum_analyzer_active_radio_module(_rfePtr, &radioModule));
            return new RadioModule(radioModule);
        }
    }

    /// <summary>
    /// Retunes the RF Explorer to sweep from start to stop.
    /// </summary>
    /// <param name="startHz">The start frequency in Hz.</param>
    /// <param name="stopHz">The stop frequency in Hz, above the start.</param>
    /// <exception cref="ArgumentException">Thrown if the range lies outside the model's limits.</exception>
    /// <exception cref="IOException"></exception>
    /// <exception cref="TimeoutException"></exception>
    public void SetStartStop(ulong startHz, ulong stopHz)
    {
        ResultExt.ThrowIfError(RfeRust.NativeMethods.rfe_spectrum_analyzer_set_start_stop(_rfePtr, startHz, stopHz));
    }

    /// <summary>
    /// Waits for the RF Explorer's next sweep.
    /// </summary>
    /// <param name="timeout">How long to wait, rounded up to whole seconds.</param>
    /// <returns>The sweep.</returns>
    /// <exception cref="TimeoutException">Thrown if no sweep came in time.</exception>
    public Sweep WaitForNextSweep(TimeSpan timeout)
    {
        RfeRust.Sweep sweep;
        ResultExt.ThrowIfError(RfeRust.NativeMethods.rfe_spectrum_analyzer_wait_for_next_sweep_with_timeout(
            _rfePtr, (ulong)Math.Ceiling(timeout.TotalSeconds), &sweep));
        return new Sweep(sweep);
    }

    /// <summary>
    /// Frees the RF Explorer, unless it belongs to a list.
    /// </summary>
    public void Dispose()
    {
        if (!_isOwnedByList)
        {
            RfeRust.NativeMethods.rfe_spectrum_analyzer_free(_rfePtr);
        }
    }
}
