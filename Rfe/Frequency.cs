namespace Rfe;

using Hz = System.UInt64;
using KHz = System.UInt64;
using MHz = System.UInt64;
using GHz = System.UInt64;
using KHzFloat = System.Single;
using KHzDouble = System.Double;
using MHzFloat = System.Single;
using MHzDouble = System.Double;
using GHzFloat = System.Single;
using GHzDouble = System.Double;

/// <summary>
/// Represents a frequency in Hz.
/// </summary>
public readonly struct Frequency 
{
    /// <summary>
    /// The value is kept in whole hertz; every unit below is derived from it on read, so no
    /// precision is lost in storage.
    /// </summary>
    readonly Hz _freqHz;

    /// <summary>
    /// Internal so that frequencies are only built from values the native library reports.
    /// </summary>
    internal Frequency(Hz freqHz)
    {
        _freqHz = freqHz;
    }

    /// <summary>
    /// The frequency in Hz.
    /// </summary>
    public Hz Hz => _freqHz;

    /// <summary>
    /// The frequency in kHz.
    /// </summary>
    public KHz KHz => _freqHz / 1000;

    /// <summary>
    /// The frequency in kHz as a float.
    /// </summary>
    public KHzFloat KHzFloat => (KHzFloat)_freqHz / 1000f;

    /// <summary>
    /// The frequency in kHz as a double.
    /// </summary>
    public KHzDouble KHzDouble => (KHzDouble)_freqHz / 1000d;

    /// <summary>
    /// The frequency in MHz.
    /// </summary>
    public MHz MHz => _freqHz / 1000000;

    /// <summary>
    /// The frequency in MHz as a float.
    /// </summary>
    public MHzFloat MHzFloat => (MHzFloat)_freqHz / 1e6f;

    /// <summary>
    /// The frequency in MHz as a double.
    /// </summary>
    public MHzDouble MHzDouble => (MHzDouble)_freqHz / 1e6;

    /// <summary>
    /// The frequency in GHz.
    /// </summary>
    public GHz GHz => _freqHz / 1000000000;

    /// <summary>
    /// The frequency in GHz as a float.
    /// </summary>
    public GHzFloat GHzFloat => (GHzFloat)_freqHz / 1e9f;

    /// <summary>
    /// The frequency in GHz as a double.
    /// </summary>
    public GHzDouble GHzDouble => _freqHz / 1e9;
}
