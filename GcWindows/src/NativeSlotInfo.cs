/*
 * Opaque 56-byte native layout that managed code cannot inspect.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal struct NativeSlotInfo
{
  private long value;
}
