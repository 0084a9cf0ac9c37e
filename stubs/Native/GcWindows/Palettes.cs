// Stand-in for the CAD's native palette sets: the base palette set and palette classes the bridge's
// palette set and palettes are made from. A set, once initialised, holds the palettes created in it,
// in order, each with its name. The host (the stand-in program) has no windows, so a palette's
// window is none. InitBasePaletteSet, AttachPaletteSetHost, CreateBasePalette, GetPaletteCount and
// GetPalette are the names the code calls; SetPaletteName and GetPaletteWindow are this stand-in's.
using System;
using System.Collections.Generic;

internal partial class Module1
{
    static readonly Dictionary<IntPtr, List<IntPtr>> s_paletteSets = new Dictionary<IntPtr, List<IntPtr>>();

    internal static unsafe void InitBasePaletteSet(CGdUiPaletteSet* paletteSet, IUnknown* unknown)
    {
        s_paletteSets[new IntPtr(paletteSet)] = new List<IntPtr>();
        Trace("palette set created");
    }

    internal static unsafe void AttachPaletteSetHost(Solvania.Renvevel.Windows.GcMgPaletteSet* paletteSet, IUnknown* unknown)
    {
    }

    /// <summary>Creates the palette in its set; nonzero when it was created.</summary>
    internal static unsafe int CreateBasePalette(CGdUiPalette* palette, CGdUiPaletteSet* parent)
    {
        if (!s_paletteSets.TryGetValue(new IntPtr(parent), out List<IntPtr> palettes))
            return 0;
        palettes.Add(new IntPtr(palette));
        return 1;
    }

    internal static unsafe void SetPaletteName(CGdUiPalette* palette, string name) => Trace("palette \"" + name + "\" created");

    internal static unsafe HWND__* GetPaletteWindow(CGdUiPalette* palette) => null;

    internal static unsafe int GetPaletteCount(CGdUiPaletteSet* paletteSet) =>
        s_paletteSets.TryGetValue(new IntPtr(paletteSet), out List<IntPtr> palettes) ? palettes.Count : 0;

    internal static unsafe CGdUiPalette* GetPalette(CGdUiPaletteSet* paletteSet, int index) =>
        (CGdUiPalette*)s_paletteSets[new IntPtr(paletteSet)][index].ToPointer();
}
