// The native B-rep classes the wrappers point at. Managed code only passes their pointers on to
// Module1, so each is an opaque block; the bound block is six doubles (minimum x, y, z, then maximum).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GcBr
{
    // The native status codes; BoundaryRepresentation.ErrorStatus has the same values.
    internal enum ErrorStatus
    {
        /// <summary>
        /// A cast between this enum and BoundaryRepresentation.ErrorStatus keeps the number, so eOk
        /// maps to Ok only while both stay 0.
        /// </summary>
        eOk = 0,
        /// <summary>
        /// Must stay equal to InvalidInput, which is 1, for such a cast to keep its meaning.
        /// </summary>
        eInvalidInput = 1,
        eUninitializedObject = 2,
    }
}

/// <summary>
/// Declared in the global namespace, outside GcBr, so wrapper code names these types with no
/// prefix, as in GcBrShell*.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrEntity
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrBrep
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrComplex
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrShell
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrFace
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrLoop
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrEdge
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrVertex
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrHit
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrMeshEntity
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrMeshControl
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrMesh2dControl
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrMesh2dFilter
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrMesh2d
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrElement2d
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrNode
{
    private long value;
}

/// <summary>
/// TraverserEnumerator.DeleteUnmanagedObject passes 8 as the size when deleting this type, which
/// matches the Size here.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GcBrTraverser
{
    private long value;
}

/// <summary>
/// Six doubles at eight bytes each give the Size of 48.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
internal struct GcGeBoundBlock3d
{
    /// <summary>
    /// The long names only bytes 0 to 7; the other 40 bytes are padding from Size, and no field
    /// names them.
    /// </summary>
    private long value;
}
