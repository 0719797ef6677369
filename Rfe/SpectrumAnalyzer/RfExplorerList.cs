namespace Rfe.SpectrumAnalyzer;

using System.Collections;

/// <summary>
/// Represents a list of RF Explorers.
/// This struct must be disposed to drop the list!
/// </summary>
public readonly unsafe struct RfExplorerList : IReadOnlyList<RfExplorer>, IDisposable
{
    /// <summary>
    /// Owned native list; it must stay alive while any element obtained from it is in use.
    /// </summary>
    readonly RfeRust.SpectrumAnalyzerList* _listPtr;

    /// <summary>
    /// Takes ownership of the pointer; Dispose frees it, so it must not be freed elsewhere.
    /// </summary>
    internal RfExplorerList(RfeRust.SpectrumAnalyzerList* listPtr)
    {
        _listPtr = listPtr;
    }

    /// <inheritdoc/>
    public int Length
    {
        get
        {
            // Queried from native code on every read, so Count is never cached.
            return (int)RfeRust.NativeMethods.rfe_spectrum_analyzer_list_len(_listPtr);
        }
    }

    /// <inheritdoc/>
    public int Count => Length;

    /// <inheritdoc/>
    public RfExplorer this[int index]
    {
        get
        {
            // The index is cast to nuint, so a negative index becomes a huge value and yields
            // null.
            var ptr = RfeRust.NativeMethods.rfe_spectrum_analyzer_list_get(_listPtr, (nuint)index);

            // A null pointer means out of range. The true argument is passed with every element
            // this list returns.
            return ptr == null
                ? throw new IndexOutOfRangeException()
                : new RfExplorer(ptr, true);
        }
    }

    /// <inheritdoc/>
    public IEnumerator<RfExplorer> GetEnumerator()
    {
        var i = 0;
        // Length is re-read each iteration by calling the native length function.
        while (i < Length)
        {
            yield return this[i];
            i += 1;
        }
    }

    /// <inheritdoc/>
    IEnumerator IEnumerable.GetEnumerator()
        => GetEnumerator();

    /// <summary>
    /// Drops the list.
    /// </summary>
    public void Dispose()
    {
        // Being a struct, copies share the pointer, so disposing more than one copy frees the same
        // list again.
        RfeRust.NativeMethods.rfe_spectrum_analyzer_list_free(_listPtr);
    }
}
