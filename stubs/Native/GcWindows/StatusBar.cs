// Stand-in for the CAD's native status bar: the application's one status bar (every status bar
// pointer stands for it), holding the panes and
// tray items the host adds (each with its key, text, tooltip and icon), and the getters the bridge
// reads them with. An item is a handle on what it holds; its key is a native string, which also
// stands in for the key's variant and a state's string. AddStatusBarItem and GetApplicationStatusBar
// are this stand-in's names, for the host's own work; the other names are the ones the code calls.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    sealed class StatusBarItemData
    {
        public IntPtr Key;
        public string Text;
        public string ToolTip;
        public IntPtr Icon;
        public bool IsTrayItem;
    }

    static readonly IntPtr s_statusBar = Marshal.AllocHGlobal(8);
    static readonly List<IntPtr> s_panes = new List<IntPtr>();
    static readonly List<IntPtr> s_trayItems = new List<IntPtr>();
    static readonly IntPtr s_emptyString = Marshal.StringToHGlobalUni("");

    internal static unsafe GcApStatusBar* GetApplicationStatusBar() => (GcApStatusBar*)s_statusBar.ToPointer();

    /// <summary>Adds a pane or a tray item to the host's status bar; the native item, which the host then tells the bridge of.</summary>
    internal static IntPtr AddStatusBarItem(string key, string text, string toolTip, IntPtr icon, bool trayItem)
    {
        var data = new StatusBarItemData { Key = Marshal.StringToHGlobalUni(key), Text = text, ToolTip = toolTip, Icon = icon, IsTrayItem = trayItem };
        IntPtr item = GCHandle.ToIntPtr(GCHandle.Alloc(data));
        (trayItem ? s_trayItems : s_panes).Add(item);
        Trace("status bar " + (trayItem ? "tray item" : "pane") + " " + key + " added");
        return item;
    }

    static unsafe StatusBarItemData GetStatusBarItemData(GcStatusBarItem* item) =>
        (StatusBarItemData)GCHandle.FromIntPtr(new IntPtr(item)).Target;

    internal static unsafe bool IsTrayItem(GcStatusBarItem* item) => GetStatusBarItemData(item).IsTrayItem;
    internal static unsafe ATL.ComVariantSource* GetStatusBarItemKey(GcStatusBarItem* item) => (ATL.ComVariantSource*)GetStatusBarItemData(item).Key.ToPointer();
    internal static unsafe string GetStatusBarItemText(GcStatusBarItem* item) => GetStatusBarItemData(item).Text;
    internal static unsafe string GetStatusBarItemToolTip(GcStatusBarItem* item) => GetStatusBarItemData(item).ToolTip;
    internal static unsafe HICON__* GetStatusBarItemIcon(GcStatusBarItem* item) => (HICON__*)GetStatusBarItemData(item).Icon.ToPointer();

    // The host's items neither change after they are added nor have an active state.
    internal static unsafe bool StatusBarItemNeedsSync(GcStatusBarItem* item) => false;
    internal static unsafe ATL.ComVariantSource* GetStatusBarItemActiveStateKey(GcStatusBarItem* item) => null;

    internal static unsafe char* GetSourceString(ATL.ComVariantSource* source) => source == null ? (char*)s_emptyString.ToPointer() : (char*)source;
    internal static unsafe char* GetGcStringBuffer(GcString* text) => text == null ? (char*)s_emptyString.ToPointer() : (char*)text;

    /// <summary>The item's place among the panes, or among the tray items.</summary>
    internal static unsafe int GetStatusBarItemPosition(GcStatusBarItem* item) =>
        (IsTrayItem(item) ? s_trayItems : s_panes).IndexOf(new IntPtr(item));

    internal static unsafe int GetStatusBarPaneCount(GcApStatusBar* statusBar) => s_panes.Count;
    internal static unsafe GcPane* GetStatusBarPane(GcApStatusBar* statusBar, int index) => (GcPane*)s_panes[index].ToPointer();
    internal static unsafe int GetStatusBarTrayItemCount(GcApStatusBar* statusBar) => s_trayItems.Count;
    internal static unsafe GcTrayItem* GetStatusBarTrayItem(GcApStatusBar* statusBar, int index) => (GcTrayItem*)s_trayItems[index].ToPointer();
}
