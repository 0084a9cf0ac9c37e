/*
 * Container for the ribbon's minimise, restore and close buttons that forwards their clicks and
 * can be shown or collapsed. While loaded, it registers itself with the RibbonSysMenu singleton
 * and listens for system variable changes. Unloading unsubscribes and registers null, so only the
 * most recently loaded instance stays registered. A change to WSCURRENT asks RibbonInterface to
 * hide the system menu.
 */
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Media.Effects;
using AcApp = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Renvevel.Ribbon
{
	internal class RibbonSysMenuControl : ContentControl, IRibbonSysMenu
    {
        public RibbonSysMenuControl()
        {
            Loaded += RibbonSysMenuControl_Loaded;
            Unloaded += RibbonSysMenuControl_Unloaded;
        }

        private void RibbonSysMenuControl_Loaded(object sender, RoutedEventArgs e)
        {
            AcApp.SystemVariableChanged += Application_SystemVariableChanged;
            RibbonSysMenu.Instance.Register(this);
        }
        private void RibbonSysMenuControl_Unloaded(object sender, RoutedEventArgs e)
        {
            AcApp.SystemVariableChanged -= Application_SystemVariableChanged;
            RibbonSysMenu.Instance.Register(null);
        }

        private void Application_SystemVariableChanged(object sender, Solvania.Renvevel.ApplicationServices.SystemVariableChangedEventArgs e)
        {
            if (e.Name != "WSCURRENT")
                return;
            RibbonInterface.Instance.HideSysMenu();
        }

        public void SetMenuStatus(bool isShow)
        {
            if (isShow)
            {
                Visibility = Visibility.Visible;
            }
            else
            {
                // Collapsed, unlike Hidden, also gives up the layout space the buttons took.
                Visibility = Visibility.Collapsed;
            }
        }

        static RibbonSysMenuControl()
        {
            // A class handler on the bubbling ButtonBase click event catches clicks from any
            // button inside every instance.
            EventManager.RegisterClassHandler(typeof(RibbonSysMenuControl),
            System.Windows.Controls.Primitives.ButtonBase.ClickEvent,
            new RoutedEventHandler(OnButtonClick));
        }

        private static void OnButtonClick(object sender, RoutedEventArgs e)
        {
            RibbonButton ribbonButton = e.OriginalSource as RibbonButton;
            // Only RibbonButtons with these exact names act, and each passes its own fixed code to
            // RibbonSystemMenuClick. Other clicks pass through, and the event is never marked
            // handled.
            if (ribbonButton != null && sender is RibbonSysMenuControl)
            {
                if (ribbonButton.Name == "SysMinButton")
				{
					RibbonInterface.Instance.RibbonSystemMenuClick(61472);
				}
                else if (ribbonButton.Name == "SysRestoreButton")
				{
					RibbonInterface.Instance.RibbonSystemMenuClick(61728);
				}
                else if (ribbonButton.Name == "SysCloseButton")
				{
					RibbonInterface.Instance.RibbonSystemMenuClick(61536);
				}
            }
        }
    }
}
