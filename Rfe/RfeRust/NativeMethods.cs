/*
 * Binds C functions in the native library "rfe" as static extern methods, so C# code can call them
 * directly with raw pointers. Most entries are standard C library routines for processes, resource
 * limits, heap memory, number parsing, random numbers, the environment, sorting, pseudo-terminals
 * and capability records. The rfe_* entries drive a spectrum analyzer over serial ports and read
 * its sweeps, configuration and screen captures. A connect call returns a SpectrumAnalyzer*
 * handle, and that handle is the first argument of the per-device calls. Each handle type here has
 * a matching rfe_*_free entry point, as does the port-name array.
 */
using System.Runtime.InteropServices;

namespace RfeRust;

/// <summary>
/// Marked unsafe because nearly every signature uses raw pointers or unmanaged function pointers,
/// so call sites need an unsafe context. The class holds no managed state. State such as random
/// seeds, the environment, atexit handlers and registered callbacks lives in the native process and
/// is shared by every caller. Each import uses the Cdecl convention and ExactSpelling, so the
/// runtime binds only the exact EntryPoint name and probes for no suffixed variants. NativeTypeName
/// records the C spelling of each type. Marshalling still follows the C# types, so those types must
/// match the native layout.
/// </summary>
static unsafe class NativeMethods
{
    const string __DllName = "rfe";

    /// <summary>
    /// Installs a handler for signal number arg1 and returns the handler that was in place before,
    /// so code that wants to restore the old behaviour must keep that return value and pass it back
    /// later. The handler must be a static method marked UnmanagedCallersOnly with the Cdecl
    /// convention, because a managed delegate cannot be placed in a delegate* unmanaged slot.
    /// </summary>
    [DllImport("rfe", EntryPoint = "signal", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern delegate* unmanaged[Cdecl]<int, void> signal([NativeTypeName("int")] int arg1, [NativeTypeName("_sig_t")] delegate* unmanaged[Cdecl]<int, void> arg2);

    /// <summary>
    /// Returns the scheduling nice value for the process, process group or user that arg1 and arg2
    /// select, where arg2 of 0 means the caller. A result of -1 is also a valid nice value, so a
    /// failure can only be told apart by clearing errno before the call and reading it afterwards.
    /// </summary>
    [DllImport("rfe", EntryPoint = "getpriority", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int getpriority([NativeTypeName("int")] int arg1, [NativeTypeName("id_t")] uint arg2);

    /// <summary>
    /// Reads the I/O policy for the resource type in arg1 and the scope in arg2, either the process
    /// or the calling thread. It returns the policy value, or -1 on failure.
    /// </summary>
    [DllImport("rfe", EntryPoint = "getiopolicy_np", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int getiopolicy_np([NativeTypeName("int")] int arg1, [NativeTypeName("int")] int arg2);

    /// <summary>
    /// Copies the soft and hard limits of resource arg1 into the rlimit struct the caller supplies.
    /// The pointer must refer to writable memory of that struct's size, such as a local taken with
    /// &amp;. It returns 0 on success and -1 on failure.
    /// </summary>
    [DllImport("rfe", EntryPoint = "getrlimit", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int getrlimit([NativeTypeName("int")] int arg1, [NativeTypeName("rlimit *")] rlimit* arg2);

    /// <summary>
    /// Fills the caller's rusage struct with CPU time and other counters, either for the calling
    /// process or for its waited-for children, depending on arg1. It returns 0 or -1.
    /// </summary>
    [DllImport("rfe", EntryPoint = "getrusage", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int getrusage([NativeTypeName("int")] int arg1, [NativeTypeName("rusage *")] rusage* arg2);

    /// <summary>
    /// Sets the nice value arg3 for the target that arg1 and arg2 select. Lowering the nice value,
    /// which raises the priority, normally needs elevated privileges and fails without them.
    /// </summary>
    [DllImport("rfe", EntryPoint = "setpriority", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int setpriority([NativeTypeName("int")] int arg1, [NativeTypeName("id_t")] uint arg2, [NativeTypeName("int")] int arg3);

    /// <summary>
    /// Sets I/O policy arg3 for resource type arg1 at scope arg2. It is the write side of
    /// getiopolicy_np and takes the same first two arguments.
    /// </summary>
    [DllImport("rfe", EntryPoint = "setiopolicy_np", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int setiopolicy_np([NativeTypeName("int")] int arg1, [NativeTypeName("int")] int arg2, [NativeTypeName("int")] int arg3);

    /// <summary>
    /// Replaces the soft and hard limits of resource arg1. The soft limit may not exceed the hard
    /// limit, and raising the hard limit needs privilege, so a common pattern is to call getrlimit
    /// first, change only the soft value and write the struct back.
    /// </summary>
    [DllImport("rfe", EntryPoint = "setrlimit", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int setrlimit([NativeTypeName("int")] int arg1, [NativeTypeName("const rlimit *")] rlimit* arg2);

    /// <summary>
    /// Blocks until any child process changes state and returns its pid. The status word is written
    /// through arg1 only when that pointer is not null. The call returns -1 when the process has no
    /// children left to wait for.
    /// </summary>
    [DllImport("rfe", EntryPoint = "wait", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("pid_t")]
    public static extern int wait([NativeTypeName("int *")] int* arg1);

    /// <summary>
    /// The pid argument selects the children to wait for. A value above 0 means that child, -1
    /// means any child, 0 means any child in the caller's process group, and a value below -1 means
    /// any child in group |pid|. With WNOHANG in arg3 the call returns 0 at once when no child has
    /// changed state, instead of blocking.
    /// </summary>
    [DllImport("rfe", EntryPoint = "waitpid", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("pid_t")]
    public static extern int waitpid([NativeTypeName("pid_t")] int arg1, [NativeTypeName("int *")] int* arg2, [NativeTypeName("int")] int arg3);

    /// <summary>
    /// Waits for a child chosen by the kind in arg1 and the id in arg2, and reports it through a
    /// siginfo struct instead of a packed status word. arg4 must name at least one event to wait
    /// for, such as exited, stopped or continued children.
    /// </summary>
    [DllImport("rfe", EntryPoint = "waitid", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int waitid([NativeTypeName("idtype_t")] idtype_t arg1, [NativeTypeName("id_t")] uint arg2, [NativeTypeName("siginfo_t *")] __siginfo* arg3, [NativeTypeName("int")] int arg4);

    /// <summary>
    /// Behaves like waitpid with pid -1, waiting for any child, and also fills the rusage struct
    /// with the resources the reaped child used, when that pointer is not null.
    /// </summary>
    [DllImport("rfe", EntryPoint = "wait3", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("pid_t")]
    public static extern int wait3([NativeTypeName("int *")] int* arg1, [NativeTypeName("int")] int arg2, [NativeTypeName("struct rusage *")] rusage* arg3);

    /// <summary>
    /// Combines waitpid's pid selection and options with wait3's rusage output, so the caller can
    /// reap a specific child and collect its resource usage in one call.
    /// </summary>
    [DllImport("rfe", EntryPoint = "wait4", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("pid_t")]
    public static extern int wait4([NativeTypeName("pid_t")] int arg1, [NativeTypeName("int *")] int* arg2, [NativeTypeName("int")] int arg3, [NativeTypeName("struct rusage *")] rusage* arg4);

    [DllImport("rfe", EntryPoint = "alloca", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("void *")]
    public static extern void* alloca([NativeTypeName("size_t")] nuint arg1);

    /// <summary>
    /// Returns uninitialised heap memory of __size bytes, or null when allocation fails. The block
    /// must be released with the free import here, not with a .NET allocator release such as
    /// Marshal.FreeHGlobal, so that the memory goes back to the heap it came from.
    /// </summary>
    [DllImport("rfe", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("void *")]
    public static extern void* malloc([NativeTypeName("size_t")] nuint __size);

    /// <summary>
    /// Allocates __count elements of __size bytes each and zeroes them. For example, __count 4 and
    /// __size 16 gives 64 zero bytes. It returns null when the memory cannot be allocated, and the
    /// block is released with free.
    /// </summary>
    [DllImport("rfe", EntryPoint = "calloc", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("void *")]
    public static extern void* calloc([NativeTypeName("size_t")] nuint __count, [NativeTypeName("size_t")] nuint __size);

    /// <summary>
    /// Returns a block from malloc, calloc, realloc, reallocf, valloc, aligned_alloc or
    /// posix_memalign to the heap. Passing null does nothing, but freeing the same pointer twice is
    /// undefined behaviour.
    /// </summary>
    [DllImport("rfe", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void free([NativeTypeName("void *")] void* arg1);

    /// <summary>
    /// Resizes the block at __ptr and may move it, so only the returned pointer may be used
    /// afterwards. On failure it returns null and leaves the old block allocated. Writing the
    /// result straight over the only copy of __ptr would therefore lose that block. reallocf below
    /// frees the block on failure instead.
    /// </summary>
    [DllImport("rfe", EntryPoint = "realloc", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("void *")]
    public static extern void* realloc([NativeTypeName("void *")] void* __ptr, [NativeTypeName("size_t")] nuint __size);

    /// <summary>
    /// Allocates arg1 bytes aligned to the system page size. The block is released with free.
    /// </summary>
    [DllImport("rfe", EntryPoint = "valloc", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("void *")]
    public static extern void* valloc([NativeTypeName("size_t")] nuint arg1);

    /// <summary>
    /// Returns __size bytes aligned to __alignment. The alignment must be one the allocator
    /// supports, and __size should be a whole multiple of it. For example, alignment 64 with size
    /// 256 is a valid request.
    /// </summary>
    [DllImport("rfe", EntryPoint = "aligned_alloc", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("void *")]
    public static extern void* aligned_alloc([NativeTypeName("size_t")] nuint __alignment, [NativeTypeName("size_t")] nuint __size);

    /// <summary>
    /// Stores the new block through __memptr and returns an error number instead of setting errno,
    /// so 0 means success. __alignment must be a power of two and a multiple of sizeof(void*). With
    /// 8-byte pointers, 16 or 64 is accepted but 4 is rejected.
    /// </summary>
    [DllImport("rfe", EntryPoint = "posix_memalign", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int posix_memalign([NativeTypeName("void **")] void** __memptr, [NativeTypeName("size_t")] nuint __alignment, [NativeTypeName("size_t")] nuint __size);

    /// <summary>
    /// Returns the absolute value of arg1. abs(int.MinValue) is undefined, because +2147483648 does
    /// not fit in an int.
    /// </summary>
    [DllImport("rfe", EntryPoint = "abs", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int abs([NativeTypeName("int")] int arg1);

    /// <summary>
    /// Registers a function that runs at normal process exit, with all registered functions called
    /// in reverse order of registration. It returns 0 on success. The target must be an
    /// UnmanagedCallersOnly static method with the Cdecl convention.
    /// </summary>
    [DllImport("rfe", EntryPoint = "atexit", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int atexit([NativeTypeName("void (*)(void)")] delegate* unmanaged[Cdecl]<void> arg1);

    /// <summary>
    /// Parses a NUL-terminated string as a double and reports no errors. Text that cannot be parsed
    /// gives 0.0, which looks the same as a real zero, so strtod is needed when that case matters.
    /// </summary>
    [DllImport("rfe", EntryPoint = "atof", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("double")]
    public static extern double atof([NativeTypeName("const char *")] byte* arg1);

    /// <summary>
    /// Parses a leading decimal integer. It gives 0 for text that is not a number, and an
    /// out-of-range value is undefined behaviour, so strtol is the way to detect either case.
    /// </summary>
    [DllImport("rfe", EntryPoint = "atoi", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int atoi([NativeTypeName("const char *")] byte* arg1);

    /// <summary>
    /// CLong matches the width of C long on the running platform: 64 bits on LP64 Unix systems and
    /// 32 bits on Windows. Code that reads the result must therefore use CLong.Value rather than
    /// assume a fixed width.
    /// </summary>
    [DllImport("rfe", EntryPoint = "atol", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("long")]
    public static extern CLong atol([NativeTypeName("const char *")] byte* arg1);

    /// <summary>
    /// Parses into C long long, which is always 64 bits, so it maps directly to C# long.
    /// </summary>
    [DllImport("rfe", EntryPoint = "atoll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("long long")]
    public static extern long atoll([NativeTypeName("const char *")] byte* arg1);

    /// <summary>
    /// Searches a sorted array of __nel elements, each __width bytes wide. The array must be sorted
    /// in ascending order by the same comparator, or the result is meaningless. The comparator
    /// receives __key as its first argument. The call returns a pointer to a matching element, or
    /// null if there is none, and with duplicate keys it may return any one of the matches.
    /// </summary>
    [DllImport("rfe", EntryPoint = "bsearch", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("void *")]
    public static extern void* bsearch([NativeTypeName("const void *")] void* __key, [NativeTypeName("const void *")] void* __base, [NativeTypeName("size_t")] nuint __nel, [NativeTypeName("size_t")] nuint __width, [NativeTypeName("int (*)(const void *, const void *)")] delegate* unmanaged[Cdecl]<void*, void*, int> __compar);

    /// <summary>
    /// Returns the quotient and remainder together in a div_t passed by value. The quotient is
    /// truncated toward zero and the remainder takes the sign of the dividend, so div(-7, 2) gives
    /// quot -3 and rem -1. A divisor of 0 is undefined behaviour.
    /// </summary>
    [DllImport("rfe", EntryPoint = "div", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("div_t")]
    public static extern div_t div([NativeTypeName("int")] int arg1, [NativeTypeName("int")] int arg2);

    /// <summary>
    /// Returns a pointer into the process environment, or null when the name is absent. The string
    /// belongs to the environment and must not be freed. A later setenv, unsetenv or putenv can
    /// invalidate it, so it should be copied before any of those calls.
    /// </summary>
    [DllImport("rfe", EntryPoint = "getenv", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char *")]
    public static extern byte* getenv([NativeTypeName("const char *")] byte* arg1);

    /// <summary>
    /// Absolute value of a C long, with the same platform-dependent width as atol and the same
    /// undefined case at the type's minimum value.
    /// </summary>
    [DllImport("rfe", EntryPoint = "labs", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("long")]
    public static extern CLong labs([NativeTypeName("long")] CLong arg1);

    /// <summary>
    /// Same truncating division as div, applied to C long operands. It returns an ldiv_t by value.
    /// </summary>
    [DllImport("rfe", EntryPoint = "ldiv", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("ldiv_t")]
    public static extern ldiv_t ldiv([NativeTypeName("long")] CLong arg1, [NativeTypeName("long")] CLong arg2);

    /// <summary>
    /// Absolute value of a 64-bit long long. llabs(long.MinValue) is undefined.
    /// </summary>
    [DllImport("rfe", EntryPoint = "llabs", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("long long")]
    public static extern long llabs([NativeTypeName("long long")] long arg1);

    /// <summary>
    /// 64-bit form of div. For example, lldiv(-7, 2) also gives quot -3 and rem -1.
    /// </summary>
    [DllImport("rfe", EntryPoint = "lldiv", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("lldiv_t")]
    public static extern lldiv_t lldiv([NativeTypeName("long long")] long arg1, [NativeTypeName("long long")] long arg2);

    /// <summary>
    /// Returns how many bytes, at most __n, make up the next multibyte character under the current
    /// locale's character encoding. It returns 0 for the NUL character and -1 for an invalid or
    /// incomplete sequence.
    /// </summary>
    [DllImport("rfe", EntryPoint = "mblen", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int mblen([NativeTypeName("const char *")] byte* __s, [NativeTypeName("size_t")] nuint __n);

    /// <summary>
    /// wchar_t is mapped to uint here, so each wide character is 4 bytes, unlike the 2-byte UTF-16
    /// C# char, and a C# string cannot be passed as the destination. A null arg1 makes the call
    /// return the number of wide characters needed. arg3 counts wide characters, not bytes. An
    /// invalid sequence returns (nuint)-1, that is nuint.MaxValue.
    /// </summary>
    [DllImport("rfe", EntryPoint = "mbstowcs", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("size_t")]
    public static extern nuint mbstowcs([NativeTypeName("wchar_t *_Nullable")] uint* arg1, [NativeTypeName("const char *")] byte* arg2, [NativeTypeName("size_t")] nuint arg3);

    /// <summary>
    /// Decodes one multibyte character from at most arg3 bytes into a 4-byte wide character. It
    /// returns the number of bytes used, 0 for NUL, or -1 for an invalid sequence.
    /// </summary>
    [DllImport("rfe", EntryPoint = "mbtowc", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int mbtowc([NativeTypeName("wchar_t *__restrict")] uint* arg1, [NativeTypeName("const char *__restrict")] byte* arg2, [NativeTypeName("size_t")] nuint arg3);

    /// <summary>
    /// Sorts in place and is not stable. The comparator returns a negative, zero or positive value.
    /// For int elements, (a &gt; b) - (a &lt; b) is the usual form because a - b overflows: with a
    /// = int.MinValue and b = 1, the difference wraps to int.MaxValue and reverses the order.
    /// </summary>
    [DllImport("rfe", EntryPoint = "qsort", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void qsort([NativeTypeName("void *")] void* __base, [NativeTypeName("size_t")] nuint __nel, [NativeTypeName("size_t")] nuint __width, [NativeTypeName("int (*_Nonnull)(const void *, const void *)")] delegate* unmanaged[Cdecl]<void*, void*, int> __compar);

    /// <summary>
    /// Returns a value in the range 0 to RAND_MAX from hidden process-wide state. The same seed
    /// passed to srand always reproduces the same sequence.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rand", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int rand();

    /// <summary>
    /// Seeds the state that rand reads. Without this call, rand behaves as if srand(1) had been
    /// called.
    /// </summary>
    [DllImport("rfe", EntryPoint = "srand", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void srand([NativeTypeName("unsigned int")] uint arg1);

    /// <summary>
    /// Parses a double and stores in arg2, when it is not null, the address of the first byte it
    /// did not consume. If nothing was parsed, that address equals arg1 and the result is 0. On
    /// overflow it returns HUGE_VAL and sets errno to ERANGE.
    /// </summary>
    [DllImport("rfe", EntryPoint = "strtod", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("double")]
    public static extern double strtod([NativeTypeName("const char *")] byte* arg1, [NativeTypeName("char **")] byte** arg2);

    /// <summary>
    /// Float form of strtod, with the same end-pointer and ERANGE rules.
    /// </summary>
    [DllImport("rfe", EntryPoint = "strtof", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("float")]
    public static extern float strtof([NativeTypeName("const char *")] byte* arg1, [NativeTypeName("char **")] byte** arg2);

    /// <summary>
    /// With __base 0 the prefix chooses the radix: "0x1F" gives 31, "017" gives 15 as octal, and
    /// "17" gives 17. Out-of-range input clamps to LONG_MAX or LONG_MIN and sets ERANGE. errno must
    /// be zeroed before the call to tell a clamped result from a genuine one.
    /// </summary>
    [DllImport("rfe", EntryPoint = "strtol", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("long")]
    public static extern CLong strtol([NativeTypeName("const char *__restrict")] byte* __str, [NativeTypeName("char **__restrict")] byte** __endptr, [NativeTypeName("int")] int __base);

    [DllImport("rfe", EntryPoint = "strtold", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("double")]
    public static extern double strtold([NativeTypeName("const char *")] byte* arg1, [NativeTypeName("char **")] byte** arg2);

    /// <summary>
    /// Same rules as strtol, but the result is always 64 bits.
    /// </summary>
    [DllImport("rfe", EntryPoint = "strtoll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("long long")]
    public static extern long strtoll([NativeTypeName("const char *__restrict")] byte* __str, [NativeTypeName("char **__restrict")] byte** __endptr, [NativeTypeName("int")] int __base);

    /// <summary>
    /// A leading minus sign is accepted and the value is negated in unsigned arithmetic, so "-1"
    /// gives ULONG_MAX rather than an error. Callers who must reject negative input have to check
    /// for the sign themselves.
    /// </summary>
    [DllImport("rfe", EntryPoint = "strtoul", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("unsigned long")]
    public static extern CULong strtoul([NativeTypeName("const char *__restrict")] byte* __str, [NativeTypeName("char **__restrict")] byte** __endptr, [NativeTypeName("int")] int __base);

    /// <summary>
    /// 64-bit unsigned form of strtoul, with the same negation rule, so "-1" gives ulong.MaxValue.
    /// </summary>
    [DllImport("rfe", EntryPoint = "strtoull", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("unsigned long long")]
    public static extern ulong strtoull([NativeTypeName("const char *__restrict")] byte* __str, [NativeTypeName("char **__restrict")] byte** __endptr, [NativeTypeName("int")] int __base);

    /// <summary>
    /// Runs the command through the shell and blocks until it finishes. The result is a wait status
    /// word, not the bare exit code, so it must be decoded before the exit code can be read. A null
    /// arg1 only asks whether a shell is available.
    /// </summary>
    [DllImport("rfe", EntryPoint = "system", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int system([NativeTypeName("const char *")] byte* arg1);

    /// <summary>
    /// Converts 4-byte wide characters to multibyte bytes under the current locale. A null arg1
    /// returns the byte count needed, without counting the terminator. arg3 limits the output in
    /// bytes, and the output is left unterminated when that limit is reached.
    /// </summary>
    [DllImport("rfe", EntryPoint = "wcstombs", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("size_t")]
    public static extern nuint wcstombs([NativeTypeName("char *_Nullable")] byte* arg1, [NativeTypeName("const wchar_t *")] uint* arg2, [NativeTypeName("size_t")] nuint arg3);

    /// <summary>
    /// Encodes one wide character into arg1, which needs room for at least MB_CUR_MAX bytes, and
    /// returns the number of bytes written or -1.
    /// </summary>
    [DllImport("rfe", EntryPoint = "wctomb", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int wctomb([NativeTypeName("char *_Nullable")] byte* arg1, [NativeTypeName("wchar_t")] uint arg2);

    /// <summary>
    /// Converts a string of up to six radix-64 digits into a long. It is the inverse of l64a.
    /// </summary>
    [DllImport("rfe", EntryPoint = "a64l", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("long")]
    public static extern CLong a64l([NativeTypeName("const char *")] byte* arg1);

    /// <summary>
    /// Returns a double in the range [0.0, 1.0) from a 48-bit state shared across the process.
    /// srand48, seed48 and lcong48 set that state.
    /// </summary>
    [DllImport("rfe", EntryPoint = "drand48", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern double drand48();

    /// <summary>
    /// Formats arg1 as arg2 significant digits without a decimal point. The point position goes to
    /// arg3 and the sign flag to arg4, so 123.45 with 5 digits gives "12345" with decpt 3 and sign
    /// 0. The returned buffer is static and is overwritten by the next call.
    /// </summary>
    [DllImport("rfe", EntryPoint = "ecvt", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char *")]
    public static extern byte* ecvt(double arg1, [NativeTypeName("int")] int arg2, [NativeTypeName("int *")] int* arg3, [NativeTypeName("int *")] int* arg4);

    /// <summary>
    /// Uses the same generator as drand48, but the state lives in the caller's three-ushort array.
    /// Separate arrays therefore give independent streams that do not disturb the shared state.
    /// </summary>
    [DllImport("rfe", EntryPoint = "erand48", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern double erand48([NativeTypeName("unsigned short[3]")] ushort* arg1);

    /// <summary>
    /// Like ecvt, but arg2 counts digits after the decimal point instead of total significant
    /// digits. The result also sits in a static buffer.
    /// </summary>
    [DllImport("rfe", EntryPoint = "fcvt", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char *")]
    public static extern byte* fcvt(double arg1, [NativeTypeName("int")] int arg2, [NativeTypeName("int *")] int* arg3, [NativeTypeName("int *")] int* arg4);

    /// <summary>
    /// Writes arg1 with arg2 significant digits into the caller's buffer arg3 and returns that
    /// buffer. The buffer must also have room for a sign, a decimal point, an exponent and the
    /// terminator.
    /// </summary>
    [DllImport("rfe", EntryPoint = "gcvt", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char *")]
    public static extern byte* gcvt(double arg1, [NativeTypeName("int")] int arg2, [NativeTypeName("char *")] byte* arg3);

    /// <summary>
    /// Parses one item from a comma-separated option string such as "ro,size=10". It returns the
    /// index of the match in the null-terminated token array arg2, or -1, and points arg3 at the
    /// text after '='. It writes NUL bytes into the option text and advances arg1, so the text must
    /// be writable memory.
    /// </summary>
    [DllImport("rfe", EntryPoint = "getsubopt", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int getsubopt([NativeTypeName("char **")] byte** arg1, [NativeTypeName("char **")] byte** arg2, [NativeTypeName("char **")] byte** arg3);

    /// <summary>
    /// Changes the owner and permissions of the slave device for the master terminal arg1. The
    /// usual sequence is posix_openpt, then grantpt, then unlockpt, then ptsname.
    /// </summary>
    [DllImport("rfe", EntryPoint = "grantpt", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int grantpt([NativeTypeName("int")] int arg1);

    /// <summary>
    /// Hands random() the caller's state buffer of arg3 bytes, where a larger buffer gives a longer
    /// period, and seeds it with arg1. random keeps using that buffer afterwards, so it must remain
    /// allocated and fixed in memory. The call returns the previous state buffer so setstate can
    /// switch back.
    /// </summary>
    [DllImport("rfe", EntryPoint = "initstate", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char *")]
    public static extern byte* initstate([NativeTypeName("unsigned int")] uint arg1, [NativeTypeName("char *")] byte* arg2, [NativeTypeName("size_t")] nuint arg3);

    /// <summary>
    /// Returns signed 32-bit values spread over [-2^31, 2^31) from the caller's three-ushort state
    /// array.
    /// </summary>
    [DllImport("rfe", EntryPoint = "jrand48", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("long")]
    public static extern CLong jrand48([NativeTypeName("unsigned short[3]")] ushort* arg1);

    /// <summary>
    /// Encodes arg1 as radix-64 text in a static buffer that the next call overwrites.
    /// </summary>
    [DllImport("rfe", EntryPoint = "l64a", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char *")]
    public static extern byte* l64a([NativeTypeName("long")] CLong arg1);

    /// <summary>
    /// Sets the full 48-bit generator from seven values: elements 0 to 2 are the seed, 3 to 5 the
    /// multiplier and 6 the addend. A later srand48 or seed48 restores the standard multiplier and
    /// addend.
    /// </summary>
    [DllImport("rfe", EntryPoint = "lcong48", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void lcong48([NativeTypeName("unsigned short[7]")] ushort* arg1);

    /// <summary>
    /// Returns non-negative values in [0, 2^31) from the shared 48-bit state.
    /// </summary>
    [DllImport("rfe", EntryPoint = "lrand48", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("long")]
    public static extern CLong lrand48();

    [DllImport("rfe", EntryPoint = "mktemp", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char *")]
    public static extern byte* mktemp([NativeTypeName("char *")] byte* arg1);

    /// <summary>
    /// The template must end in "XXXXXX" and be writable, because those characters are replaced in
    /// place with the chosen name. The call creates and opens the file and returns its descriptor,
    /// or -1 on failure.
    /// </summary>
    [DllImport("rfe", EntryPoint = "mkstemp", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int mkstemp([NativeTypeName("char *")] byte* arg1);

    /// <summary>
    /// Signed 32-bit values from the shared 48-bit state, over the same range as jrand48.
    /// </summary>
    [DllImport("rfe", EntryPoint = "mrand48", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("long")]
    public static extern CLong mrand48();

    /// <summary>
    /// Non-negative values like lrand48, but drawn from the caller's own three-ushort state.
    /// </summary>
    [DllImport("rfe", EntryPoint = "nrand48", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("long")]
    public static extern CLong nrand48([NativeTypeName("unsigned short[3]")] ushort* arg1);

    /// <summary>
    /// Opens a pseudo-terminal master with the open flags in arg1 and returns its descriptor. This
    /// is the first step before grantpt.
    /// </summary>
    [DllImport("rfe", EntryPoint = "posix_openpt", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int posix_openpt([NativeTypeName("int")] int arg1);

    /// <summary>
    /// Returns the slave device path for master arg1 in a static buffer that later calls may
    /// overwrite.
    /// </summary>
    [DllImport("rfe", EntryPoint = "ptsname", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char *")]
    public static extern byte* ptsname([NativeTypeName("int")] int arg1);

    /// <summary>
    /// Writes the slave path into the caller's buffer, with buflen its capacity in bytes. It
    /// returns 0 on success, so the result can be kept without copying it out of shared storage.
    /// </summary>
    [DllImport("rfe", EntryPoint = "ptsname_r", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int ptsname_r([NativeTypeName("int")] int fildes, [NativeTypeName("char *")] byte* buffer, [NativeTypeName("size_t")] nuint buflen);

    /// <summary>
    /// The "NAME=value" string itself becomes part of the environment rather than being copied. Its
    /// memory must stay allocated and unmoved for as long as the variable exists, which rules out
    /// an unpinned managed array.
    /// </summary>
    [DllImport("rfe", EntryPoint = "putenv", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int putenv([NativeTypeName("char *")] byte* arg1);

    /// <summary>
    /// Returns values in [0, 2^31 - 1] from the state that srandom or initstate set up.
    /// </summary>
    [DllImport("rfe", EntryPoint = "random", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("long")]
    public static extern CLong random();

    /// <summary>
    /// Reentrant generator whose whole state is the single uint at arg1, which it updates on every
    /// call.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rand_r", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int rand_r([NativeTypeName("unsigned int *")] uint* arg1);

    /// <summary>
    /// Resolves arg1 to an absolute path without symbolic links or "." and ".." parts. A non-null
    /// arg2 must hold at least PATH_MAX bytes. With a null arg2 the result is allocated with malloc
    /// and must be released through free.
    /// </summary>
    [DllImport("rfe", EntryPoint = "realpath", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char *")]
    public static extern byte* realpath([NativeTypeName("const char *__restrict")] byte* arg1, [NativeTypeName("char *__restrict")] byte* arg2);

    /// <summary>
    /// Reseeds the 48-bit generator from three ushorts and returns a pointer to internal storage
    /// that holds the previous seed.
    /// </summary>
    [DllImport("rfe", EntryPoint = "seed48", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("unsigned short *")]
    public static extern ushort* seed48([NativeTypeName("unsigned short[3]")] ushort* arg1);

    /// <summary>
    /// Copies both strings into the environment. With __overwrite set to 0, an existing variable
    /// keeps its old value and the call still succeeds. A name that is empty or contains '=' is
    /// rejected.
    /// </summary>
    [DllImport("rfe", EntryPoint = "setenv", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int setenv([NativeTypeName("const char *")] byte* __name, [NativeTypeName("const char *")] byte* __value, [NativeTypeName("int")] int __overwrite);

    [DllImport("rfe", EntryPoint = "setkey", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void setkey([NativeTypeName("const char *")] byte* arg1);

    /// <summary>
    /// Switches random() to a state buffer prepared earlier by initstate and returns the buffer
    /// that was active before.
    /// </summary>
    [DllImport("rfe", EntryPoint = "setstate", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char *")]
    public static extern byte* setstate([NativeTypeName("char *")] byte* arg1);

    /// <summary>
    /// Seeds the shared 48-bit generator from arg1 and restores the standard multiplier and addend.
    /// </summary>
    [DllImport("rfe", EntryPoint = "srand48", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void srand48([NativeTypeName("long")] CLong arg1);

    /// <summary>
    /// Seeds the state that random() reads. The same seed reproduces the same sequence.
    /// </summary>
    [DllImport("rfe", EntryPoint = "srandom", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void srandom([NativeTypeName("unsigned int")] uint arg1);

    /// <summary>
    /// Unlocks the slave side of master arg1 so it can be opened. It must follow grantpt.
    /// </summary>
    [DllImport("rfe", EntryPoint = "unlockpt", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int unlockpt([NativeTypeName("int")] int arg1);

    /// <summary>
    /// Removes the named variable. Pointers returned earlier by getenv for that name may no longer
    /// be valid afterwards.
    /// </summary>
    [DllImport("rfe", EntryPoint = "unsetenv", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int unsetenv([NativeTypeName("const char *")] byte* arg1);

    /// <summary>
    /// Returns a 32-bit value from a generator that seeds itself, so no seeding call is needed
    /// first.
    /// </summary>
    [DllImport("rfe", EntryPoint = "arc4random", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("__uint32_t")]
    public static extern uint arc4random();

    /// <summary>
    /// Mixes arg2 bytes from arg1 into the arc4random state.
    /// </summary>
    [DllImport("rfe", EntryPoint = "arc4random_addrandom", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void arc4random_addrandom([NativeTypeName("unsigned char *")] byte* arg1, [NativeTypeName("int")] int arg2);

    /// <summary>
    /// Fills __nbytes bytes at __buf. The buffer must stay fixed in memory for the whole call.
    /// </summary>
    [DllImport("rfe", EntryPoint = "arc4random_buf", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void arc4random_buf([NativeTypeName("void *")] void* __buf, [NativeTypeName("size_t")] nuint __nbytes);

    /// <summary>
    /// Asks the arc4random generator to reseed itself.
    /// </summary>
    [DllImport("rfe", EntryPoint = "arc4random_stir", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void arc4random_stir();

    /// <summary>
    /// Returns a value in [0, __upper_bound) without modulo bias. Since 2^32 mod 3 = 1,
    /// arc4random() % 3 would yield 0 once more often than 1 or 2 across the full input range. This
    /// call avoids that skew.
    /// </summary>
    [DllImport("rfe", EntryPoint = "arc4random_uniform", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("__uint32_t")]
    public static extern uint arc4random_uniform([NativeTypeName("__uint32_t")] uint __upper_bound);

    /// <summary>
    /// The *_b entry points take a block object as a void*. A C# function pointer or delegate does
    /// not fit that slot, so a native block object has to be passed instead.
    /// </summary>
    [DllImport("rfe", EntryPoint = "atexit_b", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int atexit_b([NativeTypeName("void (^)(void)")] void* arg1);

    /// <summary>
    /// Block form of bsearch, with the same sorted-array and comparator rules.
    /// </summary>
    [DllImport("rfe", EntryPoint = "bsearch_b", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("void *")]
    public static extern void* bsearch_b([NativeTypeName("const void *")] void* __key, [NativeTypeName("const void *")] void* __base, [NativeTypeName("size_t")] nuint __nel, [NativeTypeName("size_t")] nuint __width, [NativeTypeName("int (^)(const void *, const void *)")] void* __compar);

    /// <summary>
    /// Looks up the capability named arg2 of type arg3 inside record arg1 and returns a pointer to
    /// its value, or null.
    /// </summary>
    [DllImport("rfe", EntryPoint = "cgetcap", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char *")]
    public static extern byte* cgetcap([NativeTypeName("char *")] byte* arg1, [NativeTypeName("const char *")] byte* arg2, [NativeTypeName("int")] int arg3);

    /// <summary>
    /// Closes the files an iteration with cgetfirst and cgetnext left open.
    /// </summary>
    [DllImport("rfe", EntryPoint = "cgetclose", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int cgetclose();

    /// <summary>
    /// Looks up the record named arg3 in the null-terminated list of database files arg2. The
    /// record is written through arg1 into a malloc'd buffer that the caller releases with free. It
    /// returns 0 when found and a negative value otherwise.
    /// </summary>
    [DllImport("rfe", EntryPoint = "cgetent", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int cgetent([NativeTypeName("char **")] byte** arg1, [NativeTypeName("char **")] byte** arg2, [NativeTypeName("const char *")] byte* arg3);

    /// <summary>
    /// Starts walking every record in the databases arg2. It is followed by cgetnext calls and ends
    /// with cgetclose.
    /// </summary>
    [DllImport("rfe", EntryPoint = "cgetfirst", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int cgetfirst([NativeTypeName("char **")] byte** arg1, [NativeTypeName("char **")] byte** arg2);

    /// <summary>
    /// Returns 0 when arg2 equals one of the names at the start of record arg1, and -1 otherwise.
    /// </summary>
    [DllImport("rfe", EntryPoint = "cgetmatch", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int cgetmatch([NativeTypeName("const char *")] byte* arg1, [NativeTypeName("const char *")] byte* arg2);

    /// <summary>
    /// Advances the walk that cgetfirst began. It returns 0 at the end, so the loop runs while it
    /// returns a positive value.
    /// </summary>
    [DllImport("rfe", EntryPoint = "cgetnext", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int cgetnext([NativeTypeName("char **")] byte** arg1, [NativeTypeName("char **")] byte** arg2);

    /// <summary>
    /// Reads a numeric capability from a record into the C long at arg3. It returns 0 when the
    /// capability was found and -1 otherwise.
    /// </summary>
    [DllImport("rfe", EntryPoint = "cgetnum", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int cgetnum([NativeTypeName("char *")] byte* arg1, [NativeTypeName("const char *")] byte* arg2, [NativeTypeName("long *")] CLong* arg3);

    /// <summary>
    /// Installs arg1 as a record that later lookups search before the database files. Null removes
    /// it.
    /// </summary>
    [DllImport("rfe", EntryPoint = "cgetset", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int cgetset([NativeTypeName("const char *")] byte* arg1);

    /// <summary>
    /// Copies a string capability, with escape sequences expanded, into a malloc'd buffer at arg3
    /// and returns its length, or -1 when absent. The buffer is released with free.
    /// </summary>
    [DllImport("rfe", EntryPoint = "cgetstr", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int cgetstr([NativeTypeName("char *")] byte* arg1, [NativeTypeName("const char *")] byte* arg2, [NativeTypeName("char **")] byte** arg3);

    /// <summary>
    /// Same as cgetstr but leaves escape sequences unexpanded.
    /// </summary>
    [DllImport("rfe", EntryPoint = "cgetustr", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int cgetustr([NativeTypeName("char *")] byte* arg1, [NativeTypeName("const char *")] byte* arg2, [NativeTypeName("char **")] byte** arg3);

    /// <summary>
    /// Detaches the process from its terminal. arg1 of 0 changes the working directory to "/", and
    /// arg2 of 0 redirects the standard streams to /dev/null.
    /// </summary>
    [DllImport("rfe", EntryPoint = "daemon", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int daemon([NativeTypeName("int")] int arg1, [NativeTypeName("int")] int arg2);

    /// <summary>
    /// Returns the device file name for a device number and file type in a static buffer.
    /// </summary>
    [DllImport("rfe", EntryPoint = "devname", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char *")]
    public static extern byte* devname([NativeTypeName("dev_t")] int arg1, [NativeTypeName("mode_t")] ushort arg2);

    /// <summary>
    /// Writes the device name into buf of len bytes instead of a shared static buffer.
    /// </summary>
    [DllImport("rfe", EntryPoint = "devname_r", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char *")]
    public static extern byte* devname_r([NativeTypeName("dev_t")] int arg1, [NativeTypeName("mode_t")] ushort arg2, [NativeTypeName("char *")] byte* buf, [NativeTypeName("int")] int len);

    /// <summary>
    /// Reads the BLOCKSIZE environment variable and returns a header label. It writes the label's
    /// length through arg1 and the block size through arg2.
    /// </summary>
    [DllImport("rfe", EntryPoint = "getbsize", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char *")]
    public static extern byte* getbsize([NativeTypeName("int *")] int* arg1, [NativeTypeName("long *")] CLong* arg2);

    /// <summary>
    /// Writes up to arg2 load averages, for 1, 5 and 15 minutes with at most three available, into
    /// arg1. It returns how many it wrote, or -1.
    /// </summary>
    [DllImport("rfe", EntryPoint = "getloadavg", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int getloadavg([NativeTypeName("double[]")] double* arg1, [NativeTypeName("int")] int arg2);

    /// <summary>
    /// Returns the program name the C runtime holds. The string must not be freed.
    /// </summary>
    [DllImport("rfe", EntryPoint = "getprogname", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("const char *")]
    public static extern byte* getprogname();

    /// <summary>
    /// Changes the name that getprogname reports.
    /// </summary>
    [DllImport("rfe", EntryPoint = "setprogname", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void setprogname([NativeTypeName("const char *")] byte* arg1);

    /// <summary>
    /// Sorts in place, without extra memory, and is not stable. It returns 0, or -1 for bad
    /// arguments.
    /// </summary>
    [DllImport("rfe", EntryPoint = "heapsort", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int heapsort([NativeTypeName("void *")] void* __base, [NativeTypeName("size_t")] nuint __nel, [NativeTypeName("size_t")] nuint __width, [NativeTypeName("int (*)(const void *, const void *)")] delegate* unmanaged[Cdecl]<void*, void*, int> __compar);

    /// <summary>
    /// Block form of heapsort.
    /// </summary>
    [DllImport("rfe", EntryPoint = "heapsort_b", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int heapsort_b([NativeTypeName("void *")] void* __base, [NativeTypeName("size_t")] nuint __nel, [NativeTypeName("size_t")] nuint __width, [NativeTypeName("int (^)(const void *, const void *)")] void* __compar);

    /// <summary>
    /// Stable sort that allocates temporary memory and so can fail, returning -1. It rejects
    /// __width smaller than half of sizeof(void*).
    /// </summary>
    [DllImport("rfe", EntryPoint = "mergesort", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int mergesort([NativeTypeName("void *")] void* __base, [NativeTypeName("size_t")] nuint __nel, [NativeTypeName("size_t")] nuint __width, [NativeTypeName("int (*)(const void *, const void *)")] delegate* unmanaged[Cdecl]<void*, void*, int> __compar);

    /// <summary>
    /// Block form of mergesort.
    /// </summary>
    [DllImport("rfe", EntryPoint = "mergesort_b", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int mergesort_b([NativeTypeName("void *")] void* __base, [NativeTypeName("size_t")] nuint __nel, [NativeTypeName("size_t")] nuint __width, [NativeTypeName("int (^)(const void *, const void *)")] void* __compar);

    /// <summary>
    /// Has qsort's signature and comparator contract, so the same comparator rules apply.
    /// </summary>
    [DllImport("rfe", EntryPoint = "psort", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void psort([NativeTypeName("void *")] void* __base, [NativeTypeName("size_t")] nuint __nel, [NativeTypeName("size_t")] nuint __width, [NativeTypeName("int (*_Nonnull)(const void *, const void *)")] delegate* unmanaged[Cdecl]<void*, void*, int> __compar);

    /// <summary>
    /// Block form of psort.
    /// </summary>
    [DllImport("rfe", EntryPoint = "psort_b", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void psort_b([NativeTypeName("void *")] void* __base, [NativeTypeName("size_t")] nuint __nel, [NativeTypeName("size_t")] nuint __width, [NativeTypeName("int (^_Nonnull)(const void *, const void *)")] void* __compar);

    /// <summary>
    /// Like psort, but the extra pointer arg1 is passed back as the comparator's first argument,
    /// ahead of the two element pointers. That argument order is the one the NativeTypeName
    /// records.
    /// </summary>
    [DllImport("rfe", EntryPoint = "psort_r", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void psort_r([NativeTypeName("void *")] void* __base, [NativeTypeName("size_t")] nuint __nel, [NativeTypeName("size_t")] nuint __width, [NativeTypeName("void *")] void* arg1, [NativeTypeName("int (*_Nonnull)(void *, const void *, const void *)")] delegate* unmanaged[Cdecl]<void*, void*, void*, int> __compar);

    /// <summary>
    /// Block form of qsort.
    /// </summary>
    [DllImport("rfe", EntryPoint = "qsort_b", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void qsort_b([NativeTypeName("void *")] void* __base, [NativeTypeName("size_t")] nuint __nel, [NativeTypeName("size_t")] nuint __width, [NativeTypeName("int (^_Nonnull)(const void *, const void *)")] void* __compar);

    /// <summary>
    /// The context pointer arg1 comes before the comparator and reaches it as the first parameter,
    /// which lets a comparator read caller state without globals, for example a GCHandle turned
    /// into an IntPtr.
    /// </summary>
    [DllImport("rfe", EntryPoint = "qsort_r", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void qsort_r([NativeTypeName("void *")] void* __base, [NativeTypeName("size_t")] nuint __nel, [NativeTypeName("size_t")] nuint __width, [NativeTypeName("void *")] void* arg1, [NativeTypeName("int (*_Nonnull)(void *, const void *, const void *)")] delegate* unmanaged[Cdecl]<void*, void*, void*, int> __compar);

    /// <summary>
    /// Sorts an array of __nel pointers to byte strings, in place. A null __table means plain byte
    /// order with strings ending at NUL, and __endbyte names the terminator when a table is given.
    /// It returns 0 or -1.
    /// </summary>
    [DllImport("rfe", EntryPoint = "radixsort", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int radixsort([NativeTypeName("const unsigned char **")] byte** __base, [NativeTypeName("int")] int __nel, [NativeTypeName("const unsigned char *")] byte* __table, [NativeTypeName("unsigned")] uint __endbyte);

    /// <summary>
    /// Reads a yes or no reply under the current locale. It returns 1 for yes, 0 for no and -1 when
    /// the reply is not recognised.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rpmatch", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int rpmatch([NativeTypeName("const char *")] byte* arg1);

    /// <summary>
    /// Stable form of radixsort. It allocates temporary memory and can therefore fail with -1.
    /// </summary>
    [DllImport("rfe", EntryPoint = "sradixsort", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("int")]
    public static extern int sradixsort([NativeTypeName("const unsigned char **")] byte** __base, [NativeTypeName("int")] int __nel, [NativeTypeName("const unsigned char *")] byte* __table, [NativeTypeName("unsigned")] uint __endbyte);

    /// <summary>
    /// Seeds rand from a system entropy source instead of a fixed value.
    /// </summary>
    [DllImport("rfe", EntryPoint = "sranddev", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void sranddev();

    /// <summary>
    /// Seeds random from a system entropy source.
    /// </summary>
    [DllImport("rfe", EntryPoint = "srandomdev", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void srandomdev();

    /// <summary>
    /// Differs from realloc on failure: the old block is freed too, so after a null result the old
    /// pointer must not be used or freed again.
    /// </summary>
    [DllImport("rfe", EntryPoint = "reallocf", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("void *")]
    public static extern void* reallocf([NativeTypeName("void *")] void* __ptr, [NativeTypeName("size_t")] nuint __size);

    /// <summary>
    /// Parses a decimal integer and checks it against the inclusive range __minval to __maxval. On
    /// failure it returns 0 and sets *__errstrp to a message, so "300" with a range of 0 to 255
    /// gives 0 and a "too large" message. On success *__errstrp is set to null.
    /// </summary>
    [DllImport("rfe", EntryPoint = "strtonum", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("long long")]
    public static extern long strtonum([NativeTypeName("const char *")] byte* __numstr, [NativeTypeName("long long")] long __minval, [NativeTypeName("long long")] long __maxval, [NativeTypeName("const char **")] byte** __errstrp);

    /// <summary>
    /// Same contract as strtoll, with a base prefix, an end pointer and clamping with ERANGE.
    /// </summary>
    [DllImport("rfe", EntryPoint = "strtoq", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("quad_t")]
    public static extern long strtoq([NativeTypeName("const char *__restrict")] byte* __str, [NativeTypeName("char **__restrict")] byte** __endptr, [NativeTypeName("int")] int __base);

    /// <summary>
    /// Same contract as strtoull, including the negation of a leading minus sign.
    /// </summary>
    [DllImport("rfe", EntryPoint = "strtouq", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("u_quad_t")]
    public static extern ulong strtouq([NativeTypeName("const char *__restrict")] byte* __str, [NativeTypeName("char **__restrict")] byte** __endptr, [NativeTypeName("int")] int __base);

    /// <summary>
    /// Reads one pixel of a captured screen into the bool at pixel. x and y are bytes, so each
    /// coordinate can only address 0 to 255. A C# bool is one byte, so it matches the C bool the
    /// pointer targets.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_screen_data_get_pixel", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_screen_data_get_pixel([NativeTypeName("const ScreenData *")] ScreenData* screen_data, [NativeTypeName("uint8_t")] byte x, [NativeTypeName("uint8_t")] byte y, [NativeTypeName("bool *")] bool* pixel);

    /// <summary>
    /// Has the same inputs and output as rfe_screen_data_get_pixel, with the pixel reported through
    /// the bool pointer and the status in the Result.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_screen_data_get_pixel_checked", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_screen_data_get_pixel_checked([NativeTypeName("const ScreenData *")] ScreenData* screen_data, [NativeTypeName("uint8_t")] byte x, [NativeTypeName("uint8_t")] byte y, [NativeTypeName("bool *")] bool* pixel);

    /// <summary>
    /// Writes the capture's timestamp as a signed 64-bit value through the timestamp pointer.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_screen_data_timestamp", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_screen_data_timestamp([NativeTypeName("const ScreenData *")] ScreenData* screen_data, [NativeTypeName("int64_t *")] long* timestamp);

    /// <summary>
    /// Releases a ScreenData. Pointers written through the ScreenData** parameters of the
    /// screen-data calls below have this type. After the call, the pixel and timestamp calls must
    /// not receive that pointer again.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_screen_data_free", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void rfe_screen_data_free([NativeTypeName("ScreenData *")] ScreenData* screen_data);

    /// <summary>
    /// MarshalAs(U1) reads a one-byte C bool. Without it the runtime would marshal bool as a 4-byte
    /// value and read bytes that are not part of the result.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_serial_port_is_driver_installed", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool rfe_serial_port_is_driver_installed();

    /// <summary>
    /// Returns an array of C strings and writes its element count through len. Both the pointer and
    /// the count must be kept, because rfe_serial_port_free_port_names needs both.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_serial_port_port_names", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("char **")]
    public static extern byte** rfe_serial_port_port_names([NativeTypeName("uintptr_t *")] nuint* len);

    /// <summary>
    /// Releases the array from rfe_serial_port_port_names. It must receive the same pointer
    /// together with the count that call reported.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_serial_port_free_port_names", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void rfe_serial_port_free_port_names([NativeTypeName("char **")] byte** port_names_ptr, [NativeTypeName("uintptr_t")] nuint len);

    /// <summary>
    /// Returns the element at index in the list. Index values from 0 up to, but not including,
    /// rfe_spectrum_analyzer_list_len are the ones that correspond to list entries.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_list_get", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("SpectrumAnalyzer *")]
    public static extern SpectrumAnalyzer* rfe_spectrum_analyzer_list_get([NativeTypeName("const SpectrumAnalyzerList *")] SpectrumAnalyzerList* list, [NativeTypeName("uintptr_t")] nuint index);

    /// <summary>
    /// Reports how many analyzers the list holds. The count bounds the indexes passed to
    /// rfe_spectrum_analyzer_list_get.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_list_len", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("uintptr_t")]
    public static extern nuint rfe_spectrum_analyzer_list_len([NativeTypeName("const SpectrumAnalyzerList *")] SpectrumAnalyzerList* list);

    /// <summary>
    /// Releases a list that rfe_spectrum_analyzer_connect_all returned.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_list_free", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void rfe_spectrum_analyzer_list_free([NativeTypeName("SpectrumAnalyzerList *")] SpectrumAnalyzerList* list);

    /// <summary>
    /// Writes the model's name into the caller's buffer, with len as its capacity in bytes. The
    /// buffer must stay fixed in memory during the call, for example a stackalloc span accessed
    /// through fixed.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_model_name", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_model_name([NativeTypeName("SpectrumAnalyzerModel")] SpectrumAnalyzerModel model, [NativeTypeName("char *")] byte* name_buf, [NativeTypeName("uintptr_t")] nuint len);

    /// <summary>
    /// Takes only the model value, so it can be called without a connected device.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_model_is_plus_model", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool rfe_spectrum_analyzer_model_is_plus_model([NativeTypeName("SpectrumAnalyzerModel")] SpectrumAnalyzerModel model);

    /// <summary>
    /// Also takes only the model value and needs no device handle.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_model_has_wifi_analyzer", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool rfe_spectrum_analyzer_model_has_wifi_analyzer([NativeTypeName("SpectrumAnalyzerModel")] SpectrumAnalyzerModel model);

    /// <summary>
    /// Returns the model's lowest frequency in hertz as a 64-bit unsigned value, so frequencies
    /// above 4.29 GHz fit.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_model_min_freq_hz", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("uint64_t")]
    public static extern ulong rfe_spectrum_analyzer_model_min_freq_hz([NativeTypeName("SpectrumAnalyzerModel")] SpectrumAnalyzerModel model);

    /// <summary>
    /// Returns the model's highest frequency in hertz. Together with the min call it bounds the
    /// values passed to the set_start_stop and set_center_span calls below.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_model_max_freq_hz", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("uint64_t")]
    public static extern ulong rfe_spectrum_analyzer_model_max_freq_hz([NativeTypeName("SpectrumAnalyzerModel")] SpectrumAnalyzerModel model);

    /// <summary>
    /// Returns the model's smallest span in hertz.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_model_min_span_hz", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("uint64_t")]
    public static extern ulong rfe_spectrum_analyzer_model_min_span_hz([NativeTypeName("SpectrumAnalyzerModel")] SpectrumAnalyzerModel model);

    /// <summary>
    /// Returns the model's largest span in hertz.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_model_max_span_hz", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("uint64_t")]
    public static extern ulong rfe_spectrum_analyzer_model_max_span_hz([NativeTypeName("SpectrumAnalyzerModel")] SpectrumAnalyzerModel model);

    /// <summary>
    /// Takes no arguments and returns a SpectrumAnalyzer* handle, which is later passed to
    /// rfe_spectrum_analyzer_free.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_connect", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("SpectrumAnalyzer *")]
    public static extern SpectrumAnalyzer* rfe_spectrum_analyzer_connect();

    /// <summary>
    /// name is a NUL-terminated byte string, so a C# string has to be encoded and terminated first;
    /// for example, the UTF-8 bytes of a port name plus a trailing zero. It returns a handle like
    /// rfe_spectrum_analyzer_connect.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_connect_with_name_and_baud_rate", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("SpectrumAnalyzer *")]
    public static extern SpectrumAnalyzer* rfe_spectrum_analyzer_connect_with_name_and_baud_rate([NativeTypeName("const char *")] byte* name, [NativeTypeName("uint32_t")] uint baud_rate);

    /// <summary>
    /// Returns a list of handles, read through rfe_spectrum_analyzer_list_len and
    /// rfe_spectrum_analyzer_list_get, and finally released with rfe_spectrum_analyzer_list_free.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_connect_all", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("SpectrumAnalyzerList *")]
    public static extern SpectrumAnalyzerList* rfe_spectrum_analyzer_connect_all();

    /// <summary>
    /// Releases a handle from rfe_spectrum_analyzer_connect or
    /// rfe_spectrum_analyzer_connect_with_name_and_baud_rate. The handle must not reach any other
    /// call afterwards.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_free", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    public static extern void rfe_spectrum_analyzer_free([NativeTypeName("SpectrumAnalyzer *")] SpectrumAnalyzer* rfe);

    /// <summary>
    /// Sends len raw bytes from the buffer, which must stay fixed in memory during the call.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_send_bytes", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_send_bytes([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("const uint8_t *")] byte* bytes, [NativeTypeName("uintptr_t")] nuint len);

    /// <summary>
    /// Writes the port name into a caller buffer of buf_len bytes. The same buffer-and-capacity
    /// pattern appears in the firmware version and serial number calls that follow.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_port_name", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_port_name([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("char *")] byte* port_name_buf, [NativeTypeName("uintptr_t")] nuint buf_len);

    /// <summary>
    /// Writes the firmware version text into the caller's buffer of buf_len bytes.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_firmware_version", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_firmware_version([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("char *")] byte* firmware_version_buf, [NativeTypeName("uintptr_t")] nuint buf_len);

    /// <summary>
    /// Writes the serial number text into the caller's buffer of buf_len bytes.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_serial_number", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_serial_number([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("char *")] byte* serial_number_buf, [NativeTypeName("uintptr_t")] nuint buf_len);

    /// <summary>
    /// Takes only the device handle and returns a Result. The LCD off, dump screen, hold, reboot
    /// and power off calls below share this shape.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_lcd_on", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_lcd_on([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe);

    /// <summary>
    /// Same shape as rfe_spectrum_analyzer_lcd_on: the device handle in, a Result out.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_lcd_off", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_lcd_off([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe);

    /// <summary>
    /// Device command with no payload. The screen-data calls further down return ScreenData
    /// objects.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_enable_dump_screen", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_enable_dump_screen([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe);

    /// <summary>
    /// The counterpart of rfe_spectrum_analyzer_enable_dump_screen, with the same handle-only
    /// signature.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_disable_dump_screen", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_disable_dump_screen([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe);

    /// <summary>
    /// Device command that takes only the handle and returns a Result.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_hold", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_hold([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe);

    /// <summary>
    /// Device command that takes only the handle. Any later calls still go through the same handle.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_reboot", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_reboot([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe);

    /// <summary>
    /// Device command that takes only the handle and returns a Result.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_power_off", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_power_off([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe);

    /// <summary>
    /// Fills the caller's SpectrumAnalyzerConfig struct, which is passed by pointer and can be a
    /// local taken with &amp;.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_config", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_config([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("SpectrumAnalyzerConfig *")] SpectrumAnalyzerConfig* config);

    /// <summary>
    /// Fills the caller's Sweep struct. Sweeps are released through
    /// rfe_spectrum_analyzer_sweep_free, which takes the struct by value.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_sweep", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_sweep([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("Sweep *")] Sweep* sweep);

    /// <summary>
    /// Fills a caller Sweep struct, as rfe_spectrum_analyzer_sweep does, and has no timeout
    /// parameter.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_wait_for_next_sweep", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_wait_for_next_sweep([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("Sweep *")] Sweep* sweep);

    /// <summary>
    /// Same as rfe_spectrum_analyzer_wait_for_next_sweep plus a 64-bit unsigned timeout, in the
    /// unit its name gives.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_wait_for_next_sweep_with_timeout", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_wait_for_next_sweep_with_timeout([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("uint64_t")] ulong timeout_secs, [NativeTypeName("Sweep *")] Sweep* sweep);

    /// <summary>
    /// Writes a ScreenData pointer through screen_data, so the caller passes the address of a
    /// ScreenData* local. That pointer is later handed to rfe_screen_data_free.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_screen_data", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_screen_data(SpectrumAnalyzer* rfe, [NativeTypeName("ScreenData **")] ScreenData** screen_data);

    /// <summary>
    /// Writes a ScreenData pointer as rfe_spectrum_analyzer_screen_data does. It has no timeout
    /// parameter.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_wait_for_next_screen_data", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_wait_for_next_screen_data([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("ScreenData **")] ScreenData** screen_data);

    /// <summary>
    /// Timeout form of the screen-data wait. Its result pointer is released with
    /// rfe_screen_data_free.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_wait_for_next_screen_data_with_timeout", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_wait_for_next_screen_data_with_timeout([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("uint64_t")] ulong timeout_secs, [NativeTypeName("ScreenData **")] ScreenData** screen_data);

    /// <summary>
    /// Writes the current DSP mode into the caller's variable. It is the read side of
    /// rfe_spectrum_analyzer_set_dsp_mode.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_dsp_mode", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_dsp_mode([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("DspMode *")] DspMode* dsp_mode);

    /// <summary>
    /// Writes the tracking status into the caller's variable.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_tracking_status", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_tracking_status([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("TrackingStatus *")] TrackingStatus* tracking_status);

    /// <summary>
    /// Writes the input stage into the caller's variable. It is the read side of
    /// rfe_spectrum_analyzer_set_input_stage.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_input_stage", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_input_stage([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("InputStage *")] InputStage* input_stage);

    /// <summary>
    /// The four radio-module calls share one shape: each writes a SpectrumAnalyzerRadioModule into
    /// the caller's variable.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_main_radio_module", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_main_radio_module([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("SpectrumAnalyzerRadioModule *")] SpectrumAnalyzerRadioModule* radio_module);

    /// <summary>
    /// Writes the expansion module into the caller's variable.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_expansion_radio_module", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_expansion_radio_module([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("SpectrumAnalyzerRadioModule *")] SpectrumAnalyzerRadioModule* radio_module);

    /// <summary>
    /// Writes the active module. The activate_main and activate_expansion calls further down change
    /// which module that is.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_active_radio_module", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_active_radio_module([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("SpectrumAnalyzerRadioModule *")] SpectrumAnalyzerRadioModule* radio_module);

    /// <summary>
    /// Writes the inactive module into the caller's variable.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_inactive_radio_module", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_inactive_radio_module([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("SpectrumAnalyzerRadioModule *")] SpectrumAnalyzerRadioModule* radio_module);

    /// <summary>
    /// Takes the band as a WifiBand value.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_start_wifi_analyzer", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_start_wifi_analyzer([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("WifiBand")] WifiBand wifi_band);

    /// <summary>
    /// The counterpart of rfe_spectrum_analyzer_start_wifi_analyzer. It needs only the handle.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_stop_wifi_analyzer", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_stop_wifi_analyzer([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe);

    /// <summary>
    /// Takes a start frequency and a step, both in hertz as 64-bit unsigned values.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_request_tracking", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_request_tracking([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("uint64_t")] ulong start_hz, [NativeTypeName("uint64_t")] ulong step_hz);

    /// <summary>
    /// Takes a 16-bit step number, from 0 to 65535.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_tracking_step", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_tracking_step([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("uint16_t")] ushort step);

    /// <summary>
    /// Sets the frequency range by its two edges in hertz.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_set_start_stop", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_set_start_stop([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("uint64_t")] ulong start_hz, [NativeTypeName("uint64_t")] ulong stop_hz);

    /// <summary>
    /// Sets the range by its edges and also sets a point count of up to 65535.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_set_start_stop_sweep_points", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_set_start_stop_sweep_points([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("uint64_t")] ulong start_hz, [NativeTypeName("uint64_t")] ulong stop_hz, [NativeTypeName("uint16_t")] ushort sweep_points);

    /// <summary>
    /// Describes the range by center and width instead of edges. For example, center 100 MHz with
    /// span 20 MHz covers the same 90 to 110 MHz range as start 90 MHz and stop 110 MHz.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_set_center_span", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_set_center_span([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("uint64_t")] ulong center_hz, [NativeTypeName("uint64_t")] ulong span_hz);

    /// <summary>
    /// Center-and-span form that also sets the sweep point count.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_set_center_span_sweep_points", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_set_center_span_sweep_points([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("uint64_t")] ulong center_hz, [NativeTypeName("uint64_t")] ulong span_hz, [NativeTypeName("uint16_t")] ushort sweep_points);

    /// <summary>
    /// Takes the amplitude limits as signed 16-bit dBm values, so both can be negative.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_set_min_max_amps", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_set_min_max_amps([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("int16_t")] short min_amp_dbm, [NativeTypeName("int16_t")] short max_amp_dbm);

    /// <summary>
    /// Registers a Cdecl function that receives a Sweep by value and a void*, with user_data passed
    /// alongside. A remove call exists, so the function must stay callable until
    /// rfe_spectrum_analyzer_remove_sweep_callback is called. Any GCHandle carried in user_data
    /// must not be freed before then either.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_set_sweep_callback", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_set_sweep_callback([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("void (*)(Sweep, void *)")] delegate* unmanaged[Cdecl]<Sweep, void*, void> callback, [NativeTypeName("void *")] void* user_data);

    /// <summary>
    /// Ends the registration made by rfe_spectrum_analyzer_set_sweep_callback. After it returns,
    /// the function and the state behind user_data can be released.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_remove_sweep_callback", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_remove_sweep_callback([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe);

    /// <summary>
    /// Registers a function that receives a SpectrumAnalyzerConfig by value and a void*. It follows
    /// the same lifetime rule as the sweep callback.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_set_config_callback", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_set_config_callback([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("void (*)(SpectrumAnalyzerConfig, void *)")] delegate* unmanaged[Cdecl]<SpectrumAnalyzerConfig, void*, void> callback, [NativeTypeName("void *")] void* user_data);

    /// <summary>
    /// Ends the registration made by rfe_spectrum_analyzer_set_config_callback.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_remove_config_callback", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_remove_config_callback([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe);

    /// <summary>
    /// Sets only the sweep point count, as a 16-bit unsigned value.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_set_sweep_points", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_set_sweep_points([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("uint16_t")] ushort sweep_points);

    /// <summary>
    /// Takes the calculation mode as a CalcMode value.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_set_calc_mode", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_set_calc_mode([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("CalcMode")] CalcMode calc_mode);

    /// <summary>
    /// Handle-only call. Its effect shows in rfe_spectrum_analyzer_active_radio_module.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_activate_main_radio_module", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_activate_main_radio_module([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe);

    /// <summary>
    /// Same shape as rfe_spectrum_analyzer_activate_main_radio_module, for the expansion module.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_activate_expansion_radio_module", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_activate_expansion_radio_module([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe);

    /// <summary>
    /// Takes an InputStage value. rfe_spectrum_analyzer_input_stage reads it back.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_set_input_stage", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_set_input_stage([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("InputStage")] InputStage input_stage);

    /// <summary>
    /// The offset is a signed byte, so it only spans -128 to 127 dB.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_set_offset_db", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_set_offset_db([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("int8_t")] sbyte offset_db);

    /// <summary>
    /// Takes a DspMode value. rfe_spectrum_analyzer_dsp_mode reads it back.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_set_dsp_mode", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_set_dsp_mode([NativeTypeName("struct SpectrumAnalyzer *")] SpectrumAnalyzer* rfe, [NativeTypeName("DspMode")] DspMode dsp_mode);

    /// <summary>
    /// Takes the Sweep by value, so the caller passes the struct it got from a sweep call or from a
    /// sweep callback.
    /// </summary>
    [DllImport("rfe", EntryPoint = "rfe_spectrum_analyzer_sweep_free", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
    [return: NativeTypeName("Result")]
    public static extern Result rfe_spectrum_analyzer_sweep_free([NativeTypeName("Sweep")] Sweep sweep);
}
