/*
 * Opaque 112-byte native layout marked UnsafeValueType. Its one long field covers only the first
 * eight bytes.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 112)]
[NativeCppClass]
[UnsafeValueType]
internal struct KNOWNFOLDER_DEFINITION
{
  private long value;
}
