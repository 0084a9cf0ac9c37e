/*
 * Opaque 16-byte native struct with one private long.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct OdGiModelTransformSaverOpt
{
  private long value;
}
