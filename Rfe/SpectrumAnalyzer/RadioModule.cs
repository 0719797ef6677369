namespace Rfe.SpectrumAnalyzer;

/// <summary>
/// Represents a radio module.
/// </summary>
public readonly struct RadioModule
{
    /// <summary>
    /// Stores the native module by value, so reads never touch native memory.
    /// </summary>
    readonly RfeRust.SpectrumAnalyzerRadioModule _radioModule;

    /// <summary>
    /// Internal so modules only come from data the native library supplies.
    /// </summary>
    internal RadioModule(RfeRust.SpectrumAnalyzerRadioModule radioModule)
    {
        _radioModule = radioModule;
    }

    /// <summary>
    /// The module's radio model.
    /// </summary>
    public Model Model => (Model)_radioModule.model;

    /// <summary>
    /// Is this module an expansion radio module?
    /// </summary>
    public bool IsExpansionRadioModule => _radioModule.is_expansion_radio_module;
}
