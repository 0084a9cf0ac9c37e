/*
 * Two opaque native layouts: a 40-byte struct, and a 96-byte one holding nested placeholders. None
 * expose members.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
internal struct OdGiDgLinetype
{
  private long value;
}

/// <summary>
/// 96-byte UnsafeValueType struct nesting public 40-byte DashInfo and 56-byte ShapeInfo layouts,
/// both marked not CLS compliant.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 96)]
[NativeCppClass]
[UnsafeValueType]
internal struct OdGiDgLinetypeDash
{
  private long value;

  [StructLayout(LayoutKind.Sequential, Size = 40)]
  [NativeCppClass]
  [CLSCompliant(false)]
  public struct DashInfo
  {
    private long value;
  }

  [StructLayout(LayoutKind.Sequential, Size = 56)]
  [NativeCppClass]
  [UnsafeValueType]
  [CLSCompliant(false)]
  public struct ShapeInfo
  {
    private long value;
  }
}
