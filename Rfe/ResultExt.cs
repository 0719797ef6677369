namespace Rfe;

/// <summary>
/// Extension methods for `RfeRust.Result`.
/// </summary>
internal static class ResultExt
{
    /// <summary>
    /// Extension method for throwing an exception if the result is an error.
    /// </summary>
    /// <param name="rfExplorerResult">The `Result` from an RF Explorer FFI function.</param>
    /// <exception cref="IncompatibleFirmwareException">Thrown if the result is the `Result.RESULT_INCOMPATIBLE_FIRMWARE_ERROR` variant.</exception>
    /// <exception cref="ArgumentException">Thrown if the result is the `Result.RESULT_INVALID_INPUT_ERROR` variant.</exception>
    /// <exception cref="InvalidOperationException">Thrown if the result is the `Result.RESULT_INVALID_OPERATION_ERROR` variant.</exception>
    /// <exception cref="IOException">Thrown if the result is the `Result.RESULT_IO_ERROR` variant.</exception>
    /// <exception cref="NoDataException">Thrown if the result is the `Result.RESULT_NO_DATA` variant.</exception>
    /// <exception cref="NullReferenceException">Thrown if the result is the `Result.RESULT_NULL_PTR_ERROR` variant.</exception>
    /// <exception cref="TimeoutException">Thrown if the result is the `Result.RESULT_TIMEOUT_ERROR` variant.</exception>
    internal static void ThrowIfError(this RfeRust.Result rfExplorerResult)
    {
        // Any variant not listed, including success, returns without throwing, so callers can
        // invoke this after every native call.
        switch (rfExplorerResult)
        {
            // Each error variant maps to one .NET exception type so callers can catch by kind
            // rather than by code.
            case RfeRust.Result.RESULT_INCOMPATIBLE_FIRMWARE_ERROR:
                throw new IncompatibleFirmwareException();
            case RfeRust.Result.RESULT_INVALID_INPUT_ERROR:
                throw new ArgumentException("");
            case RfeRust.Result.RESULT_INVALID_OPERATION_ERROR:
                throw new InvalidOperationException("");
            case RfeRust.Result.RESULT_IO_ERROR:
                throw new IOException("");
            case RfeRust.Result.RESULT_NO_DATA:
                throw new NoDataException();
            case RfeRust.Result.RESULT_NULL_PTR_ERROR:
                throw new NullReferenceException();
            case RfeRust.Result.RESULT_TIMEOUT_ERROR:
                throw new TimeoutException("");
            default:
                // These are no errors.
                return;
        }
    }
}
