using System.Runtime.InteropServices;

// The stand-in of the native rfe library reads its settings with C's getenv, which does not see
// Environment.SetEnvironmentVariable; the tests set them in the C environment. The tests change
// that one environment, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Stub
{
    [DllImport("libc.so.6")]
    static extern int setenv(string name, string value, int overwrite);

    public static void Set(string name, string value) => setenv(name, value, 1);
}
