/*
 * The application menu on the native ribbon bar: CreateApplicationMenu hosts the menu control in
 * a child window of the bar, LoadApplicationMenu gives it the menu content (the one for an open
 * drawing, or the one without drawings) and follows the drawings opened and closed, and
 * ShowApplicationMenu shows the window.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using Solvania.Private.Windows.AppMenu;
using Solvania.Windows;
using Solvania.Windows.AppMenu;
using CoreApplication = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Renvevel.Internal.Windows
{
    internal static class MenuServices
    {
        internal static ApplicationMenuControl s_applicationMenuControl;
        private static HwndSource s_hwndSource;
        private static ApplicationMenuSource s_menuSource;

        public static void CreateApplicationMenu(IntPtr hWnd)
        {
            try
            {
                if (s_hwndSource != null)
                    return;
                s_hwndSource = new HwndSource(new HwndSourceParameters("ApplicationMenuHwndSource")
                {
                    PositionX = 0,
                    PositionY = 0,
                    Width = 0,
                    Height = 0,
                    ParentWindow = hWnd,
                    WindowStyle = (int)(WindowStyles.WS_VISIBLE | WindowStyles.WS_CHILD),
                });
                s_hwndSource.SizeToContent = SizeToContent.WidthAndHeight;
                s_applicationMenuControl = new ApplicationMenuControl();
                s_hwndSource.RootVisual = s_applicationMenuControl;
                ComponentManager.AppMenu = s_applicationMenuControl;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>Gives the menu its content and follows drawings being opened and closed.</summary>
        public static void LoadApplicationMenu()
        {
            if (s_applicationMenuControl == null || s_menuSource != null)
                return;
            s_menuSource = new ApplicationMenuSource();
            UpdateMenuContent(CoreApplication.DocumentManager.Count > 0);
            s_applicationMenuControl.Source = s_menuSource;
            CoreApplication.DocumentManager.DocumentCreated += (sender, e) => UpdateMenuContent(true);
            CoreApplication.DocumentManager.DocumentToBeDestroyed += (sender, e) =>
                UpdateMenuContent(CoreApplication.DocumentManager.Count > 1);
        }

        public static void ShowApplicationMenu()
        {
            if (s_hwndSource != null)
                NativeMethods.ShowWindow(s_hwndSource.Handle, 1);
        }

        private static void UpdateMenuContent(bool hasDocument)
        {
            RibbonSupport support = ControlSupportMgr.Instance.RibbonSupport;
            s_menuSource.MenuContent = hasDocument ? support.DocAPMContent : support.NoDocAPMContent;
        }
    }
}
