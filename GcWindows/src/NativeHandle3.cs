/*
 * Holds one 64-bit native handle in an 8-byte sequential layout; Release passes a pointer to it to
 * Module1.FreeDataItemContextHandle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeHandle3
{
	private long mHandle;

	[SpecialName]
	public static unsafe void Release(NativeHandle3* handle)
	{
		Module1.FreeDataItemContextHandle(handle);
	}
}
