/*
 * An eight-byte struct holding one long; InvokeNative passes a pointer to it to
 * Module1.FreeCommandEditorHandle.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct NativeHandle2
{
	// Fields
	private long handle;

	// Method declarations

	[SpecialName]
	public unsafe static void InvokeNative(NativeHandle2* native)
	{
		Module1.FreeCommandEditorHandle(native);
	}

}
