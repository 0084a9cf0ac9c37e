/*
 * Opaque 56-byte struct. StructLayout Size reserves the space past its field.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal struct NativeLayoutRecord
{
  private long value;
}
