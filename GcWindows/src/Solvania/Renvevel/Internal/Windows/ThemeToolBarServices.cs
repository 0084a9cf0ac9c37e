/*
 * Hosts a theme button in a WPF child window placed inside a native parent window, at its top edge
 * and to the right of the application menu button. CreateThemeToolBar builds the window and its
 * content once and keeps them in static fields. ShowThemeToolBar then makes the window visible.
 * LoadThemeToolBar subscribes once to the application's modal events, which disable the button
 * while a modal state lasts. Those handlers, the Loaded handler and the message hook all use the
 * static fields, so CreateThemeToolBar has to run first. The window's background follows the
 * current theme's ribbon control brush, read when the content loads and again on each theme
 * change.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Customization;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows;
using Solvania.Windows;
using Solvania.Internal.Windows;
using Solvania.Renvevel.ApplicationServices;
using Application = Solvania.Renvevel.ApplicationServices.Core.Application;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Windows.Data;

namespace Solvania.Renvevel.Internal.Windows
{
#pragma warning disable CS1572, CS1573, CS1591
    internal class ThemeToolBarServices
    {
        /// <summary>
        /// Stays null until the window is built, and also keeps CreateThemeToolBar from building it
        /// a second time.
        /// </summary>
        private static HwndSource s_hwndSource = null;
        private static IntPtr s_parentHwnd = IntPtr.Zero;
        public ThemeToolBarServices()
        {

        }

        /// <summary>
        /// The single instance; its creation is what subscribes the modal handlers, so they are
        /// added only once.
        /// </summary>
        private static ThemeToolBarServices s_instance = null;
        private static RibbonCompositeItem s_themeButtonControl = null;
        private static ContentControl s_contentControl = null;
        /// <summary>
        /// Supplies the theme button's template and the composite item's template that
        /// CreateThemeToolBar uses.
        /// </summary>
        private static ResourceDictionary _dataTemplateResource = new ResourceDictionary()
        {
            Source = new Uri("/GcWindows;component/Ribbon/controls/DataTemplateResource.xaml", UriKind.RelativeOrAbsolute)
        };


        public static void CreateThemeToolBar(IntPtr hWnd)
        {
            // Any exception during building is swallowed and not reported.
            try
            {
                if (s_hwndSource == null)
                {
                    s_parentHwnd = hWnd;
                    HwndSourceParameters hwndSourceParameters = new HwndSourceParameters("ThemeToolBarHwndSource");
                    int startLeft = 0;
                    if (MenuServices.s_applicationMenuControl != null)
                    {
                        // Place the theme tool bar to the right of the application menu button.
                        int orbWidth = Convert.ToInt32(MenuServices.s_applicationMenuControl.Width);
                        // For example, a menu button 40 wide with left and right borders of 1
                        // gives a start of 42.
                        startLeft = orbWidth + Convert.ToInt32(MenuServices.s_applicationMenuControl.BorderThickness.Left) + Convert.ToInt32(MenuServices.s_applicationMenuControl.BorderThickness.Right);
                    }
                    hwndSourceParameters.PositionX = startLeft;
                    hwndSourceParameters.PositionY = 0;
                    // A zero size is only the starting size; SizeToContent below grows the window
                    // to fit the button.
                    hwndSourceParameters.Height = 0;
                    hwndSourceParameters.Width = 0;
                    hwndSourceParameters.ParentWindow = (IntPtr)hWnd;
                    hwndSourceParameters.WindowStyle = (int)(WindowStyles.WS_VISIBLE | WindowStyles.WS_CHILD);
                    s_hwndSource = new HwndSource(hwndSourceParameters);
                    if (s_hwndSource != null)
                    {

                        s_hwndSource.SizeToContent = SizeToContent.WidthAndHeight;
                        s_themeButtonControl = new RibbonCompositeItem();
                        s_themeButtonControl.IsToolTipEnabled = false;
                        s_themeButtonControl.Content = _dataTemplateResource["RibbonThemeButtonDataTemplate"];
                        s_contentControl = new ContentControl();
                        s_contentControl.ContentTemplate = (DataTemplate)_dataTemplateResource["RibbonCompositeItemDataTemplate"];
                        s_contentControl.Content = s_themeButtonControl;
                        // The background is applied on Loaded because it is set on the window's
                        // CompositionTarget.
                        s_contentControl.Loaded += ThemeToolBar_Loaded;
                        s_hwndSource.AddHook(Hook);

                        s_hwndSource.RootVisual = s_contentControl;
                        
                    }
                    // The content control is published as the shell's theme button.
                    Solvania.Windows.ComponentManager.ThemeButton = s_contentControl;
                }
            }
            catch (System.Exception)
            {
            }
        }
 
        public static void ShowThemeToolBar()
        {
            if(s_hwndSource != null)
            {
                // In Win32, 1 is SW_SHOWNORMAL, which shows and activates the window.
                NativeMethods.ShowWindow(s_hwndSource.Handle, 1);
            }
        }

        public static void LoadThemeToolBar()
        {
            if (s_instance == null)
            {
                s_instance = new ThemeToolBarServices();
                s_instance.Initialize();
            }
        }
        private void Initialize()
        {
             Application.EnterModal += Application_EnterModal;
             Application.LeaveModal += Application_LeaveModal;
        }

        private void Application_EnterModal(object sender, EventArgs e)
        {
            s_contentControl.IsEnabled = false;
        }

        private void Application_LeaveModal(object sender, EventArgs e)
        {
            s_contentControl.IsEnabled = true;
        }
        private static void ThemeToolBar_Loaded(object sender, RoutedEventArgs e)
        {
            System.Windows.Media.Brush bgBrush = getThemeToolBarBackground();
            if (bgBrush != null)
            {
                // A SolidColorBrush prints as a "#AARRGGBB" string, which ColorConverter parses
                // back into the brush's Color.
                System.Windows.Media.Color tBK = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(bgBrush.ToString());
                s_hwndSource.CompositionTarget.BackgroundColor = tBK;
            }
            ThemeManager.Instance.ThemeChanged += Instance_ThemeChanged;

        }
        /// <summary>
        /// 获取当前主题色下的编号资源；格式：Color
        /// </summary>
        /// <param name="keyStr"></param>
        /// <returns></returns>
        private static Object GetResourceByStringKey(ResourceDictionary dict, string keyStr)
        {
            // Theme keys may be ComponentResourceKeys, so a key matches when its ResourceId's text
            // equals the name.
            foreach (var key in dict.Keys)
            {
                var k1 = key as ComponentResourceKey;
                if (k1 != null && k1.ResourceId.ToString() == keyStr)
                {
                    return dict[key];
                }
            }
            // When no ComponentResourceKey matches, the name is tried as a plain key; a
            // ResourceDictionary returns null for a key it lacks.
            return dict[keyStr];
        }

        private static System.Windows.Media.Brush getThemeToolBarBackground()
        {
            ResourceDictionary themeResources = ThemeManager.Instance.Themes[ThemeManager.Instance.CurrentTheme].QATThemeResource;
            if (themeResources == null)
            {
                return null;
            }
            // Only a SolidColorBrush counts; any other brush gives null, and the background keeps
            // its previous colour.
            System.Windows.Media.Brush bg = GetResourceByStringKey(themeResources, "RibbonControlBackgroundBrush") as System.Windows.Media.SolidColorBrush;
            if (bg == null)
            {
                return null;
            }
            return bg;
        }

        private static void Instance_ThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            System.Windows.Media.Brush bgBrush = getThemeToolBarBackground();
            if (bgBrush == null)
            {
                // Without a usable brush the previous background stays.
                return;
            }
            System.Windows.Media.Color tBK = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(bgBrush.ToString());
            s_hwndSource.CompositionTarget.BackgroundColor = tBK;
        }

        private static IntPtr Hook(IntPtr hwnd, int msg, IntPtr wparam, 
                              IntPtr lparam, ref bool Handled)
        {
            if (msg == QuickAccessToolbarService.WM_DALVIVO_MINIMIZERIBBON)
            {
                // A wparam of 1 disables the button, and any other value enables it again.
                s_contentControl.IsEnabled = wparam == (IntPtr)1 ? false : true;
            }
            // Handled is left unset, so the message still goes on to normal processing.
            return IntPtr.Zero;
        }
    }
}
