// Stand-in for the CAD's native host functions behind the members the shell (008) calls on the bridge:
// palette-set docking, workspace settings sections, the user's profile, the command line's completions,
// corrections, dropped files and closing, command images, the array being created, the colour table,
// the frame's client areas, and distances and angles in the drawing's units. The names are this
// stand-in's. The host (the stand-in program) has no windows, workspace file, profile, command table or
// colour table, so those functions answer "none" and report what they were asked to do; it writes and
// reads distances as decimals and angles as decimal degrees, with the invariant culture.
using System;
using System.Globalization;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Windows.Data;

internal partial class Module1
{
    internal static unsafe void EnablePaletteSetTransparency(GcMgPaletteSet* paletteSet, bool enable) { }
    internal static unsafe void RecalculateDockSiteLayout(GcMgPaletteSet* paletteSet) { }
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

    internal static string LoadProfileData(string nodePath, string workspaceName, bool currentProfile) => null;

    internal static System.Windows.Rect GetDockClientRect() => System.Windows.Rect.Empty;
    internal static System.Windows.Rect GetMTopClientRect() => System.Windows.Rect.Empty;
    internal static bool IsDroppableExtension(string extension) => false;
    internal static void DropOpenFile(string filePath) => Trace("DropOpenFile(" + filePath + ")");
    internal static void CloseCommandLine() => Trace("CloseCommandLine()");

    internal static string FormatDistance(double value) => value.ToString("0.####", CultureInfo.InvariantCulture);
    internal static string FormatAngle(double radians) => (radians * 180.0 / Math.PI).ToString("0.####", CultureInfo.InvariantCulture);

    internal static bool ParseDistance(string text, ref double value)
    {
        if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double read))
            return false;
        value = read;
        return true;
    }

    internal static bool ParseAngle(string text, ref double radians)
    {
        if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double degrees))
            return false;
        radians = degrees * Math.PI / 180.0;
        return true;
    }
}
