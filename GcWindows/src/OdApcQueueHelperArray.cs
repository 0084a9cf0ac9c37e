/*
 * Opaque 24-byte native layout. Its one long covers only eight bytes.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct OdApcQueueHelperArray
{
  private long value;
}
