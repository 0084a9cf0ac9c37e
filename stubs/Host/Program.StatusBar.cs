// Stand-in for the CAD's native status bar as it tells the bridge of its items: the host adds a pane
// and a tray item of its own (key, text, tooltip and icon) to its status bar, makes the callbacks the
// CAD makes into GcWindows' Module1 as it adds them and as it sets the tray item's state, then reads
// its status bar through 007's Windows.StatusBar. Each step prints what it returned, or the error
// where it stops (the shell's items are WPF objects, which this machine lacks).
using System;
using System.Drawing;
using WindowsStatusBar = Solvania.Renvevel.Windows.StatusBar;

namespace Solvania.Renvevel.Host
{
    public static partial class Program
    {
        static void PlayStatusBarItems()
        {
            if (s_module1 == null)
                return;
            IntPtr icon = SystemIcons.Information.Handle;
            var pane = (IntPtr)Invoke(s_module1, "AddStatusBarItem", "HostPane", "Host", "A pane the host added", icon, false);
            var trayItem = (IntPtr)Invoke(s_module1, "AddStatusBarItem", "HostTray", "Tray", "A tray item the host added", icon, true);
            Callback(s_module1, "AddStatusBarPane", pane);
            Callback(s_module1, "AddStatusBarTrayItem", trayItem);
            Callback(s_module1, "SetTrayItemState", trayItem, "Busy");

            Run("status bar", () =>
            {
                IntPtr native = CallModule1("GetApplicationStatusBar");
                var statusBar = (WindowsStatusBar)Invoke(typeof(WindowsStatusBar), "Create", native);
                Console.WriteLine("  panes " + statusBar.Panes.Count + ", tray items " + statusBar.TrayItems.Count);
            });
        }
    }
}
