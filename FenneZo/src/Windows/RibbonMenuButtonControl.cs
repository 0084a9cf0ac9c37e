/*
 * Implements a ribbon drop-down button whose menu is rebuilt from the RibbonListButton in its
 * DataContext (Source) every time it opens. On open, each RibbonItem becomes a
 * RibbonMenuButtonDropDownMenuItemControl, a separator, or a submenu, and a level is marked
 * IsItemMixIcon when any of its entries has an image. On close, menu check states are written back
 * to the RibbonCommandItem models. If the button is synchronized with the current item, the item
 * clicked during that open becomes Source.Current. CurrentChanged then copies the current item's
 * image, text and tooltip onto the button model. Instance handlers are attached on Loaded and
 * removed on Unloaded, while key tips are handled through class handlers registered in the static
 * constructor.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.Ribbon;
using System.Windows.Data;
using System.Windows.Input;
using Solvania.JalveTor.KeyTip;
using Solvania.Private.Windows;

namespace Solvania.Windows
{
    /// <summary>
    /// Menu entry used for every non-separator drop-down item; IsItemMixIcon stays false unless
    /// SetIsItemMixIconProperty sets it on the whole level.
    /// </summary>
    internal class RibbonMenuButtonDropDownMenuItemControl : MenuItem
    {
        /// <summary>
        /// 下拉菜单项是否包含图标
        /// </summary>
        public bool IsItemMixIcon
        {
            get
            {
                return (bool)GetValue(IsItemMixIconProperty);
            }

            set { SetValue(IsItemMixIconProperty, value); }
        }

        // Using a DependencyProperty as the backing store for IsItemMixIcon.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsItemMixIconProperty =
            DependencyProperty.Register("IsItemMixIcon", typeof(bool), typeof(RibbonMenuButtonDropDownMenuItemControl), new PropertyMetadata(false));
    }

    /// <summary>
    /// 下拉菜单控件。
    /// </summary>
    internal class RibbonMenuButtonDropDownMenuControl : ContextMenu
    {
    }

    /// <summary>
    /// 下拉按钮控件。
    /// </summary>
    internal class RibbonMenuButtonControl : System.Windows.Controls.Ribbon.RibbonToggleButton
    {
        /// <summary>
        /// 依赖属性：下拉菜单。
        /// </summary>
        public static readonly DependencyProperty DropDownMenuProperty;

        /// <summary>
        /// 选中项
        /// </summary>
        private RibbonItem _currentItem;

        /// <summary>
        /// 下拉菜单。
        /// </summary>
        public ContextMenu DropDownMenu
        {
            get { return (ContextMenu)GetValue(DropDownMenuProperty); }

            // Only the constructor assigns this, so every control owns exactly one menu instance
            // for its whole lifetime.
            private set { SetValue(DropDownMenuProperty, value); }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        static RibbonMenuButtonControl()
        {
            DropDownMenuProperty = DependencyProperty.Register(
                                    "DropDownMenu",
                                    typeof(RibbonMenuButtonDropDownMenuControl),
                                    typeof(RibbonMenuButtonControl),
                                    new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

            // override style key
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(RibbonMenuButtonControl),
                new FrameworkPropertyMetadata(typeof(RibbonMenuButtonControl)));

            // 添加关键帮助键事件处理
            EventManager.RegisterClassHandler(
                typeof(RibbonMenuButtonControl),
                HcKeyTipService.ActivatingKeyTipEvent,
                new System.Windows.Controls.ActivatingKeyTipEventHandler(OnActivatingKeyTipThunk));

            // add event handler
            EventManager.RegisterClassHandler(typeof(RibbonMenuButtonControl), HcKeyTipService.KeyTipAccessedEvent, new System.Windows.Controls.KeyTipAccessedEventHandler(OnKeyTipAccessedThunk));
        }

        /// <summary>
        /// Cache filled lazily by Source.
        /// </summary>
        RibbonListButton _source = null;

        /// <summary>
        /// 构造。
        /// </summary>
        public RibbonMenuButtonControl()
        {
            DropDownMenu = new RibbonMenuButtonDropDownMenuControl();
            DropDownMenu.Placement = PlacementMode.Bottom;
            // The menu opens directly below this button.
            DropDownMenu.PlacementTarget = this;

            Loaded += RibbonMenuButtonControl_Loaded;
            Unloaded += RibbonMenuButtonControl_Unloaded;
        }

        /// <summary>
        /// 控件被加载。
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件数据。</param>
        private void RibbonMenuButtonControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The drop-down menu resource dictionary is merged into this control's own resources
            // when it is loaded.
            Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri(@"/FenneZo;component/Controls/Ribbon/RibbonMenuButtonDropDownMenu.xaml", UriKind.Relative)) as ResourceDictionary);

            // Each handler attached here has a matching removal in
            // RibbonMenuButtonControl_Unloaded.
            DropDownMenu.Opened += DropDownMenu_Opened;
            DropDownMenu.Closed += DropDownMenu_Closed;
            PreviewMouseDown += RibbonMenuButtonControl_PreviewMouseDown;
            LostFocus += MTextEditControl_LostFocus;
            GotFocus += MTextEditControl_GotFocus;
            ContextMenuOpening += OnContextMenuOpening;

            if (Source != null && Source.IsSynchronizedWithCurrentItem)
            {
                // Removing the handler before adding it keeps a single subscription, because
                // OnApplyTemplate subscribes the same handler too.
                Source.CurrentChanged -= OnCurrentChanged;
                Source.CurrentChanged += OnCurrentChanged;
            }
        }

        /// <summary>
        /// 控件被移除。
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件数据。</param>
        private void RibbonMenuButtonControl_Unloaded(object sender, RoutedEventArgs e)
        {
            DropDownMenu.Opened -= DropDownMenu_Opened;
            DropDownMenu.Closed -= DropDownMenu_Closed;
            PreviewMouseDown -= RibbonMenuButtonControl_PreviewMouseDown;
            LostFocus -= MTextEditControl_LostFocus;
            GotFocus -= MTextEditControl_GotFocus;
            ContextMenuOpening -= OnContextMenuOpening;

            if (Source != null)
            {
                // The handler is removed even if synchronization was never enabled.
                Source.CurrentChanged -= OnCurrentChanged;
            }
        }

        /// <summary>
        /// Acts only for a disabled control. If the quick access toolbar is disabled, no context
        /// menu is shown; otherwise the toolbar's menu or the ribbon's menu is chosen by IsInQAT.
        /// </summary>
        private void OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            RibbonMenuButtonControl element = sender as RibbonMenuButtonControl;
            if (element != null && element.IsEnabled == false)
            {
                if (ComponentManager.QuickBar.IsEnabled == false)
                {
                    // 快速访问工具条不可用时设置为不显示上下文菜单
                    ContextMenuService.SetShowOnDisabled(element, false);
                }
                else
                {
                    RibbonItem item = element.DataContext as RibbonItem;

                    if (item != null)
                    {
                        if (item.IsInQAT == true)
                        {
                            ContextMenu cm;
                            cm = ComponentManager.QuickBar.GetContextMenu(element.DataContext as RibbonItem);
                            ContextMenuService.SetContextMenu(element, cm);
                            // The Tag marks this as the quick-access-toolbar context menu.
                            ContextMenuService.GetContextMenu(element).Tag = "QATContextMenu";
                        }
                        else
                        {
                            ContextMenu cm = ComponentManager.Ribbon.GetContextMenu(element.DataContext as RibbonItem);
                            ContextMenuService.SetContextMenu(element, cm);
                            // Records which element opened the ribbon context menu.
                            ComponentManager.ContextMenuElement = element;
                        }
                    }
                }
            }
        }

        private void RibbonMenuButtonControl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            RibbonMenuButtonControl element = sender as RibbonMenuButtonControl;

            // IsChecked == false excludes null. The menu opens on a left press only for the
            // MenuButton style with at least one item, and focusing first raises the GotFocus
            // notification.
            if (element != null && e.ChangedButton == MouseButton.Left && IsChecked == false)
            {
                RibbonMenuButton menuButton = element.DataContext as RibbonMenuButton;

                if (menuButton != null && menuButton.ListButtonStyle == RibbonListButtonStyle.MenuButton && menuButton.Items.Count > 0)
                {
                    Focus();
                    IsChecked = true;
                    DropDownMenu.IsOpen = true;
                }
            }
        }

        /// <summary>
        /// 下拉菜单关闭处理。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">事件数据。</param>
        private void DropDownMenu_Closed(object sender, RoutedEventArgs e)
        {
            // Without a RibbonListButton source nothing is written back, and the button stays
            // checked.
            if (Source == null)
            {
                return;
            }

            // The menu is rebuilt on the next open, so this is the only point where check marks
            // the user toggled reach the model items.
            UpdateMenuItems(DropDownMenu.Items);
            IsChecked = false;
            RibbonListButton itemSource = DataContext as RibbonListButton;

            if (itemSource != null)
            {
                if (itemSource.IsSynchronizedWithCurrentItem)
                {
                    if (_currentItem != null)
                    {
                        // Current changes only if an item was clicked during this open; closing
                        // without a click leaves it as it was.
                        Source.Current = _currentItem;
                    }
                }

                itemSource.MTextEditorFocusNeedChanged(new RibbonMtextFocusNeedChangedEventArgs(false, true));
                itemSource.FireDropDownClosed();
            }
        }

        /// <summary>
        /// 下拉菜单打开处理。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">事件数据。</param>
        private void DropDownMenu_Opened(object sender, RoutedEventArgs e)
        {
            if (Source == null)
            {
                return;
            }

            // Clearing here keeps a click from an earlier open from being applied again.
            _currentItem = null;
            RibbonListButton itemSource = DataContext as RibbonListButton;

            if (itemSource != null)
            {
                itemSource.FireDropDownOpened();
            }

            // Items are rebuilt from the model each time, so any text, enabled, visibility or
            // check changes since the last open show up.
            DropDownMenu.Items.Clear();
            CreateMenuItem(Source.Items, DropDownMenu.Items);
            var menu = sender as RibbonMenuButtonDropDownMenuControl;
            if (menu != null)
            {
                CheckItemContainsCheckBoxAndIcon(menu);
            }
        }

        /// <summary>
        /// 检查下拉菜单是否包含图标
        /// </summary>
        private void CheckItemContainsCheckBoxAndIcon(object sender)
        {
            // provider支持二级菜单时使用
            RibbonMenuButtonDropDownMenuControl menu = sender as RibbonMenuButtonDropDownMenuControl;

            if (menu != null)
            {
                CheckItemContainsCheckBoxAndIcon(menu.Items);

                foreach (var menuItem in menu.Items)
                {
                    // 二级菜单
                    RibbonMenuButtonDropDownMenuItemControl ribbonDropDownMenuGroupItem = menuItem as RibbonMenuButtonDropDownMenuItemControl;

                    if (ribbonDropDownMenuGroupItem != null && ribbonDropDownMenuGroupItem.Items.Count > 0)
                    {
                        CheckItemContainsCheckBoxAndIcon(ribbonDropDownMenuGroupItem);
                    }
                }

                return;
            }

            RibbonMenuButtonDropDownMenuItemControl groupMenu = sender as RibbonMenuButtonDropDownMenuItemControl;

            if (groupMenu != null)
            {
                CheckItemContainsCheckBoxAndIcon(groupMenu.Items);

                foreach (var menuItem in groupMenu.Items)
                {
                    // 二级菜单
                    RibbonMenuButtonDropDownMenuItemControl ribbonDropDownMenuGroupItem = menuItem as RibbonMenuButtonDropDownMenuItemControl;

                    if (ribbonDropDownMenuGroupItem != null && ribbonDropDownMenuGroupItem.Items.Count > 0)
                    {
                        CheckItemContainsCheckBoxAndIcon(ribbonDropDownMenuGroupItem);
                    }
                }
            }
        }

        private void CheckItemContainsCheckBoxAndIcon(ItemCollection items)
        {
            // The test looks only at Image on the entry's RibbonItem; the checkable state is not
            // consulted.
            bool isIconAndCheckExist = false;

            foreach (var item in items)
            {
                var element = item as RibbonMenuButtonDropDownMenuItemControl;

                if (element != null && element.DataContext is RibbonItem && (element.DataContext as RibbonItem).Image != null)
                {
                    isIconAndCheckExist = true;
                    break;
                }
            }

            if (isIconAndCheckExist)
            {
                // A single entry with an image is enough to flag all of its siblings at that
                // level.
                SetIsItemMixIconProperty(items);
            }
        }

        private void SetIsItemMixIconProperty(ItemCollection items)
        {
            foreach (var item in items)
            {
                RibbonMenuButtonDropDownMenuItemControl element = item as RibbonMenuButtonDropDownMenuItemControl;

                if (element != null)
                {
                    element.IsItemMixIcon = true;
                }
            }
        }

        private static void OnActivatingKeyTipThunk(object sender, System.Windows.Controls.ActivatingKeyTipEventArgs e)
        {
            RibbonMenuButtonControl buttonControl = sender as RibbonMenuButtonControl;

            if (buttonControl != null)
            {
                buttonControl.OnActivatingKeyTip(e);
            }
        }

        internal virtual void OnActivatingKeyTip(System.Windows.Controls.ActivatingKeyTipEventArgs e)
        {
            // Only key tips raised for this control itself are positioned here; events bubbling up
            // from other elements are left alone.
            if (e.OriginalSource == this)
            {
                RibbonHelper.SetKeyTipPlacementForButton(this, e, null);

                e.Handled = true;
            }
        }

        private static void OnKeyTipAccessedThunk(object sender, System.Windows.Controls.KeyTipAccessedEventArgs e)
        {
            RibbonMenuButtonControl menuButton = (RibbonMenuButtonControl)sender;

            if (menuButton != null)
            {
                menuButton.OnKeyTipAccessed(sender, e);
            }
        }

        /// <summary>
        /// Accessing the key tip behaves like a click: the button takes focus, runs the toggle
        /// click logic, then opens the menu.
        /// </summary>
        protected virtual void OnKeyTipAccessed(object sender, System.Windows.Controls.KeyTipAccessedEventArgs e)
        {
            if (e.OriginalSource == this)
            {
                this.Focus();
                OnClick();

                this.DropDownMenu.IsOpen = true;

                e.Handled = true;
            }
        }

        /// <summary>
        /// 获得焦点
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">事件数据。</param>
        private void MTextEditControl_GotFocus(object sender, RoutedEventArgs e)
        {
            RibbonMenuButtonControl control = sender as RibbonMenuButtonControl;

            if (control != null)
            {
                RibbonMenuButton mTextEditor = control.DataContext as RibbonMenuButton;

                if (mTextEditor != null)
                {
                    // Focus changes are reported only when the DataContext is a RibbonMenuButton:
                    // (true, false) on gaining focus and (false, false) on losing it.
                    mTextEditor.MTextEditorFocusNeedChanged(new RibbonMtextFocusNeedChangedEventArgs(true, false));
                }
            }
        }

        /// <summary>
        /// 失去焦点
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">事件数据。</param>
        private void MTextEditControl_LostFocus(object sender, RoutedEventArgs e)
        {
            RibbonMenuButtonControl control = sender as RibbonMenuButtonControl;

            if (control != null)
            {
                RibbonMenuButton mTextEditor = control.DataContext as RibbonMenuButton;

                if (mTextEditor != null)
                {
                    mTextEditor.MTextEditorFocusNeedChanged(new RibbonMtextFocusNeedChangedEventArgs(false, false));
                }
            }
        }

        /// <summary>
        /// Walks the built menu tree recursively. Entries with children count only as groups and
        /// are never written back. A checkable leaf copies its IsChecked onto the RibbonCommandItem
        /// stored in its Tag, provided that model is checkable too.
        /// </summary>
        protected void UpdateMenuItems(ItemCollection items)
        {
            if (items == null || items.Count <= 0)
            {
                return;
            }

            foreach (var itemCollection in items)
            {
                RibbonMenuButtonDropDownMenuItemControl menuItemContrl = itemCollection as RibbonMenuButtonDropDownMenuItemControl;

                if (menuItemContrl == null)
                {
                    continue;
                }

                // 拥有子菜单，处理子菜单
                if (menuItemContrl.Items.Count > 0)
                {
                    UpdateMenuItems(menuItemContrl.Items);
                    continue;
                }

                // 拥有CheckBox，更新相应菜单项数据模型
                if (menuItemContrl.IsCheckable)
                {
                    RibbonCommandItem commandItem = menuItemContrl.Tag as RibbonCommandItem;

                    if (commandItem != null && commandItem.IsCheckable == true)
                    {
                        commandItem.IsChecked = menuItemContrl.IsChecked;
                    }
                }
            }
        }

        /// <summary>
        /// Turns one model item into a menu object. Initialize runs before any property is read,
        /// and a null item throws ArgumentNullException.
        /// </summary>
        private object CreateMenuItem(RibbonItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item cannot be null");
            }

            item.Initialize();
            var groupItem = item as RibbonMenuItem;

            // separator
            var separator = item as RibbonSeparator;

            if (separator != null)
            {
                // Separators get no DataContext or Tag, so the icon check and UpdateMenuItems skip
                // them.
                return new System.Windows.Controls.Ribbon.RibbonSeparator();
            }

            // menu item
            var props = new RibbonMenuButtonDropDownMenuItemControl { DataContext = item, Tag = item };

            // Example: Name "" and Text "Open" gives the header "Open"; a non-empty Name wins over
            // Text.
            props.Header = string.IsNullOrEmpty(item.Name) ? item.Text : item.Name;

            if (item.Image != null)
            {
                props.Icon = new Image { Source = item.Image };
            }

            props.IsEnabled = item.IsEnabled;

            // Any value other than true collapses the entry.
            if (item.IsVisible == true)
            {
                props.Visibility = Visibility.Visible;
            }
            else
            {
                props.Visibility = Visibility.Collapsed;
            }

            var ribbonDropDownButtonItem = item as RibbonCommandItem;

            if (ribbonDropDownButtonItem != null)
            {
                props.IsCheckable = ribbonDropDownButtonItem.IsCheckable;

                if (ribbonDropDownButtonItem.IsCheckable)
                {
                    props.IsChecked = ribbonDropDownButtonItem.IsChecked;
                }

                props.Command = ribbonDropDownButtonItem.CommandHandler;
                // The command receives the model item itself as its parameter.
                props.CommandParameter = ribbonDropDownButtonItem;
            }

            // A group with children becomes a non-checkable submenu built recursively. Click
            // tracking is attached only to leaves, and only when Source is a RibbonMenuButton.
            if (groupItem != null && groupItem.Items.Count > 0)
            {
                props.IsCheckable = false;

                // group menu
                CreateMenuItem(groupItem.Items, props.Items);
            }
            else if (Source is RibbonMenuButton)
            {
                props.Click += OnMenuItemClick;
            }

            return props;
        }

        /// <summary>
        /// Records the clicked command item only when the DataContext is a RibbonMenuButton
        /// synchronized with its current item; DropDownMenu_Closed applies it later.
        /// </summary>
        private void OnMenuItemClick(object sender, RoutedEventArgs e)
        {
            RibbonMenuButtonDropDownMenuItemControl menuItemControl = sender as RibbonMenuButtonDropDownMenuItemControl;

            if (menuItemControl != null)
            {
                RibbonCommandItem commandItem = menuItemControl.Tag as RibbonCommandItem;

                if (commandItem != null)
                {
                    RibbonMenuButton menuButtom = DataContext as RibbonMenuButton;

                    if (menuButtom != null && menuButtom.IsSynchronizedWithCurrentItem && commandItem != null)
                    {
                        _currentItem = commandItem;
                    }
                }
            }
        }

        /// <summary>
        /// create menu items
        /// </summary>
        /// <param name="items">工具条项集合。</param>
        /// <param name="menuItems">菜单项集合。</param>
        private void CreateMenuItem(RibbonItemCollection items, ItemCollection menuItems)
        {
            foreach (RibbonItem item in items)
            {
                object menuItem = CreateMenuItem(item);

                if (menuItem != null)
                {
                    menuItems.Add(menuItem);
                }
            }
        }

        /// <summary>
        /// Flag test on SynchronizeOption. Example: Text|Image makes both IsSynText and IsSynImage
        /// true, while Text alone makes IsSynImage false.
        /// </summary>
        private bool IsSynText(RibbonListButton context)
        {
            if (context == null)
            {
                return false;
            }

            return (context.SynchronizeOption & RibbonListButton.RibbonListButtonSynchronizeOption.Text) == RibbonListButton.RibbonListButtonSynchronizeOption.Text;
        }

        private bool IsSynImage(RibbonListButton context)
        {
            if (context == null)
            {
                return false;
            }

            return (context.SynchronizeOption & RibbonListButton.RibbonListButtonSynchronizeOption.Image) == RibbonListButton.RibbonListButtonSynchronizeOption.Image;
        }

        /// <summary>
        /// Builds a new tooltip for the RibbonListButton model from the given item. It copies
        /// title, command and content when the item has a RibbonToolTip, and otherwise uses the
        /// item's image, help topic and text.
        /// </summary>
        public void SetCurToolTip(RibbonItem ribbonItem)
        {
            RibbonListButton button = DataContext as RibbonListButton;

            if (button != null)
            {
                var tooltip = new RibbonToolTip();
                var temp = ribbonItem.ToolTip as RibbonToolTip;

                if (temp != null)
                {
                    tooltip.Title = temp.Title;
                    tooltip.Command = temp.Command;
                    tooltip.Content = temp.Content;
                    tooltip.ImageSize = button.Size;
                }
                else
                {
                    tooltip.Image = ribbonItem.Image ?? ribbonItem.LargeImage;
                    tooltip.HelpTopic = ribbonItem.HelpTopic;
                    tooltip.Title = ribbonItem.Text;
                    tooltip.ImageSize = button.Size;
                }

                // These bindings point at the button model rather than the item, so the tooltip
                // image follows whatever Image or LargeImage the button currently shows.
                tooltip.BindingDatas[RibbonToolTip.ImagePropertyName] = new Binding() { Source = button, Path = new PropertyPath("Image") };
                tooltip.BindingDatas[RibbonToolTip.LargeImagePropertyName] = new Binding() { Source = button, Path = new PropertyPath("LargeImage") };
                button.ToolTip = tooltip;
            }
        }

        /// <summary>
        /// 更新上下文属性（图标、文本、工具提示）
        /// </summary>
        /// <param name="curItem">当前项。</param>
        private void UpdateContextProperty(RibbonItem curItem)
        {
            // Does nothing unless the DataContext is a RibbonListButton synchronized with its
            // current item. Image and text are copied according to SynchronizeOption, and the
            // tooltip is always refreshed.
            RibbonListButton context = DataContext as RibbonListButton;

            if (context == null)
            {
                return;
            }

            if (!context.IsSynchronizedWithCurrentItem)
            {
                return;
            }

            if (IsSynImage(context))
            {
                context.Image = curItem.Image;
                context.LargeImage = curItem.LargeImage;
            }

            if (IsSynText(context))
            {
                context.Text = curItem.Text;
            }

            SetCurToolTip(curItem);
        }

        private void OnCurrentChanged(object sender, RibbonPropertyChangedEventArgs e)
        {
            if (!(DataContext is RibbonListButton))
            {
                return;
            }

            // A null new current item leaves the button showing the previous item's image, text
            // and tooltip.
            var newItem = e.NewValue as RibbonItem;

            if (newItem != null)
            {
                UpdateContextProperty(newItem);
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // synchronize briefly if current set
            if (Source != null && Source.IsSynchronizedWithCurrentItem)
            {
                Source.CurrentChanged -= OnCurrentChanged;
                Source.CurrentChanged += OnCurrentChanged;

                if (Source.Current != null)
                {
                    UpdateContextProperty(Source.Current);
                }
            }

            SetTooltip();
        }

        /// <summary>
        /// Applies only to a RibbonMenuButton model. It creates a tooltip if none exists and binds
        /// its images to the model; these ControlSizeDefinition changes only switch settings off
        /// and never back on.
        /// </summary>
        private void SetTooltip()
        {
            // set tooltip to button, because style is set in menu button only
            var source = DataContext as RibbonMenuButton;

            if (source != null)
            {
                source.ToolTip = source.ToolTip ?? new RibbonToolTip
                {
                    HelpTopic = source.HelpTopic,
                    Title = source.Text,
                    ImageSize = source.Size,
                };

                // Default图片大小时，不能显示大图
                if (source.ToolTip is RibbonToolTip tooltip)
                {
                    tooltip.ImageSize = source.Size;
                    tooltip.BindingDatas[RibbonToolTip.ImagePropertyName] = new Binding() { Source = source, Path = new PropertyPath("Image") };
                    tooltip.BindingDatas[RibbonToolTip.LargeImagePropertyName] = new Binding() { Source = source, Path = new PropertyPath("LargeImage") };
                }

                // Example: Size Standard with a Large image size switches the image to Small.
                if (source.Size == RibbonItemSize.Standard && ControlSizeDefinition.ImageSize == System.Windows.Controls.Ribbon.RibbonImageSize.Large)
                {
                    ControlSizeDefinition.ImageSize = System.Windows.Controls.Ribbon.RibbonImageSize.Small;
                }

                // Don't show text
                if (!source.ShowText && ControlSizeDefinition.IsLabelVisible)
                {
                    ControlSizeDefinition.IsLabelVisible = false;
                }
            }
        }

        /// <summary>
        /// Caches the RibbonListButton DataContext on first access. While the cache is non-null, a
        /// later DataContext change does not replace it.
        /// </summary>
        private RibbonListButton Source
        {
            get
            {
                if (_source == null)
                {
                    _source = DataContext as RibbonListButton;
                }

                return _source;
            }
        }
    }
}
