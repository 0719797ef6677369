namespace Rfe;

/// <summary>
/// Thrown whenever the RF Explorer returns an error indicating that the RF Explorer's firmware is not compatible with the attempted operation.
/// </summary>
public class IncompatibleFirmwareException : Exception
{
    /// <summary>
    /// Internal so only the result mapping creates it, always with the fixed message.
    /// </summary>
    internal IncompatibleFirmwareException()
        : base("The RF Explorer's firmware is not compatible with the attempted operation.") { }
}
