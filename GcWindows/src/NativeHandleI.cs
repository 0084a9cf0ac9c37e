/*
 * Eight-byte native-layout struct holding one 64-bit value; Dispatch passes a pointer to it to
 * Module1.FreeTrayItemHandle.
 */
using Solvania.Renvevel.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeHandleI
{
    private long m_handle;

    [SpecialName]
    public unsafe static void Dispatch(NativeHandleI* handle)
    {
        Module1.FreeTrayItemHandle(handle);
    }
}
