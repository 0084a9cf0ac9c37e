/*
 * Opaque 16-byte struct. Its int field gives 4-byte alignment, and it is flagged UnsafeValueType.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct LVINSERTMARK
{
  private int value;
}
