/*
 * Eight-byte native-layout struct holding one 64-bit value; Dispatch passes a pointer to it to
 * Module1.FreeBubbleWindowHandle.
 */
using Solvania.Renvevel.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeHandleJ
{
    private long m_handle;

    [SpecialName]
    public unsafe static void Dispatch(NativeHandleJ* handle)
    {
        Module1.FreeBubbleWindowHandle(handle);
    }
}
