/*
 * Eight-byte native-layout struct holding one 64-bit value; Dispatch passes a pointer to it to
 * Module1.FreeStatusBarItemHandle.
 */
using Solvania.Renvevel.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct NativeHandleH
{
    private long m_handle;

    [SpecialName]
    public unsafe static void Dispatch(NativeHandleH* handle)
    {
        Module1.FreeStatusBarItemHandle(handle);
    }
}
