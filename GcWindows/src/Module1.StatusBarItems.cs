using StatusBarService = Solvania.Renvevel.Internal.Windows.StatusBarService;

// The bridge's side of the items on the CAD's native status bar: the shell's item made for a native
// one (a tray item, or a pane with the item's key as its registry key), the native item's text,
// tooltip and icon copied onto it, and the panes and tray items the native status bar adds, which
// go to the shell's status bar.
internal partial class Module1
{
    internal static unsafe Solvania.Renvevel.StatusBar.StatusBarItem CreateStatusBarItem(GcStatusBarItem* pItem)
    {
        if (IsTrayItem(pItem))
            return new Solvania.Renvevel.StatusBar.TrayItem();
        var pane = new Solvania.Renvevel.StatusBar.Pane();
        pane.RegistryKey = new string(GetSourceString(GetStatusBarItemKey(pItem)));
        return pane;
    }

    internal static unsafe void SyncStatusBarItem(GcStatusBarItem* pItem, Solvania.Renvevel.StatusBar.StatusBarItem item)
    {
        item.Text = GetStatusBarItemText(pItem);
        item.ToolTip = GetStatusBarItemToolTip(pItem);
        item.Image = ConvertIconToImageSource(GetStatusBarItemIcon(pItem));
    }

    internal static unsafe void AddStatusBarPane(DaltaNiaStatusBar* a, GcPane* pPane)
    {
        var panes = StatusBarService.Instance.StatusBar.Panes;
        if (GetOrCreateStatusBarItem((GcStatusBarItem*)pPane) is Solvania.Renvevel.StatusBar.Pane pane && !panes.Contains(pane))
            panes.Add(pane);
    }

    internal static unsafe void AddStatusBarTrayItem(DaltaNiaStatusBar* a, GcTrayItem* pTrayItem)
    {
        var trayItems = StatusBarService.Instance.StatusBar.TrayItems;
        if (GetOrCreateStatusBarItem((GcStatusBarItem*)pTrayItem) is Solvania.Renvevel.StatusBar.TrayItem trayItem && !trayItems.Contains(trayItem))
            trayItems.Add(trayItem);
    }
}
