/*
 * Opaque 16-byte layout. Size reserves the bytes past its field.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct OdGiSelectionGeomState
{
  private long value;
}
