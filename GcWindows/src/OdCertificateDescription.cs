/*
 * Opaque 240-byte native layout. Size reserves everything past its single long.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 240)]
[NativeCppClass]
internal struct OdCertificateDescription
{
  private long value;
}
