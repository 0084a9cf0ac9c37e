/*
 * Declares eight field-less value types for native C++ classes, each 16 bytes by its StructLayout
 * Size. Managed code can point at them and size buffers for them without touching their contents,
 * and none of them has members or shared state.
 */
namespace Solvania.Renvevel.Windows.Data
{
    using SM = System.Runtime.InteropServices;
    using SMCA = System.Runtime.CompilerServices;

    /// <summary>
    /// With 16 bytes per value, advancing a GcDataItem* by 2 moves 32 bytes.
    /// </summary>
    [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
    [SMCA.NativeCppClass]
    internal struct GcDataItem
    {
    }

    [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
    [SMCA.NativeCppClass]
    internal struct GcMgCollectionReactor
    {
    }

    [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
    [SMCA.NativeCppClass]
    internal struct GcMgDataItem
    {
    }

    [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
    [SMCA.NativeCppClass]
    internal struct GcMgDataItemContextReactor
    {
    }

    [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
    [SMCA.NativeCppClass]
    internal struct GcMgEffectivePropertyReactor
    {
    }

    [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
    [SMCA.NativeCppClass]
    internal struct GcMgEnumItemCollectionReactor
    {
    }

    [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
    [SMCA.NativeCppClass]
    internal struct GcMgNewDataItemReactor
    {
    }

    [SM.StructLayout(SM.LayoutKind.Sequential, Size = 16)]
    [SMCA.NativeCppClass]
    internal struct GcMgSysVarReactor
    {
    }
}
