/*
 * Mirrors a 32-byte native structure as opaque storage; Destroy releases it by passing its address
 * to NativeMethods.ReleaseAtlHandle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;
using ATL;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct CMFCRestoredTabInfo
{
    private long mData;

    [SpecialName]
    public static unsafe void Destroy(CMFCRestoredTabInfo* info)
    {
        NativeMethods.ReleaseAtlHandle((AtlRawHandle*) info);
    }
}
