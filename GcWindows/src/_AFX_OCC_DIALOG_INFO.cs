/*
 * An opaque 32-byte native struct holding a nested public 8-byte ItemInfo. ItemInfo's int field
 * gives it 4-byte alignment.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct _AFX_OCC_DIALOG_INFO
{
  private long value;

  [StructLayout(LayoutKind.Sequential, Size = 8)]
  [NativeCppClass]
  [CLSCompliant(false)]
  public struct ItemInfo
  {
    private int value;
  }
}
