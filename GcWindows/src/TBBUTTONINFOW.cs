/*
 * Opaque 48-byte struct. Size reserves the bytes past its field.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct TBBUTTONINFOW
{
  private long value;
}
