/*
 * Opaque 12-byte UnsafeValueType struct with 4-byte alignment from its int.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
[UnsafeValueType]
internal struct _ABC
{
  private int value;
}
