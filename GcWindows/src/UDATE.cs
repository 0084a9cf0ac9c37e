/*
 * Opaque 18-byte UnsafeValueType struct. Its short field gives 2-byte alignment.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 18)]
[NativeCppClass]
[UnsafeValueType]
internal struct UDATE
{
  private short value;
}
