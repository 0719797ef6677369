namespace Rfe.SpectrumAnalyzer;

/// <summary>
/// The RF Explorer models, with the native library's values.
/// </summary>
public enum Model : byte
{
    Rfe433M = 0,
    Rfe868M = 1,
    Rfe915M = 2,
    RfeWSub1G = 3,
    Rfe24G = 4,
    RfeWSub3G = 5,
    Rfe6G = 6,
    RfeWSub1GPlus = 10,
    RfeProAudio = 11,
    Rfe24GPlus = 12,
    Rfe4GPlus = 13,
    Rfe6GPlus = 14,
    RfeMW5G3G = 16,
    RfeMW5G4G = 17,
    RfeMW5G5G = 18,
    Unknown = 19,
}

/// <summary>
/// The modes an RF Explorer can run in, with the native library's values.
/// </summary>
public enum Mode : byte
{
    SpectrumAnalyzer = 0,
    RfGenerator = 1,
    WifiAnalyzer = 2,
    AnalyzerTracking = 5,
    RfSniffer = 6,
    CwTransmitter = 60,
    SweepFrequency = 61,
    SweepAmplitude = 62,
    GeneratorTracking = 63,
    Unknown = 255,
}

/// <summary>
/// How the RF Explorer combines successive sweeps, with the native library's values.
/// </summary>
public enum CalcMode : byte
{
    Normal = 0,
    Max = 1,
    Avg = 2,
    Overwrite = 3,
    MaxHold = 4,
    MaxHistorical = 5,
    Unknown = 255,
}
