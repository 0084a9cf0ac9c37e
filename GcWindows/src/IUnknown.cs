/*
 * Public opaque 8-byte placeholder, so code outside this assembly can pass it too.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct IUnknown
{
  private long value;
}
