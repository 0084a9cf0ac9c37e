/*
 * Opaque 40-byte native layout with no managed members.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct TBREPLACEBITMAP
{
  private long value;
}
