using System.Collections.Generic;

namespace TouchstonePro.Models;

/// <summary>
/// The sweeps of the scan since the last reset.
/// </summary>
public static class Scan
{
    /// <summary>
    /// The first sweep since the last reset: the snapshot that the delta trace is taken against.
    /// </summary>
    public static List<Subscan> Subscans = new();
}

/// <summary>
/// One sweep's amplitudes in dBm.
/// </summary>
public class Subscan
{
    /// <summary>
    /// How many sweeps the average holds since the last reset.
    /// </summary>
    public static int Count_Accumulator;

    public List<double> AmplitudesDBM = new();
}
