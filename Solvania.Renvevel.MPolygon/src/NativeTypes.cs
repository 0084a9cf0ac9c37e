/*
 * The native multi-polygon classes the wrappers point at. Managed code only passes their pointers
 * on to Module1, so each is an opaque block of its native size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcDbMPolygon
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcDbMPolygonNode
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcDbMPolygonCrossing
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
internal struct GcDbMPolygonCrossingArray
{
    private long value;
}
