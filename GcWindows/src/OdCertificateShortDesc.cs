/*
 * Opaque 144-byte native struct with no managed accessors.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 144)]
[NativeCppClass]
internal struct OdCertificateShortDesc
{
  private long value;
}
