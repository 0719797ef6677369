namespace Rfe;

/// <summary>
/// Thrown whenever no data is available from the RF Explorer.
/// </summary>
class NoDataException : Exception
{
    /// <summary>
    /// Carries the default base message, since the result mapping passes no text.
    /// </summary>
    public NoDataException(): base() { }
}
