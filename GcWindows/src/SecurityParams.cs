/*
 * Opaque 80-byte native struct that managed code cannot inspect.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 80)]
[NativeCppClass]
internal struct SecurityParams
{
  private long value;
}
