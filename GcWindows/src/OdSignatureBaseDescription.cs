/*
 * Opaque 248-byte native struct with no managed accessors.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 248)]
[NativeCppClass]
internal struct OdSignatureBaseDescription
{
  private long value;
}
