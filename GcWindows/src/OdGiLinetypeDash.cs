/*
 * Opaque 104-byte UnsafeValueType struct holding a nested 16-byte layout whose field is a double.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 104)]
[NativeCppClass]
[UnsafeValueType]
internal struct OdGiLinetypeDash
{
  private long value;

  [StructLayout(LayoutKind.Sequential, Size = 16)]
  [NativeCppClass]
  [UnsafeValueType]
  [CLSCompliant(false)]
  public struct offset
  {
    private double value;
  }
}
