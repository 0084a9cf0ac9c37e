// Placeholders for the native enums, namespaces and nested types this module uses: opaque storage and
// plain enums, as the other native placeholders of this module.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Dalvivo
{
    /// <summary>
    /// Members carry explicit values with a gap: eOk is 0 and eNullObjectPointer is 5. A cast from
    /// any int from 1 to 4 gives an ErrorStatus that matches no name, so a switch over these two
    /// names sends it to its default branch.
    /// </summary>
    public enum ErrorStatus
    {
        eOk = 0,
        eNullObjectPointer = 5,
    }
}

namespace GcDb
{
    /// <summary>
    /// Values run 0, 1 and 2 in declaration order. C# does not range-check enum casts, so
    /// (OpenMode)3 is a legal value that matches none of these names.
    /// </summary>
    public enum OpenMode
    {
        kForRead = 0,
        kForWrite = 1,
        kForNotify = 2,
    }

    /// <summary>
    /// Only 0, 1 and 6 are named. Values 2 to 5 cast into this type still exist, but Enum.IsDefined
    /// returns false for them.
    /// </summary>
    public enum reservedStringEnumType
    {
        RESERVED_BYLAYER_enum = 0,
        RESERVED_BYBLOCK_enum = 1,
        RESERVED_DEFAULT_enum = 6,
    }
}

namespace GcRx
{
    /// <summary>
    /// Only 0 and 3 are named, so comparing a result with kRetOK is the one test here that covers
    /// every other value.
    /// </summary>
    public enum AppRetCode
    {
        kRetOK = 0,
        kRetError = 3,
    }

    public enum AppMsgCode
    {
        kNullMsg = 0,
        kInitAppMsg = 1,
        kUnloadAppMsg = 2,
    }
}

namespace Gdiplus
{
    /// <summary>
    /// Size = 8 with one private long makes the struct exactly eight bytes, and no member is
    /// visible outside it. Managed code can copy the value or point at it but cannot read its
    /// contents, and NativeCppClass marks it as a native C++ type. The other eight-byte structs in
    /// this file have the same shape.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct Bitmap
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct GraphicsPath
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct GpPath
    {
        private long value;
    }
}

namespace Gtil
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct Image
    {
        private long value;
    }
}

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct CImage
    {
        private long value;

        /// <summary>
        /// This struct is nested, so its full name is ATL.CImage.CInitGDIPlus. Its eight bytes are
        /// separate from the enclosing struct's layout, not part of it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        [NativeCppClass]
        public struct CInitGDIPlus
        {
            private long value;
        }
    }

    namespace ATLImplementationDetails
    {
        /// <summary>
        /// Size = 1 with no fields gives the struct one byte, the least a struct occupies. The
        /// other empty structs below have the same shape.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 1)]
        [NativeCppClass]
        public struct CAtlStringMgrStaticInitializer
        {
        }

        [StructLayout(LayoutKind.Sequential, Size = 1)]
        [NativeCppClass]
        public struct CImageStaticInitializer
        {
        }
    }
}

/// <summary>
/// This name is declared at global scope and again in each namespace below. Inside one of those
/// namespaces an unqualified __clr_placement_new_t binds to that namespace's own type; anywhere
/// else, code must qualify the name to reach a particular one.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
public struct __clr_placement_new_t
{
}

namespace ee
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct __clr_placement_new_t
    {
    }
}

namespace oa
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct __clr_placement_new_t
    {
    }
}

namespace dk
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct __clr_placement_new_t
    {
    }
}

namespace cr
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct __clr_placement_new_t
    {
    }
}

namespace TranslationUnitA
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct __clr_placement_new_t
    {
    }
}

namespace TranslationUnitB
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct __clr_placement_new_t
    {
    }
}

namespace TranslationUnitC
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct __clr_placement_new_t
    {
    }
}

namespace TranslationUnitD
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct __clr_placement_new_t
    {
    }
}

namespace TranslationUnitE
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct __clr_placement_new_t
    {
    }
}

namespace CrtPlacementA
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct __clr_placement_new_t
    {
    }
}

namespace CrtPlacementB
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct __clr_placement_new_t
    {
    }
}

namespace CrtPlacementC
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    public struct __clr_placement_new_t
    {
    }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct AcCalCompoundUnit
{
    private long value;

    /// <summary>
    /// An enum with no members still has int as its underlying type and 0 as its default, so every
    /// value of it comes from a cast.
    /// </summary>
    public enum DistanceBaseUnitType
    {
    }
}

namespace Solvania.Renvevel.ApplicationServices
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct CExtTabChildDialog
    {
        private long value;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct GetPropMethod
{
    private long value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct SetPropMethod
{
    private long value;
}

namespace BlockLibraryMgd
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct GcBlockLibrary
    {
        private long value;
    }
}
