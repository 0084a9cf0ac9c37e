/*
 * Opaque 64-byte native layout with one private long.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
internal struct _AFX_D2D_STATE
{
  private long value;
}
