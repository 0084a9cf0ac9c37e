// Stand-in for the C runtime, STL, ATL and MFC helpers that GcWindows' Module1 calls and no file
// declares: memory blocks come from the process heap, copies are real, the error paths throw.
// The names are the ones Module1 calls.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    static readonly IntPtr s_errno = Marshal.AllocHGlobal(sizeof(int));

    internal static unsafe void* @new(ulong size)
    {
        return Marshal.AllocHGlobal((IntPtr)(long)Math.Max(size, 1UL)).ToPointer();
    }

    internal static unsafe void delete(void* p)
    {
        if (p != null)
        {
            s_effectivePropertyReactors.Remove(new IntPtr(p)); // a deleted reactor reports no more
            Marshal.FreeHGlobal(new IntPtr(p));
        }
    }

    internal static unsafe void delete(void* p, ulong size)
    {
        delete(p);
    }

    /// <summary>
    /// One int serves the whole process here, unlike the C runtime's errno, which each thread has
    /// its own copy of.
    /// </summary>
    internal static unsafe int* _errno()
    {
        return (int*)s_errno.ToPointer();
    }

    /// <summary>
    /// This stub does nothing and returns. The C runtime's version calls the invalid-parameter
    /// handler, which by default ends the process.
    /// </summary>
    internal static void _invalid_parameter_noinfo()
    {
    }

    internal static unsafe void memmove(void* destination, void* source, ulong size)
    {
        Buffer.MemoryCopy(source, destination, size, size);
    }

    /// <summary>Checked copies of the STL and ATL helpers: the destination must hold the source.</summary>
    static unsafe void CopyChecked(void* destination, ulong destinationSize, void* source, ulong size)
    {
        if (size > destinationSize)
            throw new ArgumentException("the destination buffer is too small");
        Buffer.MemoryCopy(source, destination, destinationSize, size);
    }

    internal static unsafe void CopyMemoryBlock(void* destination, ulong destinationSize, void* source, ulong size) => CopyChecked(destination, destinationSize, source, size);
    internal static unsafe void CheckedMemoryCopyBlock(void* destination, ulong destinationSize, void* source, ulong size) => CopyChecked(destination, destinationSize, source, size);
    internal static unsafe void SafeMemoryCopyBlock(void* destination, ulong destinationSize, void* source, ulong size) => CopyChecked(destination, destinationSize, source, size);
    internal static unsafe void gyw(void* destination, ulong destinationSize, void* source, ulong size) => CopyChecked(destination, destinationSize, source, size);
    internal static unsafe void hjq(void* destination, ulong destinationSize, void* source, ulong size) => CopyChecked(destination, destinationSize, source, size);

    internal static unsafe void* AllocateLargeBlock(ulong size) => @new(size);
    internal static unsafe void* AllocateAlignedBlock(ulong size) => @new(size);
    internal static unsafe void* gmv(ulong size) => @new(size);

    internal static void ThrowLengthError() => throw new InvalidOperationException("vector too long");
    internal static void ThrowBadArrayLength() => throw new OutOfMemoryException("bad array length");
    internal static void ThrowBadArrayNewLength() => throw new OutOfMemoryException("bad array new length");
    internal static void gmu() => throw new OutOfMemoryException("bad array new length");

    internal static void _com_issue_error(int hr) => throw new COMException("COM error", hr);
    internal static void AfxThrowOleException(int hr) => throw new COMException("OLE error", hr);
    internal static void AfxThrowMemoryException() => throw new OutOfMemoryException();
    internal static void AfxThrowInvalidArgException() => throw new ArgumentException();
}
