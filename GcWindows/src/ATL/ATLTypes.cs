// Placeholders for native ATL types this module uses: opaque storage, as the other native placeholders of this module.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
    /// <summary>
    /// Sequential layout with an explicit Size of 8 makes the struct exactly as large as its one
    /// long field. Managed code can therefore hold, copy and pass it by value at that size without
    /// ever reading its contents.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ArcResource
    {
        /// <summary>
        /// Nothing in this file reads or writes this field; it only reserves the bytes, and being
        /// private it keeps other code from touching them.
        /// </summary>
        private long value;
    }

    /// <summary>
    /// NativeCppClass, from System.Runtime.CompilerServices, marks the struct as standing for a
    /// native C++ class; the layout is the same 8 bytes as ArcResource.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AtlRawHandle
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct CAtlReleaseManagedClassFactories
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct CAtlStringMgr
    {
        private long value;
    }

    /// <summary>
    /// Like its neighbours, this struct has no members beyond its storage, so it can only be passed
    /// along, never inspected, from managed code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct CComBSTR
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct CComCriticalSection
    {
        private long value;
    }

    /// <summary>
    /// Here Size is 24 while the only field is an 8-byte long. StructLayout's Size sets the minimum
    /// size, so the struct takes 24 bytes: the long sits at offset 0, followed by 16 bytes that no
    /// field names.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    public struct CComVariant
    {
        /// <summary>
        /// Marshal.SizeOf reports 24 bytes for this struct, and copying it by value copies all 24,
        /// including the bytes after this field.
        /// </summary>
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct CFileTimeSpan
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct CHandle
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct CNilStringData
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct IAtlStringMgr
    {
        private long value;
    }

    /// <summary>
    /// PerfCategory01 through PerfCategory23 share the same 8-byte layout and differ only in name.
    /// Each is still a distinct type, so one cannot be passed where another is expected even though
    /// their bytes look alike.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory01
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory02
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory03
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory04
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory05
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory06
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory07
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory08
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory09
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory10
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory11
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory12
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory13
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory14
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory15
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory16
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory17
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory18
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory19
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory20
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory21
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory22
    {
        private long value;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct PerfCategory23
    {
        private long value;
    }

    /// <summary>
    /// This struct is 8 bytes, not the 24 of CComVariant, so the two do not share a layout and
    /// cannot stand in for each other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ComVariantSource
    {
        private long value;
    }
}
