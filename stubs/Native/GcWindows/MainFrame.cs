// Stand-in for the CAD's native main frame as 006's RibbonInterface and InternalUtils reach it: menus,
// dialogs, themes, settings paths, the document windows and the command-line windows. The stand-in
// host shows nothing: it reports each request on its console and answers as a frame with no dialog
// answered, no editing session, no other settings and no windows would. The quick access toolbar's
// commands are kept for each parent window, as the frame keeps them in the user's settings. The main
// customization file is the host's setting: the first .cuix file named on its command line.
using System;
using System.Collections.Generic;
using System.Linq;
using Solvania.Renvevel.Windows.Data;

internal partial class Module1
{
    static readonly Dictionary<IntPtr, List<int>> s_quickAccessToolBarItems = new Dictionary<IntPtr, List<int>>();

    internal static void EnableMTextEditorFocus(bool enable, bool immediatelyFocus) => Trace("EnableMTextEditorFocus(" + enable + ")");
    internal static string GetDalvivoStrRes(DalvivoRibbonMessage message) => message.ToString();
    internal static string GetGWSPathConfig() => string.Empty;
    internal static string GetMainMenuGroupPathConfig() =>
        Environment.GetCommandLineArgs().Skip(1).FirstOrDefault(a => a.EndsWith(".cuix", StringComparison.OrdinalIgnoreCase)) ?? string.Empty;
    internal static Solvania.Renvevel.Colors.Color GetLayerColorByColorDialog(Solvania.Renvevel.Colors.Color color) => color;
    internal static bool GetOverrideWorkspaceFromHCU(int workspace) => false;
    internal static bool GetOverrideWorkspaceFromHLM(ref int workspace) => false;
    internal static IntPtr GetRibbonBarWindowHwnd() => IntPtr.Zero;
    internal static void HideSysMenu() => Trace("HideSysMenu()");
    internal static bool IsDisableAccel() => false;
    internal static bool IsDisableCommand() => false;
    internal static bool IsDisableMenu() => false;
    internal static void OpenDocumentFile(string fileName) => Trace("OpenDocumentFile(" + fileName + ")");
    internal static string ReadCustFile(string custFile) => custFile;

    internal static List<int> ReadQuickAccessToolBarItems(IntPtr parentHwnd) =>
        s_quickAccessToolBarItems.TryGetValue(parentHwnd, out List<int> items) ? new List<int>(items) : new List<int>();

    internal static bool WriteQuickAccessToolBarItems(IntPtr parentHwnd, List<int> commands)
    {
        s_quickAccessToolBarItems[parentHwnd] = new List<int>(commands);
        return true;
    }

    internal static void RibbonSystemMenuClick(int id) => Trace("RibbonSystemMenuClick(" + id + ")");
    internal static void SetDalvivoTheme(int theme) => Trace("SetDalvivoTheme(" + theme + ")");
    internal static void SetDalvivoThemeIndex(int theme) => Trace("SetDalvivoThemeIndex(" + theme + ")");
    internal static void ShowCmdBar(bool show) => Trace("ShowCmdBar(" + show + ")");
    internal static bool ShowCurrentLayerOnOrOffDialog() => false;
    internal static void ShowDalvivoMessagebox(string title, DalvivoRibbonMessage message, ulong style) => Trace("ShowDalvivoMessagebox(" + message + ")");
    internal static void ShowMenuBar() => Trace("ShowMenuBar()");
    internal static void ShowScrollBar() => Trace("ShowScrollBar()");
    internal static void ShowSetCurrentLayerIsFrozenDialog() => Trace("ShowSetCurrentLayerIsFrozenDialog()");
    internal static void TrackLayerFilterWnd(int x, int y) => Trace("TrackLayerFilterWnd(" + x + ", " + y + ")");
    internal static void UpdateCppCuiData(string data) => Trace("UpdateCppCuiData(" + data + ")");
    internal static bool IsArrayEditing() => false;
    internal static bool IsDockAboveStatusBar() => false;
    internal static bool IsObjectInArrayEditItem(IntPtr id) => false;
    internal static bool IsObjectInRefEditWorkset(IntPtr id) => false;
    internal static bool IsRefEditing() => false;
    internal static bool IsViewScrollbarVisible() => false;

    internal static void gcedCancelCommand(bool echo) => Trace("gcedCancelCommand()");
    internal static IntPtr DrawThumbnailColor(Solvania.Renvevel.Colors.Color color, int width, int height) => IntPtr.Zero;
    internal static string GetAccTextByMacroID(string macroId) => string.Empty;
    internal static bool GetCmdBarFontInfo(ref string fontName, ref double fontSize, ref bool italic, ref bool bold) => false;
    internal static IntPtr GetCurDocWindowHandle() => IntPtr.Zero;
    internal static System.Windows.Rect GetPreviewViewRect() => System.Windows.Rect.Empty;
    internal static bool IsCNEdition() => false;
    internal static bool IsConstraintsLoaded() => false;
    internal static bool IsCurDocWindowFloating() => false;
    internal static bool RouteCmdMsgToDwgView(bool beforeCommandLine, IntPtr hwnd, int message, IntPtr wParam, IntPtr lParam) => false;
    internal static void RegisterCmdLineFloatingPanel(IntPtr hwnd, bool register) { }
    internal static void UpdateFloatingCmdZOrder(IntPtr hwnd) { }
    internal static void SwitchInputMode(bool on) => Trace("SwitchInputMode(" + on + ")");
    internal static void UpdateSuggestListPopupOpenStatus(bool open) { }
    internal static void UpdateCmdLineHistory() { }

    internal static short GetTableCellStateIndex() => 0;
    internal static bool IsTableCellDataLinkEnabled() => false;
    internal static void SetTableCellStyle(string cellStyle) => Trace("SetTableCellStyle(" + cellStyle + ")");
    internal static void ExecutePrintPreviewCommand(int id) => Trace("ExecutePrintPreviewCommand(" + id + ")");
}
