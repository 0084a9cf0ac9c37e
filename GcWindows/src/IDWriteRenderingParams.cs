/*
 * An 8-byte opaque struct. Size sets its footprint, and the field sets its alignment.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IDWriteRenderingParams
{
  private long value;
}
