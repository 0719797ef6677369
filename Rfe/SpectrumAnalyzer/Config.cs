namespace Rfe.SpectrumAnalyzer;

using KHzFloat = System.Single;
using Hz = System.UInt64;


/// <summary>
/// Represents the configuration of the RF Explorer.
/// </summary>
public readonly struct Config 
{
    /// <summary>
    /// Holds the native config by value; every property reads from this copy, so it does not follow
    /// later device changes.
    /// </summary>
    readonly RfeRust.SpectrumAnalyzerConfig _config;

    internal Config(RfeRust.SpectrumAnalyzerConfig config)
    {
        // Internal so configs only come from data the native library supplies.
        _config = config;
    }

    /// <summary>
    /// The start frequency.
    /// </summary>
    public Frequency Start => new(_config.start_hz);

    /// <summary>
    /// The step frequency.
    /// </summary>
    public Frequency Step => new(_config.step_hz);

    /// <summary>
    /// The stop frequency.
    /// </summary>
    public Frequency Stop => new(_config.stop_hz);

    /// <summary>
    /// The center frequency.
    /// </summary>
    public Frequency Center => new(_config.center_hz);

    /// <summary>
    /// The span.
    /// </summary>
    public Frequency Span => new(_config.span_hz);

    /// <summary>
    /// The minimum amplitude in dBm.
    /// </summary>
    public short MinAmpDbm => _config.min_amp_dbm;

    /// <summary>
    /// The maximum amplitude in dBm.
    /// </summary>
    public short MaxAmpDbm => _config.max_amp_dbm;

    /// <summary>
    /// The number of sweep points.
    /// </summary>
    public ushort SweepPoints => _config.sweep_points;

    /// <summary>
    /// The amplitude offset in dB.
    /// </summary>
    public sbyte AmpOffsetDb => _config.amp_offset_db;

    /// <summary>
    /// Whether the expansion radio module is active.
    /// </summary>
    public bool IsExpansionModuleActive => _config.is_expansion_radio_module_active;

    /// <summary>
    /// The mode.
    /// </summary>
    public Mode Mode => (Mode)_config.mode;

    /// <summary>
    /// The minimum frequency.
    /// </summary>
    public Frequency MinFreq => new(_config.min_freq_hz);

    /// <summary>
    /// The maximum frequency.
    /// </summary>
    public Frequency MaxFreq => new(_config.max_freq_hz);

    /// <summary>
    /// The maximum span.
    /// </summary>
    public Frequency MaxSpan => new(_config.max_span_hz);

    /// <summary>
    /// The resultion bandwidth in Hz.
    /// </summary>
    public Frequency? Rbw => _config.rbw_hz == 0
        ? null
        : new(_config.rbw_hz);

    /// <summary>
    /// The amplitude offset in dB.
    /// </summary>
    public sbyte OffsetDb => _config.amp_offset_db;

    /// <summary>
    /// The calculation mode.
    /// </summary>
    public CalcMode CalcMode => (CalcMode)_config.calc_mode;
}
