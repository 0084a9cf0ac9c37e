/// <summary>
/// 风格下拉菜单扩展，实现了风格切换 是否显示滚动条 位置条 菜单栏功能
/// </summary>

using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Windows.Data;
using Solvania.JalveTors.Ribbon;
using Solvania.Internal.Windows;
using static Solvania.Windows.ComponentManager;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using ThemeChangedEventHandler = Solvania.Internal.Windows.ThemeChangedEventHandler;

namespace Solvania.Renvevel.Ribbon
{
    // 风格菜单
    internal class RibbonThemeButtonControl : RibbonMenuButton
    {
        /// <summary>
        /// Follows the COLORTHEME system variable through the binding made in ColorThemeBind. The
        /// callback maps 0, which is ThemeDark and also the default, to ThemeId.Dark, maps every
        /// other value to ThemeId.Light, and then updates the radio buttons.
        /// </summary>
        public static readonly DependencyProperty CurThemeProperty =
         DependencyProperty.Register("CurTheme", typeof(short), typeof(RibbonThemeButtonControl),
              new PropertyMetadata((short)ThemeDark, new PropertyChangedCallback(PropertyChangedCallback)));

        /// <summary>
        /// CurTheme, bound to COLORTHEME, is compared against ThemeDark, so here COLORTHEME 0 means
        /// dark and any other value means light; the same numbers are passed to SetDalvivoTheme and
        /// SetDalvivoThemeIndex.
        /// </summary>
        private const int ThemeDark = 0;          //暗色
        private const int ThemeLight = 1;         //亮色

        /// <summary>
        /// These stay null until InitControl finds the items named DarkButton and LightButton, and
        /// CheckTheme skips a button that is still null.
        /// </summary>
        private RibbonRadioButton _darkRadioButton;         //暗色菜单
        private RibbonRadioButton _lightRadioButton;        //亮色菜单

        //注册左键和右键消息
        static RibbonThemeButtonControl()
        {
            // Clicks on the check boxes and radio buttons in the drop-down bubble up as
            // ButtonBase.ClickEvent, and clicks on menu item containers arrive as
            // MenuItem.ClickEvent; class handlers on this type receive both.
            EventManager.RegisterClassHandler (typeof (RibbonThemeButtonControl), ButtonBase.ClickEvent,
               new RoutedEventHandler ((s, e) => { RibbonThemeButtonControl c = s as RibbonThemeButtonControl; if (c != null) c.OnButtonClick (s, e); }));
            EventManager.RegisterClassHandler (typeof (RibbonThemeButtonControl), MenuItem.ClickEvent,
                new RoutedEventHandler ((s, e) => { RibbonThemeButtonControl c = s as RibbonThemeButtonControl; if (c != null) c.OnItemClick (s, e); }));
        }

        public RibbonThemeButtonControl()
        {
            // Loaded and Unloaded form a pair, so the ThemeManager subscription and the
            // context-menu suppression exist only while the control is in the tree.
            Loaded += new RoutedEventHandler (RibbonThemeButtonControl_Loaded);
            Unloaded += new RoutedEventHandler (RibbonThemeButtonControl_Unloaded);
        }

        //左键消息响应
        private void OnButtonClick (Object sender, RoutedEventArgs e)
        {
            // Items are told apart by comparing Label with the localized resource strings, so a
            // label only matches when it holds exactly the current resource text.
            if (sender is RibbonThemeButtonControl)
            {
                RibbonCheckBox checkBarItem = e.OriginalSource as RibbonCheckBox;
                if (checkBarItem != null)
                {
                    if (checkBarItem.Label == Solvania.Windows.ComponentManager.Resources.ResStrHelper ["RibbonControl_ViewportScroll_Title"])
                    {
                        RibbonInterface.Instance.ShowScorllBar ();
                    }
                    if (checkBarItem.Label == Solvania.Windows.ComponentManager.Resources.ResStrHelper ["RibbonControl_MenuBar_Title"])
                    {
                        RibbonInterface.Instance.ShowMenuBar ();
                    } 
                }
                else
                {
                    // The radio label selects the theme number passed to SetDalvivoTheme, and a radio
                    // with any other label does nothing.
                    RibbonRadioButton radioItem = e.OriginalSource as RibbonRadioButton;
                    if (radioItem != null)
                    {
                        if (radioItem.Label == Solvania.Windows.ComponentManager.Resources.ResStrHelper ["RibbonControl_DalveraCAD_Title"])
                        {
                            RibbonInterface.Instance.SetDalvivoTheme (ThemeDark);
                        }
                        else if (radioItem.Label == Solvania.Windows.ComponentManager.Resources.ResStrHelper ["RibbonControl_LightBlue_Title"])
                        {
                            RibbonInterface.Instance.SetDalvivoTheme (ThemeLight);
                        }
                    }
                }
            }
        }
        private void ProcessSelectItem (RibbonMenuItem item)
        {
            if (item == null)
            {
                return;
            }

            // A menu item's DataContext is the data item it shows, so only items that belong to
            // this control's Items are handled and clicks on anything else return early.
            object itemData = item.DataContext;
            if (!Items.Contains (itemData))
            {
                return;
            }

            RibbonCheckBox checkBarItem = itemData as RibbonCheckBox;
            if (checkBarItem != null)
            {
                //点击滚动条
                if (checkBarItem.Label == Solvania.Windows.ComponentManager.Resources.ResStrHelper ["RibbonControl_ViewportScroll_Title"])
                {
                    RibbonInterface.Instance.ShowScorllBar ();
                    return;
                }

                // IsChecked is a nullable bool, so this swaps true and false and leaves null
                // unchanged; for the ToolBar box the swap raises Checked or Unchecked and so runs
                // ToolBarChecked.
                checkBarItem.IsChecked = !checkBarItem.IsChecked;
                return;
            }

            RibbonRadioButton radioButton = itemData as RibbonRadioButton;
            if (radioButton != null)
            {
                // An already checked radio does nothing. Otherwise, setting IsChecked to true also
                // raises Checked, so RibbonRadioButton_Checked follows SetDalvivoTheme with
                // SetDalvivoThemeIndex and ThemeManager.Switch for the same theme.
                if (radioButton.IsChecked != true)
                {
                    if (radioButton.Name == "DarkButton")
                    {
                        RibbonInterface.Instance.SetDalvivoTheme (ThemeDark);
                    }
                    else if (radioButton.Name == "LightButton")
                    {
                        RibbonInterface.Instance.SetDalvivoTheme (ThemeLight);
                    }

                    radioButton.IsChecked = true;
                }
            }
        }

        //右键消息响应
        private void OnItemClick (Object sender, RoutedEventArgs e)
        {
            // Only a MenuItem click whose original source is a RibbonMenuItem is handled; any
            // other source is ignored.
            if (!(sender is RibbonThemeButtonControl))
            {
                return;
            }

            RibbonMenuItem menuItem = e.OriginalSource as RibbonMenuItem;
            if (menuItem == null)
            {
                return;
            }

            ProcessSelectItem (menuItem);
        }

        public override void OnApplyTemplate ()
        {
            // The binding is set before the template is applied, and InitControl runs after it. If
            // CurTheme changes at this point, CheckTheme finds null radio fields and does nothing;
            // InitControl then calls CheckTheme again with the current theme, so the check state
            // still ends up correct.
            ColorThemeBind ();

            base.OnApplyTemplate ();
            InitControl ();
        }

        // 风格变化回调入口
        private static void PropertyChangedCallback (DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Example: COLORTHEME 1 gives ThemeId.Light and checks LightButton, while 0 gives
            // ThemeId.Dark and checks DarkButton.
            ThemeId theme = ((short)e.NewValue == ThemeDark)
                ? ThemeId.Dark
                : ThemeId.Light;

            RibbonThemeButtonControl dropDown = d as RibbonThemeButtonControl;
            if (dropDown != null)
            {
                dropDown.CheckTheme (theme);
            }
        }

        // 风格变化绑定界面元素 
        public void ColorThemeBind ()
        {
            // Because the binding is OneWay, the menu only reads COLORTHEME here; changes made
            // from the menu go through RibbonInterface and ThemeManager instead.
            SetBinding (CurThemeProperty, new Binding ()
            {
                Source = Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables ["COLORTHEME"],
                Path = new System.Windows.PropertyPath ("Value"),
                Mode = System.Windows.Data.BindingMode.OneWay
            });
        }

        // 初始化控件状态
        private void InitControl ()
        {
            // 初始化风格菜单
            foreach (object item in Items)
            {
                // Both theme radios get RibbonRadioButton_Checked, so the theme switches whichever
                // way they become checked, whether by a click or by CheckTheme.
                RibbonRadioButton r = item as RibbonRadioButton;
                if (r != null)
                {
                    r.Checked += new RoutedEventHandler (RibbonRadioButton_Checked);
                    if (r.Name == "LightButton")
                    {
                        _lightRadioButton = r;
                    }
                    else if (r.Name == "DarkButton")
                    {
                        _darkRadioButton = r;
                    }
                }
                else
                {
                    RibbonCheckBox ckBtn = item as RibbonCheckBox;
                    if (ckBtn != null)
                    {
                          // Checked and Unchecked both go to ToolBarChecked, so either direction
                          // issues the same toolbar command.
                          if (ckBtn.Name == "ToolBar")
                          {
                              ckBtn.Checked += new RoutedEventHandler (ToolBarChecked);
                              ckBtn.Unchecked += new RoutedEventHandler (ToolBarChecked);
                          }
                        // 初始化位置栏
                        if (ckBtn.Name == "ScorllBar")
                        {
                            // The scroll bar box starts from the viewport's current state rather
                            // than from its markup value.
                            ckBtn.IsChecked = RibbonInterface.Instance.isViewScrollbarVisible ();
                        }
                    }
                }
            }

            // This runs after the radio fields are filled, so the radio matching ThemeManager's
            // current theme is checked at startup; DropDownOpened is subscribed last, once the
            // items are wired.
            CheckTheme (ThemeManager.Instance.CurrentTheme);
            DropDownOpened += new EventHandler (RibbonThemeButtonControl_DropDownOpened);
        }

        private void RibbonThemeButtonControl_DropDownOpened (object sender, EventArgs e)
        {
            // Each time the drop-down opens, the check boxes are refreshed from application state,
            // so they show the state at that moment whatever changed it.
            foreach (object item in Items)
            {
                RibbonCheckBox ckBtn = item as RibbonCheckBox;
                if (ckBtn != null)
                {
                    if (ckBtn.Name == "ScorllBar")
                    {
                        ckBtn.IsChecked = RibbonInterface.Instance.isViewScrollbarVisible ();
                    }

                    if (ckBtn.Name == "MenuBar")
                    {
                        // Convert.ToBoolean treats any nonzero number as true and null as false,
                        // so MENUBAR 0 unchecks the box and 1 checks it; STATUSBAR below follows
                        // the same rule.
                        if (ckBtn.IsChecked != Convert.ToBoolean (Solvania.Renvevel.ApplicationServices.Core.Application.GetSystemVariable ("MENUBAR")))
                        {
                            ckBtn.IsChecked = Convert.ToBoolean (Solvania.Renvevel.ApplicationServices.Core.Application.GetSystemVariable ("MENUBAR"));
                        }
                    }

                    if (ckBtn.Name == "StatusBar")
                    {
                        if (ckBtn.IsChecked != Convert.ToBoolean (Solvania.Renvevel.ApplicationServices.Core.Application.GetSystemVariable ("STATUSBAR")))
                        {
                            ckBtn.IsChecked = Convert.ToBoolean (Solvania.Renvevel.ApplicationServices.Core.Application.GetSystemVariable ("STATUSBAR"));
                        }
                    }
                }
            }
        }

        private void ToolBarChecked (object sender, RoutedEventArgs e)
        {
           // The command string is the same for check and uncheck, and the box's new state is not
           // passed to it.
           Solvania.Renvevel.Internal.InternalUtils.Do_Cmd("^C^C_TOOLBAR", false, true, true, false); 
        }

        private void RibbonRadioButton_Checked (object sender, RoutedEventArgs e)
        {
            RibbonRadioButton rd = sender as RibbonRadioButton;
            if (rd != null)
            {
                if (rd.Name == "LightButton")
                {
                    // The theme index is set in RibbonInterface first, and then ThemeManager
                    // switches the WPF theme; while the control is loaded, its ThemeChanged event
                    // is handled by Instance_ThemeChanged.
                    RibbonInterface.Instance.SetDalvivoThemeIndex(ThemeLight);
                    ThemeManager.Instance.Switch(ThemeId.Light);
                }

                else if (rd.Name == "DarkButton")
                {
                    RibbonInterface.Instance.SetDalvivoThemeIndex(ThemeDark);
                    ThemeManager.Instance.Switch(ThemeId.Dark);
                }
            }
        }

        // 根据风格设置单选按钮勾选状态
        private void CheckTheme (ThemeId themeId)
        {
            // Any ThemeId other than Light falls to the dark branch. A radio is only set when
            // IsChecked is false, so a null state is left alone, and setting it raises Checked,
            // which runs RibbonRadioButton_Checked.
            switch (themeId)
            {
                case ThemeId.Dark:
                default:
                    {
                        if (_darkRadioButton != null)
                        {
                            if (_darkRadioButton.IsChecked == false)
                            {
                                _darkRadioButton.IsChecked = true;
                            }
                        }
                        break;
                    }

                case ThemeId.Light:
                    {
                        if (_lightRadioButton != null)
                        {
                            if (_lightRadioButton.IsChecked == false)
                            {
                                _lightRadioButton.IsChecked = true;
                            }
                        }
                        break;
                    }
            }
        }

        private void RibbonThemeButtonControl_Unloaded (object sender, RoutedEventArgs e)
        {
            // A new delegate instance still removes the earlier subscription, because delegates
            // compare equal by target and method.
            ThemeManager.Instance.ThemeChanged -= new ThemeChangedEventHandler (Instance_ThemeChanged);
            ContextMenuOpening -= new ContextMenuEventHandler (OnContextMenuOpening);
        }

        private void RibbonThemeButtonControl_Loaded (object sender, RoutedEventArgs e)
        {
            // Each load merges the shared resource dictionary into this control's resources before
            // the theme resources are initialized from ThemeManager's current theme.
            base.Resources.MergedDictionaries.Add ((ResourceDictionary)System.Windows.Application.LoadComponent (new Uri (
               "/FenneZo;component/Controls/Common/CommonResources.xaml", UriKind.Relative)));

            ThemeManager.Instance.ThemeChanged += new ThemeChangedEventHandler (Instance_ThemeChanged);
            ModuleThemeHelp.InitModuleThemeResource (Resources, ThemeManager.Instance.Themes [ThemeManager.Instance.CurrentTheme].ThemeResource);

            ContextMenuOpening += OnContextMenuOpening;
        }

        private void Instance_ThemeChanged (object sender, ThemeChangedEventArgs e)
        {
            // Swaps the old theme's resources in this control's Resources for the new theme's.
            ModuleThemeHelp.SetModuleThemeResource (Resources, e.OldTheme.ThemeResource, e.NewTheme.ThemeResource);
        }

        private void OnContextMenuOpening (object sender, ContextMenuEventArgs e)
        {
            // Marking the event handled stops a context menu from opening on this control.
            e.Handled = true;
        }
    }
}
