/*
 * Opaque 32-byte native layout. Size reserves the bytes beyond its single long.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct Lockers
{
  private long value;
}
