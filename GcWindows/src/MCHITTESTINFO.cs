/*
 * Opaque 60-byte UnsafeValueType struct. Its int field gives it 4-byte alignment.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 60)]
[NativeCppClass]
[UnsafeValueType]
internal struct MCHITTESTINFO
{
  private int value;
}
