/*
 * Opaque 24-byte native struct holding one private long.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct ThreadsCounter
{
  private long value;
}
