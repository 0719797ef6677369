using System.Runtime.InteropServices;

namespace RfeRust;

/// <summary>
/// Records the C type that a binding was generated from; the runtime ignores it.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Field, AllowMultiple = false)]
sealed class NativeTypeNameAttribute : Attribute
{
    public NativeTypeNameAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; }
}

/// <summary>
/// The outcome of every fallible native call (a C enum, int-sized).
/// </summary>
enum Result
{
    RESULT_SUCCESS = 0,
    RESULT_INCOMPATIBLE_FIRMWARE_ERROR = 1,
    RESULT_INVALID_INPUT_ERROR = 2,
    RESULT_INVALID_OPERATION_ERROR = 3,
    RESULT_IO_ERROR = 4,
    RESULT_NO_DATA = 5,
    RESULT_NULL_PTR_ERROR = 6,
    RESULT_TIMEOUT_ERROR = 7,
}

/// <summary>
/// An RF Explorer; opaque, only ever behind a pointer.
/// </summary>
struct SpectrumAnalyzer { }

/// <summary>
/// A list of RF Explorers; opaque, only ever behind a pointer.
/// </summary>
struct SpectrumAnalyzerList { }

/// <summary>
/// A dump of the RF Explorer's screen; opaque, only ever behind a pointer.
/// </summary>
struct ScreenData { }

enum SpectrumAnalyzerModel : byte
{
    SPECTRUM_ANALYZER_MODEL_433M = 0,
    SPECTRUM_ANALYZER_MODEL_868M = 1,
    SPECTRUM_ANALYZER_MODEL_915M = 2,
    SPECTRUM_ANALYZER_MODEL_WSUB1G = 3,
    SPECTRUM_ANALYZER_MODEL_2_4G = 4,
    SPECTRUM_ANALYZER_MODEL_WSUB3G = 5,
    SPECTRUM_ANALYZER_MODEL_6G = 6,
    SPECTRUM_ANALYZER_MODEL_WSUB1G_PLUS = 10,
    SPECTRUM_ANALYZER_MODEL_PRO_AUDIO = 11,
    SPECTRUM_ANALYZER_MODEL_2_4G_PLUS = 12,
    SPECTRUM_ANALYZER_MODEL_4G_PLUS = 13,
    SPECTRUM_ANALYZER_MODEL_6G_PLUS = 14,
    SPECTRUM_ANALYZER_MODEL_MW5G_3G = 16,
    SPECTRUM_ANALYZER_MODEL_MW5G_4G = 17,
    SPECTRUM_ANALYZER_MODEL_MW5G_5G = 18,
    SPECTRUM_ANALYZER_MODEL_UNKNOWN = 19,
}

enum Mode : byte
{
    MODE_SPECTRUM_ANALYZER = 0,
    MODE_RF_GENERATOR = 1,
    MODE_WIFI_ANALYZER = 2,
    MODE_ANALYZER_TRACKING = 5,
    MODE_RF_SNIFFER = 6,
    MODE_CW_TRANSMITTER = 60,
    MODE_SWEEP_FREQUENCY = 61,
    MODE_SWEEP_AMPLITUDE = 62,
    MODE_GENERATOR_TRACKING = 63,
    MODE_UNKNOWN = 255,
}

enum CalcMode : byte
{
    CALC_MODE_NORMAL = 0,
    CALC_MODE_MAX = 1,
    CALC_MODE_AVG = 2,
    CALC_MODE_OVERWRITE = 3,
    CALC_MODE_MAX_HOLD = 4,
    CALC_MODE_MAX_HISTORICAL = 5,
    CALC_MODE_UNKNOWN = 255,
}

enum DspMode : byte
{
    DSP_MODE_AUTO = 0,
    DSP_MODE_FILTER = 1,
    DSP_MODE_FAST = 2,
    DSP_MODE_NO_IMG = 3,
}

enum InputStage : byte
{
    INPUT_STAGE_DIRECT = 48,
    INPUT_STAGE_ATTENUATOR_30DB = 49,
    INPUT_STAGE_LNA_25DB = 50,
    INPUT_STAGE_ATTENUATOR_60DB = 51,
    INPUT_STAGE_LNA_12DB = 52,
}

enum TrackingStatus : byte
{
    TRACKING_STATUS_DISABLED = 0,
    TRACKING_STATUS_ENABLED = 1,
}

enum WifiBand : byte
{
    WIFI_BAND_TWO_POINT_FOUR_GHZ = 1,
    WIFI_BAND_FIVE_GHZ = 2,
}

/// <summary>
/// The RF Explorer's configuration, in the native field order.
/// </summary>
struct SpectrumAnalyzerConfig
{
    public ulong start_hz;
    public ulong step_hz;
    public ulong stop_hz;
    public ulong center_hz;
    public ulong span_hz;
    public short min_amp_dbm;
    public short max_amp_dbm;
    public ushort sweep_points;
    public bool is_expansion_radio_module_active;
    public Mode mode;
    public ulong min_freq_hz;
    public ulong max_freq_hz;
    public ulong max_span_hz;
    public ulong rbw_hz;
    public sbyte amp_offset_db;
    public CalcMode calc_mode;
}

/// <summary>
/// A sweep as the native library hands it out; the amplitudes belong to the library until the
/// struct goes back to rfe_spectrum_analyzer_sweep_free.
/// </summary>
unsafe struct Sweep
{
    public float* amplitudes_dbm;
    public nuint len;
    public long timestamp;
}

struct SpectrumAnalyzerRadioModule
{
    public SpectrumAnalyzerModel model;
    public bool is_expansion_radio_module;
}

// The C library's own types, named by bindings that nothing calls; C spells them in lower case.
#pragma warning disable CS8981

struct rlimit
{
    public ulong rlim_cur;
    public ulong rlim_max;
}

struct rusage { }

struct __siginfo { }

enum idtype_t
{
    P_ALL,
    P_PID,
    P_PGID,
}

struct div_t
{
    public int quot;
    public int rem;
}

struct ldiv_t
{
    public CLong quot;
    public CLong rem;
}

struct lldiv_t
{
    public long quot;
    public long rem;
}
