// Stand-in for the CAD's native host functions behind the members the shell (008) calls on the bridge:
// palette-set docking, workspace settings sections, the user's profile, the command line's completions,
// corrections, dropped files and closing, command images, the array being created, the colour table,
// the frame's client areas, and distances and angles in the drawing's units. The names are this
// stand-in's. The host (the stand-in program) has no windows, workspace file, profile or colour table,
// so those functions answer "none" and report what they were asked to do; it completes command-line
// input from its command table (the commands it registered) and the core stand-in's system variables,
// and corrects none; it writes and reads distances as decimals and angles as decimal degrees, with the
// invariant culture.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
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

    // The host's command table: the global names of the commands it registered (the [CommandMethod]s of
    // the assemblies it loaded); a command's local name is its global name.
    static readonly SortedSet<string> s_commandNames = new SortedSet<string>(StringComparer.OrdinalIgnoreCase);

    internal static void RegisterCommand(string globalName) => s_commandNames.Add(globalName);

    /// <summary>
    /// The commands (Command), or the system variables and the commands (eSysvarFirst), whose names
    /// hold the input: those starting with it before those holding it further on, system variables
    /// before commands within each; keywords and files are not completed. The
    /// list is a native block holding a handle on its items; an item is a handle on its texts: value,
    /// global and local name, and the underlying command (SETVAR for a system variable, none for a command).
    /// </summary>
    internal static unsafe GcApAutoCompleteList* CreateAutoCompleteList(string input, CommandCompletionType completionType)
    {
        var names = new List<string[]>();
        if ((completionType & CommandCompletionType.eSysvarFirst) != 0)
            names.AddRange(Solvania.Renvevel.ApplicationServices.Core.Application.SystemVariableNames
                .OrderBy(n => n, StringComparer.OrdinalIgnoreCase).Select(n => new[] { n, n, n, "SETVAR" }));
        if ((completionType & (CommandCompletionType.Command | CommandCompletionType.eSysvarFirst)) != 0)
            names.AddRange(s_commandNames.Select(n => new[] { n, n, n, "" }));
        List<IntPtr> items = names.Where(texts => texts[0].IndexOf(input, StringComparison.OrdinalIgnoreCase) >= 0)
            .OrderBy(texts => !texts[0].StartsWith(input, StringComparison.OrdinalIgnoreCase))
            .Select(texts => GCHandle.ToIntPtr(GCHandle.Alloc(texts))).ToList();
        var list = (IntPtr*)@new(8);
        *list = GCHandle.ToIntPtr(GCHandle.Alloc(items));
        return (GcApAutoCompleteList*)list;
    }

    static unsafe List<IntPtr> CompletionItems(GcApAutoCompleteList* list) => (List<IntPtr>)GCHandle.FromIntPtr(*(IntPtr*)list).Target;

    static unsafe void FreeCompletionList(GcApAutoCompleteList* list)
    {
        CompletionItems(list).ForEach(item => GCHandle.FromIntPtr(item).Free());
        GCHandle.FromIntPtr(*(IntPtr*)list).Free();
    }

    internal static unsafe GcApAutoCorrectList* CreateAutoCorrectList(string input, AutoCorrectType correctType) => null;
    internal static unsafe string GetCommandLineItemText(GcApCommandLineItem* item, CommandLineItem.CommandLineItemText which) =>
        ((string[])GCHandle.FromIntPtr(new IntPtr(item)).Target)[(int)which];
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
