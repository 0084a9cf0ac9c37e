/*
 * Opaque 480-byte UnsafeValueType layout whose single long covers eight bytes.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 480)]
[NativeCppClass]
[UnsafeValueType]
internal struct _AFX_THREAD_STATE
{
  private long value;
}
