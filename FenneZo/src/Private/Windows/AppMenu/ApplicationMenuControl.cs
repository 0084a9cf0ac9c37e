/*
 * Implements the application menu as an ItemsControl whose template supplies a toggle button, a
 * popup, a scrollable pane of menu items, a recent-file list and a footer button list. The static
 * constructor registers class handlers that open the menu from its key tip, centre that key tip
 * and hide the tooltip while the popup is open. Loaded and Unloaded merge shared resources and
 * subscribe to or unsubscribe from theme changes. OnApplyTemplate caches the template parts, and
 * IsOpen, PopupHandle and the keyboard handlers all read those cached fields, so it has to run
 * before any of them. OnPreviewKeyDown moves focus between the three panes with the pane helpers,
 * and OnKeyDown handles Escape by closing an open submenu before it closes the whole popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Controls.Ribbon;
using System.Windows.Controls.Primitives;
using Solvania.JalveTor.KeyTip;
using System.Windows.Data;
using Solvania.Windows;
using Solvania.Windows.AppMenu;
using Solvania.Internal.Windows;
using ActivatingKeyTipEventArgs = System.Windows.Controls.ActivatingKeyTipEventArgs;
using ActivatingKeyTipEventHandler = System.Windows.Controls.ActivatingKeyTipEventHandler;
using KeyTipAccessedEventArgs = System.Windows.Controls.KeyTipAccessedEventArgs;
using KeyTipAccessedEventHandler = System.Windows.Controls.KeyTipAccessedEventHandler;
using KeyTipVerticalPlacement = System.Windows.Controls.KeyTipVerticalPlacement;
using RibbonToggleButton = System.Windows.Controls.Ribbon.RibbonToggleButton;

namespace Solvania.Private.Windows.AppMenu
{
    /// <summary>
    /// These attributes list three template parts, but OnApplyTemplate also looks up the scroll
    /// viewer, submenu placeholder, recent list and footer list. It subscribes to events on the
    /// popup, recent list and footer list directly, so the template must provide all three of them.
    /// </summary>
    [StyleTypedProperty(Property = "ItemContainerStyle", StyleTargetType = typeof(ApplicationMenuItemControl))]
    [TemplatePart(Name = ApplicationMenuButtonTemplateName, Type = typeof(RibbonToggleButton))]
    [TemplatePart(Name = PopupTemplateName, Type = typeof(Popup))]
    [TemplatePart(Name = MenuPaneTemplateName, Type = typeof(Border))]
    internal class ApplicationMenuControl : ItemsControl
    {
        #region Constructor

        /// <summary>
        /// Static constructor
        /// </summary>
        static ApplicationMenuControl()
        {
            //This OverrideMetadata call tells the system that this element wants to provide 
            //a style that is different than its base class.
            Type thisType = typeof(ApplicationMenuControl);
            DefaultStyleKeyProperty.OverrideMetadata(thisType,
                new FrameworkPropertyMetadata(thisType));

            // Ensure that the control can not have focus
            FocusableProperty.OverrideMetadata(
                thisType, new FrameworkPropertyMetadata(false));

            //Need to register so that command is routed to appmenu control
            InternalCommandRegisterManager.RegisterGenericCommandTarget(thisType);
            // Continue lets directional navigation leave this control when it reaches an edge,
            // instead of cycling inside it or stopping there.
            KeyboardNavigation.DirectionalNavigationProperty.OverrideMetadata(thisType, new FrameworkPropertyMetadata(KeyboardNavigationMode.Continue));
            // Registered as a class handler, so it runs for every instance and every derived type
            // before instance handlers.
            EventManager.RegisterClassHandler(thisType, ToolTipOpeningEvent, new RoutedEventHandler(OnToolTipOpening));
            // Class handlers on the key tip service's routed events let this control adjust and
            // intercept key tips raised by elements in its template.
            EventManager.RegisterClassHandler(thisType, HcKeyTipService.ActivatingKeyTipEvent, new ActivatingKeyTipEventHandler(OnActivatingKeyTipThunk));
            EventManager.RegisterClassHandler(thisType, HcKeyTipService.PreviewKeyTipAccessedEvent, new KeyTipAccessedEventHandler(OnPreviewKeyTipAccessedThunk));
        }

        /// <summary>
        /// The direct cast holds because this class handler is registered for
        /// ApplicationMenuControl, so the sender is always an instance of it or a derived type.
        /// </summary>
        private static void OnPreviewKeyTipAccessedThunk(object sender, KeyTipAccessedEventArgs e)
        {
            ((ApplicationMenuControl)sender).OnPreviewKeyTipAccessed(e);
        }

        protected virtual void OnPreviewKeyTipAccessed(KeyTipAccessedEventArgs e)
        {
            // Only the key tip of the cached menu button is intercepted; key tips of other
            // elements keep routing unchanged.
            if (e.OriginalSource == _applicationMenuButton)
            {
                // Opening goes through ComponentManager.ApplicationMenu rather than this control's
                // own IsOpen, and marking the event handled stops further processing of this key
                // tip.
                ComponentManager.ApplicationMenu.IsOpen = true;
                e.Handled = true;
            }
        }

        private static void OnActivatingKeyTipThunk(object sender, ActivatingKeyTipEventArgs e)
        {
            // A safe cast is used here, so a sender of another type is ignored instead of
            // throwing.
            ApplicationMenuControl obj = sender as ApplicationMenuControl;
            if (obj != null)
            {
                obj.OnActivatingKeyTip(e);
            }
        }

        internal virtual void OnActivatingKeyTip(ActivatingKeyTipEventArgs e)
        {
            if (e.OriginalSource == _applicationMenuButton)
            {
                // Centres the menu button's key tip on the button instead of using the default
                // vertical placement.
                e.KeyTipVerticalPlacement = KeyTipVerticalPlacement.KeyTipCenterAtTargetCenter;
            }
        }

        private static void OnToolTipOpening(object sender, RoutedEventArgs e)
        {
            ApplicationMenuControl appmenu = sender as ApplicationMenuControl;

            // _popup is null until the template has been applied, so the null check lets tooltips
            // open on a control that has no template yet.
            if (appmenu != null &&
                appmenu._popup != null &&
                appmenu._popup.IsOpen)
            {
                // The tooltip of a menu should not show when it is opened
                e.Handled = true;
            }
        }

        public ApplicationMenuControl()
            : base()
        {
            // Theme and resource setup waits for Loaded, and the theme subscription is dropped on
            // Unloaded, so the singleton ThemeManager does not hold a reference to an unloaded
            // menu.
            Loaded += new RoutedEventHandler(ApplicationMenuControl_Loaded);
            Unloaded += new RoutedEventHandler(ApplicationMenuControl_Unloaded);
        }

        private void ApplicationMenuControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removal works with a new delegate instance because delegate equality compares the
            // target object and the method, not the instance.
            ThemeManager.Instance.ThemeChanged -= new ThemeChangedEventHandler(Instance_ThemeChanged);
        }

        private void ApplicationMenuControl_Loaded(object sender, RoutedEventArgs e)
        {
            // LoadComponent returns object; the as-cast yields null if the loaded resource is not
            // a ResourceDictionary.
            this.Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("/FenneZo;component/Controls/Common/CommonResources.xaml", UriKind.Relative)) as ResourceDictionary);
            ThemeManager.Instance.ThemeChanged += new ThemeChangedEventHandler(Instance_ThemeChanged);
            // Themes is indexed by CurrentTheme, and the APMThemeResource of that entry seeds this
            // control's own Resources.
            ModuleThemeHelp.InitModuleThemeResource(this.Resources, ThemeManager.Instance.Themes[ThemeManager.Instance.CurrentTheme].APMThemeResource);
        }

        private void Instance_ThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            // Swaps the old theme's menu resources for the new theme's resources in place, so no
            // reload of the control is needed.
            ModuleThemeHelp.SetModuleThemeResource(this.Resources, e.OldTheme.APMThemeResource, e.NewTheme.APMThemeResource);
        }

        #endregion

        #region ItemContainerGenerator

        /// <summary>
        /// The item is stashed in _currentItem because GetContainerForItemOverride gets no item
        /// argument. This relies on the generator calling this method and then
        /// GetContainerForItemOverride for the same item.
        /// </summary>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            _currentItem = item;
            // Turn off the default behavior, and always use the item
            // generator to generate containers
            return false;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            //Find out which type of item that we should create container for
            object item = _currentItem;
            // Clearing the field keeps one item's value from being reused for a later container
            // request.
            _currentItem = null;

            //It is a applicationmenu item, and not use data template to generate. Just create new
            //applicationmenuitemcontrol for it
            if (item is ApplicationMenuItem)
                return new ApplicationMenuItemControl();

            //The item could be using template selector with several templates, and take
            //one out to test whether it is ApplicationMenuItemControl
            Object template = ItemTemplateSelector.SelectTemplate(item, this);
            // The DataTemplate chosen by ItemTemplateSelector is instantiated with LoadContent,
            // and its root element becomes the container itself, so the template's root must be a
            // usable container.
            if (template != null)
            {
                object container = ((DataTemplate)template).LoadContent();
                return container as DependencyObject;
            }

            //If not, then this item could not use any kind of container for
            //display. May be the child item is not application menu item.
            return null;
        }

        protected override bool ShouldApplyItemContainerStyle(DependencyObject container, object item)
        {
            // Only ApplicationMenuItem can have the style
            if (item is ApplicationMenuItem)
                return base.ShouldApplyItemContainerStyle(container, item);
            // Items that are not ApplicationMenuItem keep only the look their own template gives
            // them; ItemContainerStyle is not applied to them.
            return false;
        }



        #endregion

        #region keyboard navigation

        /// <summary>
        /// Moves focus inside the items scroll viewer in the given direction, passing the popup's
        /// window handle to the helper. It returns true only when that helper reports success, and
        /// false when the scroll viewer was not found in the template.
        /// </summary>
        internal bool ItemsPaneMoveFocus(System.Windows.Input.FocusNavigationDirection direction)
        {
            UIElement element = _menuScrollViewer;
            if (element != null &&
                RibbonHelper.UIElementMoveFocusForPopup(element, direction, PopupHandle))
            {
                return true;
            }

            return false;
        }

        internal bool ItemsPaneMoveFocusByIndex(int index)
        {
            // ContainerFromIndex returns null for an index out of range or a container not yet
            // generated, for example -1 when Items is empty. Keyboard.Focus then gets null, yet
            // this method still returns true.
            DependencyObject container = ItemContainerGenerator.ContainerFromIndex(index);
            Keyboard.Focus(container as UIElement);
            return true;
        }

        internal bool MRUPaneMoveFocus(System.Windows.Input.FocusNavigationDirection direction)
        {
            // Same as ItemsPaneMoveFocus, but for the recent-file list; callers use a false result
            // to fall back to another pane.
            UIElement element = _recentFileList;
            if (element != null &&
                RibbonHelper.UIElementMoveFocusForPopup(element, direction, PopupHandle))
            {
                return true;
            }

            return false;
        }

        internal bool FooterPaneMoveFocus(System.Windows.Input.FocusNavigationDirection direction)
        {
            // Same pattern for the footer list, which is used with First/Last-style directions.
            UIElement element = _footerButtonList;
            if (element != null &&
                RibbonHelper.UIElementMoveFocusForPopup(element, direction, PopupHandle))
            {
                return true;
            }

            return false;
        }

        internal bool FooterPaneMoveFocusByIndex(int index)
        {
            UIElement element = _footerButtonList;
            ListBox listbox;
            // The footer field is typed ListBox, so the as-cast only filters out null. Like the
            // items version, it reports success even when no container exists at the index.
            if (element != null && (listbox = element as ListBox) != null)
            {
                DependencyObject container = listbox.ItemContainerGenerator.ContainerFromIndex(index);
                Keyboard.Focus(container as UIElement);
                return true;
            }

            return false;
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Keys are handled only when the input source's root visual is an
            // ApplicationMenuControl. That instance is then used for Items.Count, while the pane
            // fields come from this instance.
            ApplicationMenuControl appmenu = e.InputSource.RootVisual as ApplicationMenuControl;
            if (e.Handled || appmenu == null)
                return;
            // Down and Tab walk forward. If no pane has focus, focus goes to the first menu item.
            // From the recent list it goes to the next entry, or from the last entry to the first
            // footer button. From the footer it goes to the next button, or from the last button
            // back to the first menu item. Inside the items pane the key is left to default
            // navigation.
            if (e.Key == Key.Down || e.Key == Key.Tab)
            {
                DependencyObject focusedElement = e.OriginalSource as DependencyObject;
                if (focusedElement != null)
                {
                    // No pane has focus, for example right after the popup opened with focus on
                    // the menu button.
                    if (_menuScrollViewer != null && !_menuScrollViewer.IsKeyboardFocusWithin &&
                       !_recentFileList.IsKeyboardFocusWithin &&
                       !_footerButtonList.IsKeyboardFocusWithin)
                    {
                        if (ItemsPaneMoveFocus(FocusNavigationDirection.First))
                            e.Handled = true;
                    }
                    else if (_recentFileList != null && _recentFileList.IsKeyboardFocusWithin
                        && TreeHelper.IsVisualAncestorOf(_recentFileList, focusedElement))
                    {
                        //Get total count of recent item
                        int recentItemCount = _recentFileList.Items.Count;
                        // Recent entries are identified by their data item, so a focused element
                        // whose DataContext is not in Items gives -1.
                        int recentItemIndex = _recentFileList.Items.IndexOf((focusedElement as FrameworkElement).DataContext);
                        //find whether it's focus has changed
                        DependencyObject newFocusedElement = RibbonHelper.PredictFocus(focusedElement, FocusNavigationDirection.Down);
                        // Example with 5 recent entries: focus on index 4 satisfies 4 == 5 - 1 and
                        // moves to footer button 0. If PredictFocus finds nothing below, focus
                        // also leaves for the footer.
                        if (recentItemIndex == recentItemCount - 1 || newFocusedElement == null)
                        {
                            if (FooterPaneMoveFocusByIndex(0))
                                e.Handled = true;
                        }
                        else
                        {
                            if (RibbonHelper.Focus(newFocusedElement))
                                e.Handled = true;
                        }
                    }
                    else if (_footerButtonList != null && _footerButtonList.IsKeyboardFocusWithin
                        && TreeHelper.IsVisualAncestorOf(_footerButtonList, focusedElement))
                    {
                        // ItemsControlFromItemContainer returns the owner only when focusedElement
                        // is itself an item container, so focus on an inner element leaves the key
                        // unhandled here.
                        ItemsControl itemsControl = ItemsControl.ItemsControlFromItemContainer(focusedElement);
                        if (itemsControl != null)
                        {
                            //Get items count
                            int footerItemCount = itemsControl.Items.Count;
                            int footerItemIndex = itemsControl.ItemContainerGenerator.IndexFromContainer(focusedElement);
                            //Get next index or previous
                            if (footerItemIndex == footerItemCount - 1)
                            {
                                //Move focus to main item
                                if (ItemsPaneMoveFocus(System.Windows.Input.FocusNavigationDirection.First))
                                    e.Handled = true;
                            }
                            else
                            {
                                footerItemIndex++;
                                DependencyObject element = itemsControl.ItemContainerGenerator.ContainerFromIndex(footerItemIndex);
                                if (element != null)
                                {
                                    Keyboard.Focus(element as UIElement);
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
            }
            else if (e.Key == Key.Up)
            {
                DependencyObject focusedElement = e.OriginalSource as DependencyObject;
                if (focusedElement != null)
                {
                    if (_menuScrollViewer != null && !_menuScrollViewer.IsKeyboardFocusWithin &&
                        !_recentFileList.IsKeyboardFocusWithin &&
                        !_footerButtonList.IsKeyboardFocusWithin)
                    {
                        // With an empty footer list the index is -1, no container exists, and the
                        // helper still reports success, so the event is marked handled.
                        if (FooterPaneMoveFocusByIndex(_footerButtonList.Items.Count - 1))
                            e.Handled = true;
                    }
                    else if (_recentFileList != null && _recentFileList.IsKeyboardFocusWithin
                      && TreeHelper.IsVisualAncestorOf(_recentFileList, focusedElement))
                    {
                        int recentItemIndex = _recentFileList.Items.IndexOf((focusedElement as FrameworkElement).DataContext);
                        //find whether it's focus has changed
                        DependencyObject newFocusedElement = RibbonHelper.PredictFocus(focusedElement, FocusNavigationDirection.Up);
                        if (recentItemIndex == 0 || newFocusedElement == null)
                        {
                            if (ItemsPaneMoveFocusByIndex(appmenu.Items.Count - 1))
                                e.Handled = true;
                        }
                        else
                        {
                            if (RibbonHelper.Focus(newFocusedElement))
                                e.Handled = true;
                        }
                    }
                    else if (_footerButtonList != null && _footerButtonList.IsKeyboardFocusWithin
                 && TreeHelper.IsVisualAncestorOf(_footerButtonList, focusedElement))
                    {
                        ItemsControl itemsControl = ItemsControl.ItemsControlFromItemContainer(focusedElement);
                        if (itemsControl != null)
                        {
                            //Get focused footer itemindex
                            int footerItemIndex = itemsControl.ItemContainerGenerator.IndexFromContainer(focusedElement);
                            //Get next index or previous
                            if (footerItemIndex == 0)
                            {
                                // Falls back to the last main item when the recent list cannot
                                // take focus, for example when it is missing or has nothing
                                // focusable.
                                if (MRUPaneMoveFocus(System.Windows.Input.FocusNavigationDirection.Last))
                                    e.Handled = true;
                                else if (ItemsPaneMoveFocusByIndex(appmenu.Items.Count - 1))
                                    e.Handled = true;
                            }
                            else
                            {
                                footerItemIndex--;
                                if (FooterPaneMoveFocusByIndex(footerItemIndex))
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                }
            }
            else if (e.Key == Key.Left)
            {
                DependencyObject focusedElement = e.OriginalSource as DependencyObject;
                if (focusedElement != null)
                {
                    if (_menuScrollViewer != null && _menuScrollViewer.IsKeyboardFocusWithin
                        && TreeHelper.IsVisualAncestorOf(_menuScrollViewer, focusedElement))
                    {
                        // Marking the event handled without moving focus stops default Left
                        // navigation from leaving the items pane.
                        e.Handled = true;
                    }
                    else if (_recentFileList != null && _recentFileList.IsKeyboardFocusWithin
                        && TreeHelper.IsVisualAncestorOf(_recentFileList, focusedElement))
                    {
                        if (ItemsPaneMoveFocus(System.Windows.Input.FocusNavigationDirection.First))
                            e.Handled = true;
                    }
                    else if (_footerButtonList != null && _footerButtonList.IsKeyboardFocusWithin
                        && TreeHelper.IsVisualAncestorOf(_footerButtonList, focusedElement))
                    {
                        int footerItemCount = _footerButtonList.Items.Count;
                        int footerItemIndex = _footerButtonList.ItemContainerGenerator.IndexFromContainer(focusedElement);
                        if (footerItemIndex == 0)
                        {
                            // Wraps from the first footer button to the last; with 4 buttons,
                            // index 0 goes to index 3.
                            if (FooterPaneMoveFocusByIndex(footerItemCount - 1))
                                e.Handled = true;
                        }
                        else
                        {
                            footerItemIndex--;
                            if (FooterPaneMoveFocusByIndex(footerItemIndex))
                                e.Handled = true;
                        }
                    }
                }
            }
            else if (e.Key == Key.Right)
            {
                DependencyObject focusedElement = e.OriginalSource as DependencyObject;
                if (focusedElement != null)
                {
                    if (_menuScrollViewer != null && _menuScrollViewer.IsKeyboardFocusWithin
                        && TreeHelper.IsVisualAncestorOf(_menuScrollViewer, focusedElement))
                    {
                        ApplicationMenuItemControl menuItemControl = focusedElement as ApplicationMenuItemControl;
                        // Items that have children are not handled here, so Right stays free for
                        // whatever their own handling does with it.
                        if (menuItemControl != null && menuItemControl.IsTopMenu && !menuItemControl.HasItems)
                        {
                            if (MRUPaneMoveFocus(System.Windows.Input.FocusNavigationDirection.First))
                                e.Handled = true;
                        }
                    }
                    else if (_recentFileList != null && _recentFileList.IsKeyboardFocusWithin
                        && TreeHelper.IsVisualAncestorOf(_recentFileList, focusedElement))
                    {
                        e.Handled = true;
                    }
                    else if (_footerButtonList != null && _footerButtonList.IsKeyboardFocusWithin
                        && TreeHelper.IsVisualAncestorOf(_footerButtonList, focusedElement))
                    {
                        int footerItemIndex = _footerButtonList.ItemContainerGenerator.IndexFromContainer(focusedElement);
                        if (footerItemIndex == 0)
                        {
                            // Index 0 always goes to 1. This matches the modulo branch except with
                            // a single footer button, where modulo would give 0.
                            footerItemIndex++;
                            if (FooterPaneMoveFocusByIndex(footerItemIndex))
                                e.Handled = true;
                        }
                        else
                        {
                            // Wraps with modulo; with 4 buttons, index 3 gives (3 + 1) % 4 = 0.
                            footerItemIndex = (footerItemIndex + 1) % _footerButtonList.Items.Count;
                            if (FooterPaneMoveFocusByIndex(footerItemIndex))
                                e.Handled = true;
                        }
                    }
                }
            }
            else if (e.Key == Key.Home || e.Key == Key.PageUp)
            {
                DependencyObject focusedElement = e.OriginalSource as DependencyObject;
                if (focusedElement != null)
                {
                    if (_menuScrollViewer != null && _menuScrollViewer.IsKeyboardFocusWithin
                        && TreeHelper.IsVisualAncestorOf(_menuScrollViewer, focusedElement))
                    {
                        if (ItemsPaneMoveFocusByIndex(0))
                            e.Handled = true;
                    }
                    else if (_recentFileList != null && _recentFileList.IsKeyboardFocusWithin
                        && TreeHelper.IsVisualAncestorOf(_recentFileList, focusedElement))
                    {
                        if (MRUPaneMoveFocus(System.Windows.Input.FocusNavigationDirection.First))
                            e.Handled = true;
                    }
                }
            }
            else if (e.Key == Key.End || e.Key == Key.PageDown)
            {
                DependencyObject focusedElement = e.OriginalSource as DependencyObject;
                if (focusedElement != null)
                {
                    if (_menuScrollViewer != null && _menuScrollViewer.IsKeyboardFocusWithin
                        && TreeHelper.IsVisualAncestorOf(_menuScrollViewer, focusedElement))
                    {
                        if (ItemsPaneMoveFocusByIndex(appmenu.Items.Count - 1))
                            e.Handled = true;
                    }
                    else if (_recentFileList != null && _recentFileList.IsKeyboardFocusWithin
                        && TreeHelper.IsVisualAncestorOf(_recentFileList, focusedElement))
                    {
                        if (MRUPaneMoveFocus(System.Windows.Input.FocusNavigationDirection.Last))
                            e.Handled = true;
                    }
                }
            }
            else if (e.Key == Key.Space || e.Key == Key.Enter)
            {
                DependencyObject focusedElement = e.OriginalSource as DependencyObject;
                if (focusedElement != null)
                {
                    if (_footerButtonList != null && _footerButtonList.IsKeyboardFocusWithin
                       && TreeHelper.IsVisualAncestorOf(_footerButtonList, focusedElement))
                    {
                        UIElement element = RibbonUtil.GetDescendantByType(focusedElement as UIElement, typeof(ButtonBase)) as ButtonBase;
                        if (element != null)
                        {
                            // The popup is closed before the command executes, so the menu is
                            // already dismissed when the command runs.
                            _popup.IsOpen = false;
                            (element as ButtonBase).Command.Execute((focusedElement as FrameworkElement).DataContext);
                        }
                    }
                }
            }
            else if (e.Key == Key.LeftAlt || e.Key == Key.RightAlt)
            {
                // Alt closes the menu only when no key tip sequence is active; during key tip mode
                // the key is left for the key tip service.
                if (HcKeyTipService.Current.State == HcKeyTipService.KeyTipState.None)
                {
                    IsOpen = false;
                    e.Handled = true;
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Unlike the preview handler, this compares the exact runtime type, so a root visual
            // of a derived type is ignored. Only Escape is handled.
            if (e.Handled || e.InputSource.RootVisual.GetType() != typeof(ApplicationMenuControl))
                return;

            switch (e.Key)
            {
                case Key.Escape:
                    if (!e.Handled && IsOpen)
                    {
                        // First check if a menu item fold out is opened
                        // if it's opened we close that one instead of the
                        // whole pane
                        ApplicationMenuItemControl textBox = null;
                        // The loop stops at the first item whose container has an open submenu. If
                        // none is open, textBox keeps the last container found, whose
                        // IsSubmenuOpen is false, so the whole popup closes instead.
                        foreach (object item in Items)
                        {
                            ApplicationMenuItem menuItem = item as ApplicationMenuItem;
                            if (menuItem != null)
                            {
                                textBox = ItemContainerGenerator.ContainerFromItem(menuItem) as ApplicationMenuItemControl;
                                if (textBox != null && textBox.IsSubmenuOpen)
                                    break;
                            }
                        }
                        if (textBox != null && textBox.IsSubmenuOpen)
                        {
                            textBox.IsSubmenuOpen = false;
                            // The placeholder is shown again once the submenu fold-out it stood in
                            // for has closed.
                            if (SubmenuPlaceholder.Visibility != Visibility.Visible)
                                SubmenuPlaceholder.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            IsOpen = false;
                        }

                        e.Handled = true;
                    }
                    break;
            }
        }

        #endregion

        #region Override

        /// <summary>
        /// Called when the System.Windows.FrameworkElement.Template
        /// property changes.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _applicationMenuButton = GetTemplateChild(ApplicationMenuButtonTemplateName) as RibbonToggleButton;
            // Gives the menu button the key tip "F", which OnPreviewKeyTipAccessed later matches
            // by reference to open the menu.
            HcKeyTipService.SetKeyTip(_applicationMenuButton, "F");
            _popup = GetTemplateChild(PopupTemplateName) as Popup;
            // Popup_Opened resets item state and sets the initial focus each time the popup opens.
            _popup.Opened += new EventHandler(Popup_Opened);
            _menuPaneHost = GetTemplateChild(MenuPaneTemplateName) as Border;
            _menuScrollViewer = GetTemplateChild(MenuScrollViewerTemplateName) as ScrollViewer;
            _recentFileList = GetTemplateChild(RecentFileListTemplateName) as ItemsControl;
            // Leaving the recent list with the mouse clears keyboard focus; entering the footer
            // resets the menu items.
            _recentFileList.MouseLeave += new MouseEventHandler(RecentFileList_MouseLeave);
            _footerButtonList = GetTemplateChild(MainButtonsTemplateName) as ListBox;
            _footerButtonList.MouseEnter += new MouseEventHandler(FooterButtonList_MouseEnter);

            // The placeholder is stored in a dependency property rather than a field, so it can be
            // read or bound like any other property value.
            SubmenuPlaceholder = GetTemplateChild(SubmenuTemplateName) as FrameworkElement;

            //Init state
            Binding source = new Binding
            {
                Source = ComponentManager.ApplicationMenu.Source,
            };
            // The Binding has a Source and no Path, so it yields the object
            // ComponentManager.ApplicationMenu.Source refers to at this moment. If that property
            // later refers to another object, this binding keeps the first one.
            BindingOperations.SetBinding(this, ApplicationMenuControl.SourceProperty, source);
        }

        /// <summary>
        /// Clears IsItemSelected on every ApplicationMenuItem container, closes any open submenus
        /// and then clears keyboard focus. It does not reset _currentSelectedItem, so SelectedItem
        /// can still point at a container that is now deselected.
        /// </summary>
        private void ResetItemsState()
        {
            //Reset the open status of all sub menu item.
            foreach (object item in Items)
            {
                if (!(item is ApplicationMenuItem))
                    continue;
                ApplicationMenuItemControl menuitemControl = ItemContainerGenerator.ContainerFromItem(item) as ApplicationMenuItemControl;
                if (menuitemControl != null)
                {
                    menuitemControl.IsItemSelected = false;
                    if (menuitemControl.HasItems && menuitemControl.IsSubmenuOpen)
                        menuitemControl.IsSubmenuOpen = false;
                }
            }
            // Passing null to Keyboard.Focus clears keyboard focus.
            Keyboard.Focus(null);
        }

        private void FooterButtonList_MouseEnter(object sender, MouseEventArgs e)
        {
            ResetItemsState();
            // After the reset, no submenu is open, so the placeholder shows in the submenu area.
            SubmenuPlaceholder.Visibility = Visibility.Visible;
        }

        private void RecentFileList_MouseLeave(object sender, MouseEventArgs e)
        {
            Keyboard.Focus(null);

        }

        /// <summary>
        /// Each opening starts from a clean state. With no key tip active, focus goes to the menu
        /// button inside the popup window; when opened through key tips, focus goes to the first
        /// menu item so keyboard use can continue.
        /// </summary>
        void Popup_Opened(object sender, EventArgs e)
        {
            ResetItemsState();
            if (HcKeyTipService.Current.State == HcKeyTipService.KeyTipState.None)
            {
                RibbonHelper.KeyboardFocusForPopup(_applicationMenuButton, PopupHandle);
            }
            else
            {
                ItemsPaneMoveFocus(System.Windows.Input.FocusNavigationDirection.First);
            }
            SubmenuPlaceholder.Visibility = Visibility.Visible;
        }


        public RibbonToggleButton ApplicationMenuButton
        {
            get { return _applicationMenuButton; }
        }

        internal UIElement MenuPaneHost
        {
            get
            {
                return _menuPaneHost;
            }
        }

        internal ListBox FootButtonList
        {
            get
            {
                return _footerButtonList;
            }
        }

        /// <summary>
        /// Template element shown in the submenu area while no submenu is open; Escape and the
        /// footer's MouseEnter handler make it visible again.
        /// </summary>
        internal FrameworkElement SubmenuPlaceholder
        {
            get { return (FrameworkElement)GetValue(SubmenuPlaceholderProperty); }
            set { SetValue(SubmenuPlaceholderProperty, value); }
        }

        internal ApplicationMenuItemControl SelectedItem
        {
            get
            {
                return _currentSelectedItem;
            }
            set
            {
                // Keeps at most one container flagged IsItemSelected through this setter. Setting
                // the same value does nothing, and setting null only deselects the previous item.
                if (_currentSelectedItem != value)
                {
                    //Unselect old item
                    if (_currentSelectedItem != null)
                        _currentSelectedItem.IsItemSelected = false;
                    //Save new item
                    _currentSelectedItem = value;
                    //Set property for new selected item
                    if (_currentSelectedItem != null)
                        _currentSelectedItem.IsItemSelected = true;
                }
            }
        }

        /// <summary>
        /// Returns the window handle of the HwndSource that hosts the popup's child, which the
        /// focus helpers need for focus inside the popup window.
        /// </summary>
        internal IntPtr PopupHandle
        {
            get
            {
                var hs = PresentationSource.FromVisual(RibbonHelper.TryGetChild(_popup)) as HwndSource;
                if (hs != null)
                {
                    // _popup is loaded; get the handle (should not be 0)
                    return hs.Handle;
                }
                // Zero is returned while the popup's child has no HwndSource, for example before
                // the popup has ever opened.
                return IntPtr.Zero; // popup was not loaded; use 0 so it doesn't interfere
            }
        }

        #endregion

        #region Dependency Properties and Events

        /// <summary>
        /// Changing Source invalidates measure and arrange of this control and its parent; the
        /// change callback does nothing more.
        /// </summary>
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source",
                          typeof(ApplicationMenuSource),
                          typeof(ApplicationMenuControl),
                          new FrameworkPropertyMetadata((ApplicationMenuSource)null,
                                  FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange |
                                  FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange,
                                  new PropertyChangedCallback(OnSourcePropertyChanged)));

        internal static readonly DependencyProperty SubmenuPlaceholderProperty =
            DependencyProperty.Register("SubmenuPlaceholder",
                                       typeof(FrameworkElement),
                                       typeof(ApplicationMenuControl));

        /// <summary>
        /// Bubbling routed event whose handlers get the old and new bool values through
        /// RoutedPropertyChangedEventArgs.
        /// </summary>
        internal static readonly RoutedEvent ItemSelectedChangedEvent =
        EventManager.RegisterRoutedEvent("ItemSelectedChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<bool>), typeof(ApplicationMenuControl));

        public ApplicationMenuSource Source
        {
            get { return (ApplicationMenuSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        /// <summary>
        /// IsOpen
        /// </summary>
        public bool IsOpen
        {
            // Reads and writes go straight to the template popup, so IsOpen needs OnApplyTemplate
            // to have found PART_Popup.
            get
            {
                return _popup.IsOpen;
            }
            set
            {
                // Writing only when the value differs avoids re-setting the popup's IsOpen to the
                // value it already has.
                if (_popup.IsOpen != value)
                {
                    _popup.IsOpen = value;
                }
            }
        }

        #endregion


        #region PropertyChanged callbacks

        /// <summary>
        /// Source property changed callback.
        /// </summary>
        /// <param name="d">DependencyObject.</param>
        /// <param name="e">DependencyProperty Changed event arguments.</param>
        private static void OnSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion


        #region FrameWork-level names

        /// <summary>
        /// Template Part Name
        /// </summary>
        private const string ApplicationMenuButtonTemplateName = "PART_ApplicationMenuButton";
        /// <summary>
        /// Every name here must match an x:Name in the control template; a part that is not found
        /// yields null from GetTemplateChild.
        /// </summary>
        private const string PopupTemplateName = "PART_Popup";
        private const string MenuPaneTemplateName = "PART_MenuPane";
        private const string MenuScrollViewerTemplateName = "PART_SubMenuScrollViewer";
        private const string SubmenuTemplateName = "PART_SubmenuPlaceholder";
        private const string RecentFileListTemplateName = "PART_RecentFileList";
        private const string MainButtonsTemplateName = "PART_MainButtonsItemsPresenter";

        #endregion Framework-level names

        private RibbonToggleButton _applicationMenuButton = null;

        private Popup _popup = null;

        private Border _menuPaneHost = null;
        /// <summary>
        /// The pane fields are what the keyboard handlers test with IsKeyboardFocusWithin to decide
        /// which pane holds focus.
        /// </summary>
        private ScrollViewer _menuScrollViewer = null;
        private ItemsControl _recentFileList = null;
        private ListBox _footerButtonList = null;
        /// <summary>
        /// Backing field for SelectedItem; only that setter keeps it in step with the
        /// IsItemSelected flags.
        /// </summary>
        private ApplicationMenuItemControl _currentSelectedItem = null;
        /// <summary>
        /// Passes the item from IsItemItsOwnContainerOverride to GetContainerForItemOverride and is
        /// cleared as soon as it is read.
        /// </summary>
        private object _currentItem = null;
    }
}
