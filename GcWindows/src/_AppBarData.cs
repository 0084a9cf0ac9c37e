/*
 * Opaque 48-byte UnsafeValueType struct with no managed accessors.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
[UnsafeValueType]
internal struct _AppBarData
{
  private long value;
}
