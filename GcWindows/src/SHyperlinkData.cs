/*
 * Opaque 208-byte native layout. Its single long covers only eight bytes.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 208)]
[NativeCppClass]
internal struct SHyperlinkData
{
  private long value;
}
