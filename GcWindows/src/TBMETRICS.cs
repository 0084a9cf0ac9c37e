/*
 * Opaque 32-byte UnsafeValueType struct with 4-byte alignment from its int.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
[UnsafeValueType]
internal struct TBMETRICS
{
  private int value;
}
