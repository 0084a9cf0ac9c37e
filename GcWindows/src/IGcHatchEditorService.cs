/*
 * An opaque 8-byte native struct holding a nested public 20-byte PatternImageInfo. That nested
 * struct's int field gives it 4-byte alignment.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IGcHatchEditorService
{
  private long value;

  [StructLayout(LayoutKind.Sequential, Size = 20)]
  [NativeCppClass]
  [CLSCompliant(false)]
  public struct PatternImageInfo
  {
    private int value;
  }
}
