/*
 * Declares an opaque eight-byte value type whose Release hands a pointer to it to the native
 * palette-set handle free routine.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeBlock {
    long m_value;

    public static unsafe void Release(NativeBlock * block) {
        Module1.FreePaletteSetHandle((NativeHandleO*)block);
    }
}
