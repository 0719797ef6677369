using System.Text;
using System.Runtime.InteropServices;

namespace Rfe;

/// <summary>
/// Class for accessing low-level serial port functions.
/// </summary>
public static class SerialPort
{
    /// <summary>
    /// Checks, whether the RF Explorer's driver is installed on the system.
    /// </summary>
    /// <returns>Returns <c>true</c> if the driver is installed, <c>false</c> otherwise.</returns>
    public static bool IsDriverInstalled()
    {
        // Delegates directly to the native check; no caching, so each call queries the system
        // again.
        return RfeRust.NativeMethods.rfe_serial_port_is_driver_installed();
    }

    /// <summary>
    /// Returns a list of the system's serial port names.
    /// </summary>
    /// <returns>List of serial port names.</returns>
    public static unsafe IReadOnlyList<string> GetPortNames()
    {
        // This will be set by rfe_serial_port_get_port_names.
        nuint len = 0;

        // Get an array of the system's serial port names as refencences to null-terminated byte slices.
        // This must be freed by calling rfe_serial_port_free_port_names!
        var namesRef = RfeRust.NativeMethods.rfe_serial_port_port_names(&len);

        // Each name is copied into managed memory before the native array is freed below, so the
        // returned list stays valid afterwards.
        List<string> strings = new();

        // len is written by the native call; when it is zero the loop is skipped and an empty list
        // is returned.
        for (nuint i = 0; i < len; i++)
        {
            var name = namesRef[i];
            int index = 0;

            // Iterating the name string until we find a null terminator.
            while (name[index] != 0)
            {
                index++;
            }

            // index excludes the terminator, so the terminator byte is never copied into the
            // string.
            byte[] bytes = new byte[index];
            // Copying the bytes of the current string into `bytes` until a terminator occurs.
            Marshal.Copy((nint)name, bytes, 0, index);

            // Converting the bytes to a C# string.
            strings.Add(Encoding.UTF8.GetString(bytes));
        }

        // Freeing the port name array after copying the strings.
        RfeRust.NativeMethods.rfe_serial_port_free_port_names(namesRef, len);

        // The native array has already been freed here; only the managed copies are returned.
        return strings;
    }
}
