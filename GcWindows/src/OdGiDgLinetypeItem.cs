/*
 * Opaque 64-byte native layout with one private long.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct OdGiDgLinetypeItem
{
  private long value;
}
