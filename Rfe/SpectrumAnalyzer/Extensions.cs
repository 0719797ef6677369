namespace Rfe.SpectrumAnalyzer;

using Hz = System.UInt64;


/// <summary>
/// Contains a number of extension methods for the RF Explorers
/// </summary>
public static class Extensions
{
    const int NameBufLen = 50;
    /// <summary>
    /// Retrieves the ASCII name of the model.
    /// </summary>
    /// <param name="model">The model variant.</param>
    /// <returns>The name.</returns>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="IOException"></exception>
    /// <exception cref="NoDataException"></exception>
    /// <exception cref="NullReferenceException"></exception>
    /// <exception cref="TimeoutException"></exception>
    public static string Name(this Model model)
    {
        // Allocate a buffer and write the name into it.
        unsafe
        {
            // Fifty bytes on the stack; the native call receives this same length as its limit.
            var nameBuf = stackalloc byte[NameBufLen];
            // Errors are thrown before the buffer is read, so a failed call never yields a partial
            // name.
            ResultExt.ThrowIfError(
                RfeRust.NativeMethods.rfe_spectrum_analyzer_model_name((RfeRust.SpectrumAnalyzerModel)model, nameBuf, NameBufLen));

            // Find the null terminator and determine the length of the contained string.
            var len = new ReadOnlySpan<byte>(nameBuf, NameBufLen).IndexOf((byte)0);

            // Convert the retrieved bytes to a string.
            return System.Text.Encoding.ASCII.GetString(nameBuf, len >= 0
                ? len
                : 0);
        }
    }

    /// <summary>
    /// Checks, whether the model is considered a "Plus" model.
    /// </summary>
    /// <param name="model">The model variant.</param>
    /// <returns><c>true</c> if it is a "Plus" model, <c>false</c> otherwise.</returns>
    public static bool IsPlusModel(this Model model)
    {
        // The cast relies on Model and the native model enum sharing the same numeric values.
        return RfeRust.NativeMethods.rfe_spectrum_analyzer_model_is_plus_model((RfeRust.SpectrumAnalyzerModel)model);
    }

    /// <summary>
    /// Checks, whether the model has a WiFi analyzer.
    /// </summary>
    /// <param name="model">The model variant.</param>
    /// <returns><c>true</c> if it has a WiFi analyzer, <c>false</c> otherwise.</returns>
    public static bool HasWifiAnalyzer(this Model model)
    {
        return RfeRust.NativeMethods.rfe_spectrum_analyzer_model_has_wifi_analyzer((RfeRust.SpectrumAnalyzerModel)model);
    }

    /// <summary>
    /// Returns the minimum supported frequency in Hz.
    /// </summary>
    /// <param name="model">The model variant.</param>
    public static Frequency MinFreq(this Model model)
    {
        // Limits come from the native per-model table, wrapped as hertz in a Frequency.
        return new(RfeRust.NativeMethods.rfe_spectrum_analyzer_model_min_freq_hz((RfeRust.SpectrumAnalyzerModel)model));
    }

    /// <summary>
    /// Returns the maximum supported frequency in Hz.
    /// </summary>
    /// <param name="model">The model variant.</param>
    public static Frequency MaxFreq(this Model model)
    {
        return new(RfeRust.NativeMethods.rfe_spectrum_analyzer_model_max_freq_hz((RfeRust.SpectrumAnalyzerModel)model));
    }

    /// <summary>
    /// Returns the minimum supported sweep span in Hz.
    /// </summary>
    /// <param name="model">The model variant.</param>
    public static Frequency MinSpan(this Model model)
    {
        return new(RfeRust.NativeMethods.rfe_spectrum_analyzer_model_min_span_hz((RfeRust.SpectrumAnalyzerModel)model));
    }

    /// <summary>
    /// Returns the maximum supported sweep span in Hz.
    /// </summary>
    /// <param name="model">The model variant.</param>
    public static Frequency MaxSpan(this Model model)
    {
        return new(RfeRust.NativeMethods.rfe_spectrum_analyzer_model_max_span_hz((RfeRust.SpectrumAnalyzerModel)model));
    }
}
