// Stand-in for the CAD's native host functions behind the members the shell (008) calls on the bridge:
// palette-set docking, workspace settings sections, the command line's completions and corrections,
// command images, the array being created and the colour table. The names are this stand-in's. The
// host (the stand-in program) has no windows, workspace file, command table or colour table, so the
// functions answer "none" and report what they were asked to do.
using System;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Windows.Data;

internal partial class Module1
{
    internal static unsafe CGdUiPaletteSetDockSite* CreatePaletteSetDockSite(GcMgPaletteSet* paletteSet, int width, int height, int dockStyle) => null;
    internal static unsafe System.Windows.Rect PaletteSetDockSiteCanDock(CGdUiPaletteSetDockSite* dockSite, System.Windows.Point screenPoint) => new System.Windows.Rect();

    internal static unsafe IUnknown* CreateConfigurationSubsection(IUnknown* section, string name) => null;
    internal static unsafe IUnknown* OpenConfigurationSubsection(IUnknown* section, string name) => null;
    internal static unsafe void WriteConfigurationProperty(IUnknown* section, string name, object value) { }

    internal static unsafe GcApAutoCompleteList* CreateAutoCompleteList(string input, CommandCompletionType completionType) => null;
    internal static unsafe GcApAutoCorrectList* CreateAutoCorrectList(string input, AutoCorrectType correctType) => null;
    internal static unsafe string GetCommandLineItemText(GcApCommandLineItem* item, CommandLineItem.CommandLineItemText which) => "";
    internal static System.Windows.Media.ImageSource GetCommandImage(string key) => null;
    internal static void AutoCorrectIsInputCommand(bool isCommand) => Trace("AutoCorrectIsInputCommand(" + isCommand + ")");
    internal static void AutoCorrectUpdateErrInputCount(string input, string globalName, string localName) =>
        Trace("AutoCorrectUpdateErrInputCount(" + input + ", " + globalName + ", " + localName + ")");

    internal static unsafe GcDiDynamicObject* GetArrayCreationContext() => null;

    /// <summary>The colour index's RGB (red in the low byte); the stand-in host has no colour table, so every index shows white.</summary>
    internal static int gcedGetRGB(int colorIndex) => 0xFFFFFF;
}
