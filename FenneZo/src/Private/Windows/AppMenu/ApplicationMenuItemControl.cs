/*
 * Implements one entry of the application menu as a MenuItem subclass that builds its own child
 * containers, opens and closes its submenu popup, and routes mouse, keyboard and key-tip input.
 * Entering an item with the mouse resets the state of its siblings and opens its submenu at once.
 * IsItemSelected drives IsHighlighted and the delayed-close timer, and top-level items raise
 * ItemSelectedChangedEvent so selection and focus follow along. Opening a top-level submenu hides
 * the main menu's SubmenuPlaceholder, and closing it shows the placeholder again; the popup is
 * bound to that placeholder's position and size when the template is applied. The static
 * isManualClosePopup flag is written by CloseSubmenu and read by the popup's focus-loss handler,
 * which tells a deliberate close apart from focus simply leaving. Running an item's command first
 * closes the whole menu and any open submenus.
 */
namespace Solvania.Private.Windows.AppMenu
{
    using Solvania.JalveTor.KeyTip;
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;
    using Solvania.Windows;
    using Solvania.Internal.Windows;
    using ActivatingKeyTipEventArgs = System.Windows.Controls.ActivatingKeyTipEventArgs;
    using ActivatingKeyTipEventHandler = System.Windows.Controls.ActivatingKeyTipEventHandler;
    using KeyTipAccessedEventArgs = System.Windows.Controls.KeyTipAccessedEventArgs;
    using KeyTipAccessedEventHandler = System.Windows.Controls.KeyTipAccessedEventHandler;

    /// <summary>
    /// OnApplyTemplate looks up PART_Popup together with the scroll viewer, items presenter and two
    /// button parts by name. It uses the popup and the command button without a null check, so a
    /// template must supply both.
    /// </summary>
    [TemplatePart(Name = "PART_Popup", Type = typeof(Popup))]
    [StyleTypedProperty(Property = "ItemContainerStyle", StyleTargetType = typeof(ApplicationMenuItemControl))]
    internal class ApplicationMenuItemControl : MenuItem
    {
        /// <summary>
        /// A cached value of an item before the object model for the item has been initialized.
        /// </summary>
        private object _currentItem;
        /// <summary>
        /// This is the child item currently marked selected inside this item's submenu. It is
        /// changed only through SelectedItem, so the previous child's IsItemSelected is always
        /// cleared before the new child's is set.
        /// </summary>
        private ApplicationMenuItemControl _currentSelectedItem;

        /// <summary>
        /// Template part names
        /// </summary>
        private const string PopupTemplatePartName = "PART_Popup";
        /// <summary>
        /// This name is looked up in two ways: as a template part, and by FindName inside the popup
        /// in Popup_Opened, where the scroll viewer is given focus when the submenu opens.
        /// </summary>
        private const string MenuScrollViewerTemplateName = "PART_SubMenuScrollViewer";
        /// <summary>
        /// The key-tip handlers compare the source button's Name with these exact strings. The
        /// casing differs from PART_Popup, so the button names in the template must match these
        /// strings character for character.
        /// </summary>
        private const string CommandButtonTemplatePartName = "Part_CommandButton";
        private const string ArrowButtonTemplatePartName = "Part_ArrowButton";

        /// <summary>
        /// This field is null until a template is applied. It is used to tell whether keyboard
        /// focus is inside this item's submenu and to hook or unhook the top-level placement
        /// bindings.
        /// </summary>
        private Popup _popup;
        /// <summary>
        /// OnApplyTemplate clears this reference when the host is no longer a descendant of this
        /// control, so it never points into a template that has been discarded.
        /// </summary>
        private ApplicationMenuItemsPanelControl _itemsHost;

        /// <summary>
        /// These buttons are exposed to the rest of the assembly so that key-tip handling and the
        /// Enter/Space path can reach them. Enter and Space execute CommandButton's Command
        /// directly.
        /// </summary>
        internal RibbonButtonControl CommandButton;
        internal RibbonButtonControl ArrowButton;
        /// <summary>
        /// Template part names
        /// </summary>
        private const string ItemsPresenterTemplatePartName = "ItemsPresenter";

        /// <summary>
        /// This objects MenuItemsPresenter
        /// </summary>
        private ItemsPresenter _itemsPresenter;

        private ScrollViewer _menuScrollViewer;

        /// <summary>
        /// These display properties default to null. Text and Description have internal setters, so
        /// only assembly code assigns them, while the template reads them.
        /// </summary>
        internal static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(ApplicationMenuItemControl), new FrameworkPropertyMetadata(null));

        internal static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(ApplicationMenuItemControl), new FrameworkPropertyMetadata(null));

        internal static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(ApplicationMenuItemControl), new FrameworkPropertyMetadata(null));

        internal static readonly DependencyProperty LargeImageSourceProperty = DependencyProperty.Register("LargeImageSource", typeof(ImageSource), typeof(ApplicationMenuItemControl), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// This read-only property defaults to true. An item clears it on the containers
        /// it generates, in PrepareContainerForItemOverride. Items of the main menu keep true, which
        /// selects the top-level behaviour: placeholder bindings, selection events and the footer
        /// and MRU focus hand-off.
        /// </summary>
        private static readonly DependencyPropertyKey IsTopMenuPropertyKey = DependencyProperty.RegisterReadOnly("IsTopMenu", typeof(bool), typeof(ApplicationMenuItemControl), new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty IsTopMenuProperty = IsTopMenuPropertyKey.DependencyProperty;

        /// <summary>
        /// UpdateDropDownPosition computes this after each submenu opens, so the template can react
        /// to the side on which the popup ended up.
        /// </summary>
        private static readonly DependencyPropertyKey IsDropDownPositionedLeftPropertyKey = DependencyProperty.RegisterReadOnly("IsDropDownPositionedLeft", typeof(bool), typeof(ApplicationMenuItemControl), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty IsDropDownPositionedLeftProperty = IsDropDownPositionedLeftPropertyKey.DependencyProperty;

        /// <summary>
        /// The change callback copies the value into IsHighlighted and starts or cancels the
        /// delayed submenu close. For top-level items it also raises ItemSelectedChangedEvent.
        /// </summary>
        internal static readonly DependencyProperty IsItemSelectedProperty = DependencyProperty.Register("IsItemSelected", typeof(bool), typeof(ApplicationMenuItemControl), new FrameworkPropertyMetadata(false, OnIsItemSelectedChanged));

        /// <summary>
        /// Both timers are created on first use and discarded by StopTimer, which sets the field to
        /// null. A null field therefore means no open or close is pending.
        /// </summary>
        private DispatcherTimer _openSubmenuTimer;
        private DispatcherTimer _closeSubmenuTimer;
        /// <summary>
        /// This is NaN until the popup's position has been measured. It is reset to NaN each time
        /// the submenu opens and filled in by UpdateDropDownPosition.
        /// </summary>
        private double _popupOffsetY = double.NaN;

        /// <summary>
        /// The key-tip handlers are registered with EventManager.RegisterClassHandler, which
        /// applies them to the type. Every item therefore receives key-tip activation and access
        /// events through the static thunks below.
        /// </summary>
        public ApplicationMenuItemControl()
        {
        }

        static ApplicationMenuItemControl()
        {
            Type ownerType = typeof(ApplicationMenuItemControl);
            // The default style is looked up under this type instead of MenuItem's.
            DefaultStyleKeyProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(ownerType));
            // Items must be focusable so that arrow-key navigation and Keyboard.Focus can place
            // focus on them.
            FocusableProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(true));

            // Child items are laid out by the dedicated panel. The template is sealed because a
            // metadata default is shared by every instance and must not change afterwards.
            ItemsPanelTemplate itemsPanelTemplate = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(ApplicationMenuItemsPanelControl)));
            itemsPanelTemplate.Seal();
            ItemsPanelProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(itemsPanelTemplate));

            // Overriding the metadata attaches OnIsSubmenuOpenChanged, which runs on every open
            // and close of any item's submenu.
            IsSubmenuOpenProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(false, OnIsSubmenuOpenChanged));

            // The class handler for the bubbling selection event is OnItemSelectedChanged. Because
            // the raising item is itself of this type, its own handler is the first in the route.
            EventManager.RegisterClassHandler(ownerType, ApplicationMenuControl.ItemSelectedChangedEvent, new RoutedPropertyChangedEventHandler<bool>(OnItemSelectedChanged));
            // Executing ApplicationMenuItemCommand on an item toggles that item's submenu.
            CommandManager.RegisterClassCommandBinding(ownerType, new CommandBinding(InternalCommandRegisterManager.ApplicationMenuItemCommand, OnExecuteApplicationMenuItemCommandThunk));

            // KeyTip support
            EventManager.RegisterClassHandler(ownerType, HcKeyTipService.ActivatingKeyTipEvent, new ActivatingKeyTipEventHandler(OnActivatingKeyTipThunk));
            EventManager.RegisterClassHandler(ownerType, HcKeyTipService.PreviewKeyTipAccessedEvent, new KeyTipAccessedEventHandler(OnPreviewKeyTipAccessedThunk));
        }

        /// <summary>
        /// Hidden or collapsed items ignore key-tip activation, so they do not position any key
        /// tips.
        /// </summary>
        private static void OnActivatingKeyTipThunk(object sender, ActivatingKeyTipEventArgs e)
        {
            ApplicationMenuItemControl menuItemControl = sender as ApplicationMenuItemControl;
            if (menuItemControl != null && menuItemControl.Visibility == Visibility.Visible)
            {
                menuItemControl.OnActivatingKeyTip(e);
            }
        }

        /// <summary>
        /// This field is static, so one flag is shared by every item. CloseSubmenu records whether
        /// the last close was requested explicitly, and Popup_PreviewLostKeyboardFocus consumes the
        /// flag and resets it to false.
        /// </summary>
        private static bool isManualClosePopup = false;

        /// <summary>
        /// Called when a KeyTip activates (sets up KeyTip positioning)
        /// </summary>
        /// <param name="e">Event args</param>
        internal virtual void OnActivatingKeyTip(ActivatingKeyTipEventArgs e)
        {
            // Any RibbonButtonControl source marks the event handled. Only the two named template
            // buttons get a custom placement; any other button keeps the placement already in the
            // event args.
            RibbonButtonControl keyTipSourceElement = e.OriginalSource as RibbonButtonControl;
            if (keyTipSourceElement != null)
            {
                // The command button's key tip is aligned to the button's left edge, centred
                // vertically and shifted 10 units to the right.
                if (keyTipSourceElement.Name == CommandButtonTemplatePartName)
                {
                    Debug.WriteLine("ApplicationMenuItemControl.OnActivatingKeyTip CommandButton");
                    e.KeyTipHorizontalPlacement = KeyTipHorizontalPlacement.KeyTipLeftAtTargetLeft;
                    e.KeyTipVerticalPlacement = KeyTipVerticalPlacement.KeyTipCenterAtTargetCenter;
                    e.KeyTipHorizontalOffset = 10.0;
                }
                else if (keyTipSourceElement.Name == ArrowButtonTemplatePartName)
                {
                    Debug.WriteLine("ApplicationMenuItemControl.OnActivatingKeyTip ArrowButton");
                    // The arrow button's key tip is centred horizontally with its top at the
                    // button's vertical centre, then shifted 5 units down.
                    e.KeyTipHorizontalPlacement = KeyTipHorizontalPlacement.KeyTipCenterAtTargetCenter;
                    e.KeyTipVerticalPlacement = KeyTipVerticalPlacement.KeyTipTopAtTargetCenter;
                    e.KeyTipVerticalOffset = 5.0;
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// As with activation, a hidden item does not react to key-tip access.
        /// </summary>
        private static void OnPreviewKeyTipAccessedThunk(object sender, KeyTipAccessedEventArgs e)
        {
            ApplicationMenuItemControl menuItemControl = sender as ApplicationMenuItemControl;
            if (menuItemControl != null && menuItemControl.Visibility == Visibility.Visible)
            {
                menuItemControl.OnPreviewKeyTipAccessed(e);
            }
        }

        /// <summary>
        /// Called whenever a KeyTip is invoked while this control is focused
        /// </summary>
        /// <param name="e">Args describing the KeyTip being invoked.</param>
        protected virtual void OnPreviewKeyTipAccessed(KeyTipAccessedEventArgs e)
        {
            // Only the command button's key tip is intercepted here. Arrow-button key tips and
            // other sources pass through untouched.
            RibbonButtonControl keyTipSourceElement = e.OriginalSource as RibbonButtonControl;
            if (keyTipSourceElement != null && keyTipSourceElement.Name == CommandButtonTemplatePartName)
            {
                // The event tunnels through every ancestor item, so the item that owns the button
                // may be a descendant of this one. All decisions below therefore use itemControl,
                // not this.
                ApplicationMenuItemControl itemControl = keyTipSourceElement.TemplatedParent as ApplicationMenuItemControl;

                if (itemControl is not null)
                {
                    if (itemControl.CanOpenSubMenu)
                    {
                        // The submenu opens only when it is closed and the bound data item has no
                        // SplitKeyTip. A split item, or one whose DataContext is not an
                        // ApplicationMenuItem, falls through unhandled to default key-tip
                        // processing.
                        if (!itemControl.IsSubmenuOpen && (((itemControl.DataContext) is ApplicationMenuItem apmItem) && (apmItem.SplitKeyTip == null)))
                        {
                            // Open submenu
                            Debug.WriteLine("ApplicationMenuItemControl.OnPreviewKeyTipAccessed OpenSubmenu");
                            itemControl.OpenSubmenu();
                            // Target $PARENT_SCOPE arrow button
                            e.TargetKeyTipScope = itemControl.ArrowButton;
                            // Marking the event handled stops further tunnelling once the submenu
                            // has been opened and the key-tip scope has been redirected.
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        // A leaf item's key tip shuts the menu. The owning submenu is closed as a
                        // manual close, so the focus-loss handler lets focus go instead of
                        // reopening it, and then the whole application menu is closed.
                        Debug.WriteLine("ApplicationMenuItemControl.OnPreviewKeyTipAccessed Close popup");

                        // Select parent network visuals. This is part of the MouseUI keyboard navigation and not a KeyTip specific command.
                        ApplicationMenuItemControl parentItemControl = itemControl.ParentItemsControl as ApplicationMenuItemControl;
                        if (parentItemControl != null && parentItemControl.CanOpenSubMenu && parentItemControl.IsSubmenuOpen)
                        {
                            CloseSubmenu(parentItemControl, true);
                        }

                        ComponentManager.ApplicationMenu.IsOpen = false;
                    }
                }
                else
                {
                    // Reached only when the command button is not templated inside an
                    // ApplicationMenuItemControl.
                    Debug.Assert(false, "AppMenuItem.OnPreviewKeyTipAccessed, ItemControl[null]");
                }
            }
        }

        /// <summary>
        /// This is null until OnApplyTemplate runs. HookPopupForTopLevelMenuItem and
        /// UnhookPopupForTopLevelMenuItem read it.
        /// </summary>
        internal System.Windows.Controls.Primitives.Popup Popup
        {
            get
            {
                return _popup;
            }
        }

        /// <summary>
        /// Returns the ItemsControl that generated this container: ApplicationMenuControl for
        /// top-level items, the parent item for nested ones, or null when no ItemsControl generated
        /// it.
        /// </summary>
        private ItemsControl ParentItemsControl
        {
            get { return ItemsControlFromItemContainer(this); }
        }

        public bool IsTopMenu
        {
            get { return (bool)GetValue(IsTopMenuPropertyKey.DependencyProperty); }
            internal set { SetValue(IsTopMenuPropertyKey, value); }
        }

        public bool IsDropDownPositionedLeft
        {
            get { return (bool)GetValue(IsDropDownPositionedLeftProperty); }
            private set { SetValue(IsDropDownPositionedLeftPropertyKey, value); }
        }

        internal bool IsItemSelected
        {
            get { return (bool)GetValue(IsItemSelectedProperty); }
            set { SetValue(IsItemSelectedProperty, value); }
        }

        /// <summary>
        /// Checkable items never open a submenu, even when they have children. The property is
        /// virtual so derived items can change the rule.
        /// </summary>
        internal virtual bool CanOpenSubMenu
        {
            get { return HasItems && !IsCheckable; }
        }

        /// <summary>
        /// The setter moves IsItemSelected from the old child to the new one, and through
        /// OnIsItemSelectedChanged it also moves IsHighlighted. Assigning the current value does
        /// nothing.
        /// </summary>
        private ApplicationMenuItemControl SelectedItem
        {
            get { return _currentSelectedItem; }
            set
            {
                if (_currentSelectedItem != value)
                {
                    if (_currentSelectedItem != null)
                    {
                        _currentSelectedItem.IsItemSelected = false;
                    }
                    _currentSelectedItem = value;
                    if (_currentSelectedItem != null)
                    {
                        _currentSelectedItem.IsItemSelected = true;
                    }
                }
            }
        }

        internal ApplicationMenuItemsPanelControl InternalItemsHost
        {
            get
            {
                return _itemsHost;
            }
            set
            {
                _itemsHost = value;
            }
        }

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        public ImageSource LargeImageSource
        {
            get { return (ImageSource)GetValue(LargeImageSourceProperty); }
            set { SetValue(LargeImageSourceProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            internal set { SetValue(TextProperty, value); }
        }

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            internal set { SetValue(DescriptionProperty, value); }
        }

        /// <summary>
        /// OnIsSubmenuOpenChanged sets this when a submenu closes while the pointer is still over
        /// an item that can open one.
        /// </summary>
        internal bool IgnoreNextMouseLeave { get; set; }

        /// <summary>
        /// Returning false makes the generator ask GetContainerForItemOverride for a container.
        /// That method reads the cached item and clears it.
        /// </summary>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            // Cache the value of the item in-case the object model for the ItemsControl
            // this MenuItem is hosted in has not been initialized yet, allowing us to
            // perform a cast of the item to the appropriate wrapper.
            _currentItem = item;
            return false;
        }

        /// <summary>
        /// ItemContainer generator will call this to generate a MenuItem.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            // The cached item is cleared as soon as it is read, so a stale value cannot leak into
            // the next container request.
            object item = _currentItem;

            // Clear the cached value
            _currentItem = null;

            // ApplicationMenuItem data gets a nested item control. Any other item is rendered from
            // the content of its selected DataTemplate, and no container is returned when no
            // template is chosen.
            if (item is ApplicationMenuItem)
            {
                return new ApplicationMenuItemControl();
            }
            else
            {
                // Use the template specified in the outer itemscontrols ItemsTemplate property to
                // create the visual output. It may contain bindings to child properties of the context
                // object specified in its databinding statement.
                DataTemplate container = ItemTemplateSelector.SelectTemplate(item, this);
                if (container != null)
                {
                    object treeNode = container.LoadContent();
                    return treeNode as DependencyObject;
                }
                else
                {
                    return null;
                }
            }
        }

        protected override bool ShouldApplyItemContainerStyle(DependencyObject container, object item)
        {
            // The container style applies only to ApplicationMenuItem data. Elements loaded from a
            // template for other items keep their own look.
            if (item is ApplicationMenuItem)
            {
                return base.ShouldApplyItemContainerStyle(container, item);
            }

            return false;
        }

        /// <summary>
        /// Prepare the element to display the item.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ApplicationMenuItemControl itemControl = element as ApplicationMenuItemControl;
            if (itemControl is not null)
            {
                // Every item clears IsTopMenu on the containers it generates. This
                // runs after base preparation has applied the container style.
                itemControl.IsTopMenu = false;
            }
        }

        /// <summary>
        /// Each step acts only when its state is not already set, so calling this repeatedly is
        /// harmless.
        /// </summary>
        internal void FocusOrSelect()
        {
            if (!IsKeyboardFocusWithin)
            {
                Focus();
            }

            if (!IsItemSelected)
            {
                IsItemSelected = true;
            }

            // this is really only needed in the case where there were no
            // other items highlighted in this menu
            if (IsItemSelected && !IsHighlighted)
            {
                IsHighlighted = true;
            }
        }

        private void UpdateIsPressed()
        {
            // The item counts as pressed only while the left button is down and the pointer lies
            // within the item's own render bounds. For example, with RenderSize 200×30, a position
            // of (210, 10) leaves IsPressed false even when IsMouseOver is true.
            Rect bounds = new Rect(new Point(), RenderSize);
            if (Mouse.LeftButton == MouseButtonState.Pressed && IsMouseOver && bounds.Contains(Mouse.GetPosition(this)))
            {
                IsPressed = true;
            }
            else
            {
                IsPressed = false;
            }
        }

        /// <summary>
        /// Returns true only for a top-level item when the pointer is inside the menu pane and the
        /// element under the pointer has an ApplicationMenuItem DataContext whose container in the
        /// main list is this item.
        /// </summary>
        private bool IsMouseInMainMenuList()
        {
            ApplicationMenuControl applicationMenuControl = ParentItemsControl as ApplicationMenuControl;
            if (applicationMenuControl != null && IsMouseWithin(applicationMenuControl.MenuPaneHost))
            {
                IInputElement target = Mouse.PrimaryDevice.Target;
                if (target is FrameworkElement targetElement && targetElement.DataContext is ApplicationMenuItem item)
                {
                    // ContainerFromItem maps the data item back to its container in the main list.
                    // An item inside a submenu has no container there, so the result is null and
                    // the method returns false.
                    ApplicationMenuItemControl itemControl = ParentItemsControl.ItemContainerGenerator.ContainerFromItem(item) as ApplicationMenuItemControl;
                    if (itemControl is not null && itemControl == this)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Works only for top-level items. It clears highlight, selection and pressed state on
        /// every main-list item, including this one. Clearing IsItemSelected on a sibling starts
        /// that sibling's own delayed close through OnIsItemSelectedChanged.
        /// </summary>
        private void ResetMenuItemsState()
        {
            ApplicationMenuControl applicationMenuControl = ParentItemsControl as ApplicationMenuControl;
            if (applicationMenuControl is not null)
            {
                foreach (object item in applicationMenuControl.Items)
                {
                    if (!(item is ApplicationMenuItem))
                    {
                        continue;
                    }

                    ApplicationMenuItemControl itemControl = ParentItemsControl.ItemContainerGenerator.ContainerFromItem(item) as ApplicationMenuItemControl;
                    if (itemControl is not null)
                    {
                        itemControl.IsHighlighted = false;
                        itemControl.IsItemSelected = false;
                        itemControl.IsPressed = false;
                        if (itemControl.HasItems)
                        {
                            if (itemControl.IsSubmenuOpen && itemControl != this)
                            {
                                itemControl.SetTimerToCloseSubmenu();
                            }
                        }
                    }
                }
            }

            // Moving the mouse over this item in the main list dismisses any key tips that are
            // showing.
            if (IsMouseInMainMenuList())
            {
                HcKeyTipService.Current.DismissKeyTipsByAPMMouseMove();
            }
        }

        /// <summary>
        /// The order matters. Every item is reset first, which may start this item's own close
        /// timer. The submenu then opens at once rather than after the hover delay. Finally,
        /// setting IsItemSelected cancels that pending close through its change callback.
        /// </summary>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            ResetMenuItemsState();

            if (CanOpenSubMenu)
            {
                OpenSubmenu();
            }

            IsHighlighted = true;
            IsItemSelected = true;

            UpdateIsPressed();
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            // While key tips are showing, leaving an item whose submenu is open is swallowed, so
            // MenuItem's own leave handling does not run.
            if (IsSubmenuOpen && HasItems && HcKeyTipService.Current.State != HcKeyTipService.KeyTipState.None)
            {
                e.Handled = true;
            }
            else
                base.OnMouseLeave(e);
        }

        /// <summary>
        /// If the submenu is already open, any pending close is cancelled instead. Otherwise a
        /// one-shot open timer is started or restarted. The Tick handler discards the timer before
        /// opening, so the next call builds a fresh one.
        /// </summary>
        private void SetTimerToOpenSubmenu()
        {
            if (IsSubmenuOpen)
            {
                StopTimer(ref _closeSubmenuTimer);
            }
            else
            {
                if (_openSubmenuTimer == null)
                {
                    _openSubmenuTimer = new DispatcherTimer(DispatcherPriority.Input);
                    _openSubmenuTimer.Tick += (a, b) =>
                    {
                        StopTimer(ref _openSubmenuTimer);
                        OpenSubmenu();
                    };
                }
                else
                {
                    _openSubmenuTimer.Stop();
                }

                StartTimer(_openSubmenuTimer);
            }
        }

        /// <summary>
        /// This mirrors SetTimerToOpenSubmenu. If the submenu is already closed, any pending open
        /// is cancelled; otherwise a one-shot close timer is started or restarted, and on Tick it
        /// closes this item's submenu as a non-manual close.
        /// </summary>
        internal void SetTimerToCloseSubmenu()
        {
            if (!IsSubmenuOpen)
            {
                StopTimer(ref _openSubmenuTimer);
            }
            else
            {
                if (_closeSubmenuTimer == null)
                {
                    _closeSubmenuTimer = new DispatcherTimer(DispatcherPriority.Input);
                    _closeSubmenuTimer.Tick += (a, b) =>
                    {
                        StopTimer(ref _closeSubmenuTimer);
                        CloseSubmenu(this);
                    };
                }
                else
                {
                    _closeSubmenuTimer.Stop();
                }

                StartTimer(_closeSubmenuTimer);
            }
        }

        /// <summary>
        /// Focuses the first generated child container whose DataContext is an ApplicationMenuItem
        /// and skips other template content. Returns false when no child qualifies, so the caller
        /// leaves the key unhandled.
        /// </summary>
        private bool KeyboardNavigateToItemsStart()
        {
            if (Items.Count <= 0)
            {
                return false;
            }
            DependencyObject depObj = null;
            for (int i = 0; i < Items.Count; i++)
            {
                depObj = ItemContainerGenerator.ContainerFromIndex(i);
                if ((depObj as FrameworkElement).DataContext is ApplicationMenuItem)
                {
                    Keyboard.Focus(depObj as UIElement);
                    return true;
                }
                else
                {
                    Debug.WriteLine("ApplicationMenuItemControl.KeyboardNavigateToItemsStart not ApplicationMenuItem");
                }
            }
            return false;
        }

        /// <summary>
        /// Same as KeyboardNavigateToItemsStart, but it scans from the last child backwards.
        /// </summary>
        private bool KeyboardNavigateToItemsEnd()
        {
            if (Items.Count <= 0)
            {
                return false;
            }
            DependencyObject depObj = null;
            for (int i = Items.Count - 1; i >= 0; i--)
            {
                depObj = ItemContainerGenerator.ContainerFromIndex(i);
                if ((depObj as FrameworkElement).DataContext is ApplicationMenuItem)
                {
                    Keyboard.Focus(depObj as UIElement);
                    return true;
                }
                else
                {
                    Debug.WriteLine("ApplicationMenuItemControl.KeyboardNavigateToItemsEnd not ApplicationMenuItem");
                }
            }
            return false;
        }

        /// <summary>
        /// Moves focus to the nearest earlier selectable sibling. From the first item, a top-level
        /// item hands focus to the last footer button and reports success, while a nested item
        /// wraps to the last sibling. For example, with 4 siblings and this item at index 0 in a
        /// submenu, the search starts at 3 and walks down to 0.
        /// </summary>
        private bool KeyboardNavigateUp()
        {
            ItemsControl parent = ItemsControl.ItemsControlFromItemContainer(this);

            int itemsCount = parent.Items.Count;
            int currentIndex = parent.ItemContainerGenerator.IndexFromContainer(this);

            currentIndex--;
            if (currentIndex < 0)
            {
                if (IsTopMenu)
                {
                    ApplicationMenuControl applicationMenuControl = parent as ApplicationMenuControl;
                    if (applicationMenuControl != null)
                    {
                        applicationMenuControl.FooterPaneMoveFocusByIndex(applicationMenuControl.FootButtonList.Items.Count - 1);
                    }

                    // Returns true even when the parent is not an ApplicationMenuControl, so the
                    // key counts as consumed.
                    return true;
                }
                else
                {
                    currentIndex = itemsCount - 1;
                }
            }

            for (; currentIndex >= 0; currentIndex--)
            {
                if (KeyboardNavigateToItem(currentIndex))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Moves focus to the nearest later selectable sibling. For example, with 5 siblings and
        /// this item at index 4, the index becomes 5, which equals the count. A top-level item then
        /// tries the MRU pane first and falls back to the first footer button; a nested item wraps
        /// to index 0.
        /// </summary>
        private bool KeyboardNavigateDown()
        {
            ItemsControl parent = ItemsControl.ItemsControlFromItemContainer(this);

            int itemsCount = parent.Items.Count;
            int currentIndex = parent.ItemContainerGenerator.IndexFromContainer(this);

            currentIndex++;
            if (currentIndex == itemsCount)
            {
                if (IsTopMenu)
                {
                    ApplicationMenuControl applicationMenuControl = parent as ApplicationMenuControl;
                    if (applicationMenuControl != null && !applicationMenuControl.MRUPaneMoveFocus(FocusNavigationDirection.First))
                    {
                        applicationMenuControl.FooterPaneMoveFocusByIndex(0);
                    }

                    return true;
                }
                else
                {
                    currentIndex = 0;
                }
            }

            for (; currentIndex < itemsCount; currentIndex++)
            {
                if (KeyboardNavigateToItem(currentIndex))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns false for containers that are not ApplicationMenuItem, so the callers' loops
        /// keep searching in their direction.
        /// </summary>
        private bool KeyboardNavigateToItem(int index)
        {
            ItemsControl parent = ItemsControl.ItemsControlFromItemContainer(this);

            DependencyObject item = parent.ItemContainerGenerator.ContainerFromIndex(index);
            if ((item as FrameworkElement).DataContext is ApplicationMenuItem)
            {
                Keyboard.Focus(item as UIElement);
                return true;
            }
            else
            {
                Debug.WriteLine("ApplicationMenuItemControl.KeyboardNavigateToItem not ApplicationMenuItem");
                return false;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Keys are handled only when the input root is the ApplicationMenuControl. Nested
            // items see the same bubbling KeyDown before their ancestors, so an already handled
            // event stops outer items from acting a second time.
            if (e.Handled
             || !e.InputSource.RootVisual.GetType().Equals(typeof(ApplicationMenuControl)))
            {
                return;
            }

            switch (e.Key)
            {
                // These keys operate on this item's own children. They have an effect when focus
                // is inside this item's submenu and the key has bubbled up to it.
                case Key.PageUp:
                case Key.Home:
                    if (KeyboardNavigateToItemsStart())
                    {
                        e.Handled = true;
                    }
                    break;
                case Key.PageDown:
                case Key.End:
                    if (KeyboardNavigateToItemsEnd())
                    {
                        e.Handled = true;
                    }
                    break;

                // On a leaf item inside a submenu, Left closes the parent's submenu as a manual
                // close, shows the main placeholder again and returns focus to the parent.
                // Otherwise, when the submenu's scroll viewer has focus, the open submenu it
                // belongs to is closed the same way. Left is always marked handled.
                case Key.Left:
                    ApplicationMenuItemControl item = e.OriginalSource as ApplicationMenuItemControl;
                    if (item is not null && item.CanOpenSubMenu == false)
                    {
                        ApplicationMenuItemControl parentItemControl = item.ParentItemsControl as ApplicationMenuItemControl;
                        if (parentItemControl is not null)
                        {
                            CloseSubmenu(parentItemControl, true);

                            // For deeper nesting, the grandparent is not an
                            // ApplicationMenuControl, so the cast yields null and the placeholder
                            // is left as it is.
                            ShowSubmenuPlaceholder(parentItemControl.ParentItemsControl as ApplicationMenuControl);

                            Keyboard.Focus(parentItemControl);
                        }
                    }
                    else
                    {
                        ApplicationMenuItemControl itemControl;
                        if (e.OriginalSource is ScrollViewer sv && (itemControl = sv.TemplatedParent as ApplicationMenuItemControl) != null && itemControl.CanOpenSubMenu && itemControl.IsSubmenuOpen)
                        {
                            CloseSubmenu(itemControl, true);

                            ShowSubmenuPlaceholder(itemControl.ParentItemsControl as ApplicationMenuControl);

                            Keyboard.Focus(itemControl);
                        }
                    }
                    e.Handled = true;
                    break;

                case Key.Right:
                    // On the item itself, Right opens a closed submenu. When the submenu is
                    // already open, focus moves into it only for a split item with children and
                    // only while no item has focus. It goes to the child under the pointer if
                    // there is one, otherwise to the first selectable child.
                    if (e.OriginalSource.Equals(this) && HasItems && !IsSubmenuOpen)
                    {
                        OpenSubmenu();
                        e.Handled = true;
                    }
                    else if (IsSubmenuOpen)
                    {
                        ApplicationMenuItem dataContext = this.DataContext as ApplicationMenuItem;
                        if (dataContext != null && dataContext.IsSplit && dataContext.HasItems && !(Keyboard.FocusedElement is ApplicationMenuItemControl))
                        {
                            DependencyObject depObj = null;

                            for (int i = 0; i < Items.Count; i++)
                            {
                                depObj = ItemContainerGenerator.ContainerFromIndex(i);
                                if (depObj is FrameworkElement && (depObj as FrameworkElement).DataContext is ApplicationMenuItem && (depObj as FrameworkElement).IsMouseOver)
                                {
                                    Keyboard.Focus(depObj as UIElement);
                                    e.Handled = true;
                                    return;
                                }
                            }

                            KeyboardNavigateToItemsStart();
                            e.Handled = true;
                        }
                    }
                    break;

                case Key.Up:
                    // When no item has focus, for example when the submenu's scroll viewer has it,
                    // navigation starts from the child under the pointer and moves to the nearest
                    // earlier selectable child; from the first child it jumps to the last. With no
                    // child under the pointer, focus goes to the first child. When an item has
                    // focus, only that item moves to its previous sibling.
                    if (!(Keyboard.FocusedElement is ApplicationMenuItemControl))
                    {
                        DependencyObject depObj = null;
                        DependencyObject prevDepObj = null;

                        for (int i = 0; i < Items.Count; i++)
                        {
                            depObj = ItemContainerGenerator.ContainerFromIndex(i);
                            if (depObj is FrameworkElement && (depObj as FrameworkElement).DataContext is ApplicationMenuItem && (depObj as FrameworkElement).IsMouseOver)
                            {
                                Keyboard.Focus(depObj as UIElement);

                                if (i > 0)
                                {
                                    int prevItemIndex = i - 1;
                                    prevDepObj = ItemContainerGenerator.ContainerFromIndex(prevItemIndex);

                                    // An ungenerated container ends handling without marking the
                                    // key as handled.
                                    if (prevDepObj is null)
                                    {
                                        return;
                                    }

                                    // Walks backwards past containers that are not
                                    // ApplicationMenuItem and stops at index 0 whether or not that
                                    // one qualifies. The check that follows rejects a
                                    // non-qualifying result.
                                    while ((!((prevDepObj as FrameworkElement).DataContext is ApplicationMenuItem)) && prevItemIndex > 0)
                                    {
                                        prevItemIndex--;
                                        prevDepObj = ItemContainerGenerator.ContainerFromIndex(prevItemIndex);
                                    }
                                    if (prevItemIndex >= 0 && prevItemIndex < Items.Count && (prevDepObj as FrameworkElement) is not null && (prevDepObj as FrameworkElement).DataContext is ApplicationMenuItem)
                                    {
                                        Keyboard.Focus(prevDepObj as UIElement);
                                        e.Handled = true;
                                        return;
                                    }
                                }
                                else if (i == 0)
                                {
                                    if (KeyboardNavigateToItemsEnd())
                                    {
                                        e.Handled = true;
                                        return;
                                    }
                                }
                            }
                        }

                        if (KeyboardNavigateToItemsStart())
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        if (e.OriginalSource.Equals(this))
                        {
                            if (KeyboardNavigateUp())
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    break;

                case Key.Tab:
                // This mirrors Up in the opposite direction: it moves from the child under the
                // pointer to the next selectable child and wraps from the last child to the first.
                // Tab behaves exactly like Down here.
                case Key.Down:
                    if (!(Keyboard.FocusedElement is ApplicationMenuItemControl))
                    {
                        DependencyObject depObj = null;
                        DependencyObject prevDepObj = null;

                        for (int i = 0; i < Items.Count; i++)
                        {
                            depObj = ItemContainerGenerator.ContainerFromIndex(i);
                            if (depObj is FrameworkElement && (depObj as FrameworkElement).DataContext is ApplicationMenuItem && (depObj as FrameworkElement).IsMouseOver)
                            {
                                Keyboard.Focus(depObj as UIElement);
                                if (0 <= i && i < Items.Count - 1)
                                {
                                    int prevItemIndex = i = i + 1;
                                    prevDepObj = ItemContainerGenerator.ContainerFromIndex(prevItemIndex);

                                    if (prevDepObj is null)
                                    {
                                        return;
                                    }

                                    // Walks forward past containers that are not
                                    // ApplicationMenuItem and stops at the last index.
                                    while (!((prevDepObj as FrameworkElement).DataContext is ApplicationMenuItem) && prevItemIndex < Items.Count - 1)
                                    {
                                        prevItemIndex++;
                                        prevDepObj = ItemContainerGenerator.ContainerFromIndex(prevItemIndex);
                                    }
                                    if (prevItemIndex >= 0 && prevItemIndex < Items.Count && (prevDepObj as FrameworkElement) is not null && (prevDepObj as FrameworkElement).DataContext is ApplicationMenuItem)
                                    {
                                        Keyboard.Focus(prevDepObj as UIElement);
                                        e.Handled = true;
                                        return;
                                    }
                                }
                                else if (i == Items.Count - 1)
                                {
                                    if (KeyboardNavigateToItemsStart())
                                    {
                                        e.Handled = true;
                                        return;
                                    }
                                }
                            }
                        }

                        if (KeyboardNavigateToItemsStart())
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        if (e.OriginalSource.Equals(this))
                        {
                            if (KeyboardNavigateDown())
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    break;

                case Key.Enter:
                case Key.Space:
                    // On a closed item with children, Enter or Space opens the submenu. Otherwise,
                    // when the bound item has a CommandHandler, the menu is closed first and the
                    // command button's Command then runs with the button's DataContext as its
                    // parameter.
                    if (e.OriginalSource.Equals(this) && HasItems && !IsSubmenuOpen)
                    {
                        OpenSubmenu();
                        e.Handled = true;
                    }
                    else if (CommandButton is not null && this.DataContext is ApplicationMenuItem apmDataContext && apmDataContext.CommandHandler is not null)
                    {
                        CloseAllApplicationMenu(apmDataContext);
                        CommandButton.Command.Execute(CommandButton.DataContext);
                        e.Handled = true;
                    }
                    break;

                case Key.Escape:
                    if (!e.Handled)
                    {
                        // Escape on an item whose submenu is open closes it as a manual close,
                        // shows the placeholder again and puts focus back on the item. An item
                        // whose submenu is closed leaves Escape to its ancestors.
                        if (IsSubmenuOpen)
                        {
                            CloseSubmenu(this, true);
                            ShowSubmenuPlaceholder(ParentItemsControl as ApplicationMenuControl);
                            Keyboard.Focus(this);
                            e.Handled = true;
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        private void StartTimer(DispatcherTimer timer)
        {
            // The interval is half the system hover time. For example, a 400 ms hover time gives
            // 200 ms, the delay before a hover-driven open or close fires.
            timer.Interval = TimeSpan.FromMilliseconds(SystemParameters.MouseHoverTime.TotalMilliseconds / 2);
            timer.Start();
        }

        /// <summary>
        /// The field is passed by ref so it can be set to null. Later calls then create a new timer
        /// with a new Tick handler.
        /// </summary>
        private static void StopTimer(ref DispatcherTimer timer)
        {
            if (timer != null)
            {
                timer.Stop();
                timer = null;
            }
        }

        private const int CloseSubmenuTimerDelay = 100;

        /// <summary>
        /// Opens the drop-down associated with this item, if any.
        /// </summary>
        internal void OpenSubmenu()
        {
            // Does nothing when the item cannot open a submenu, so leaf and checkable items stay
            // closed.
            if (this.CanOpenSubMenu)
            {
                IsSubmenuOpen = true;
                if (this.IsTopMenu)
                {
                    // Force Popup to open
                    this.IsSubmenuOpen = true;
                }
            }
        }

        /// <summary>
        /// Acts on the given item, not necessarily this one, and only when it has children and is
        /// open. The flag is written before IsSubmenuOpen changes because closing can move focus
        /// and run the popup's focus-loss handler, which reads the flag. When the given item is not
        /// open, the flag keeps its previous value.
        /// </summary>
        internal void CloseSubmenu(ApplicationMenuItemControl menuItemControl, bool isMunual = false)
        {
            if (menuItemControl.HasItems)
            {
                if (menuItemControl.IsSubmenuOpen)
                {
                    isManualClosePopup = isMunual;
                    menuItemControl.IsSubmenuOpen = false;
                }
            }
        }

        /// <summary>
        /// Writes Visibility only when it would change. A null menu, which nested items pass, does
        /// nothing.
        /// </summary>
        internal void ShowSubmenuPlaceholder(ApplicationMenuControl menuControl)
        {
            if (menuControl is not null && menuControl.SubmenuPlaceholder.Visibility != Visibility.Visible)
            {
                menuControl.SubmenuPlaceholder.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Get template children and hook up an event handler
        /// </summary>
        public override void OnApplyTemplate()
        {
            if (InternalItemsHost != null)
            {
                // If we don't currently have a parent, get rid of this child.
                // In Cider, the Compiled Avalon Parser will generate different 
                // classes for our named template part children and keep them as
                // separate fields on the user control, so keeping a static 
                // reference to _itemsHost on the type isn't valid.  To make this work
                // we need to clear out our reference if our child gets removed.
                if (IsAncestorOf(InternalItemsHost) == false)
                {
                    InternalItemsHost = null;
                }
            }

            // Reset popup-related state when the template changes
            if (IsTopMenu)
            {
                // The old popup's bindings are cleared before the base call replaces the template
                // parts; the new popup is bound further down.
                UnhookPopupForTopLevelMenuItem(this);
            }

            base.OnApplyTemplate();

            _itemsPresenter = GetTemplateChild(ItemsPresenterTemplatePartName) as ItemsPresenter;
            // When the item has children, the presenter is measured with unbounded space, so the
            // children have a desired size before the popup first opens.
            if (HasItems)
            {
                _itemsPresenter.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            }

            _popup = GetTemplateChild(PopupTemplatePartName) as Popup;
            // The open, close and focus-loss handlers are attached to the popup of whichever
            // template has just been applied.
            _popup.Opened += new EventHandler(Popup_Opened);
            _popup.Closed += new EventHandler(Popup_Closed);
            _popup.PreviewLostKeyboardFocus += new KeyboardFocusChangedEventHandler(Popup_PreviewLostKeyboardFocus);

            _menuScrollViewer = GetTemplateChild(MenuScrollViewerTemplateName) as ScrollViewer;

            CommandButton = GetTemplateChild(CommandButtonTemplatePartName) as RibbonButtonControl;
            // A mouse click on the command button closes the menu when the clicked item has a
            // CommandHandler.
            CommandButton.Click += CommandButton_Click;

            ArrowButton = GetTemplateChild(ArrowButtonTemplatePartName) as RibbonButtonControl;

            this.IsKeyboardFocusedChanged -= ApplicationMenuItemControl_IsKeyboardFocusedChanged;
            this.IsKeyboardFocusedChanged += ApplicationMenuItemControl_IsKeyboardFocusedChanged;

            // A top-level popup is placed over the main menu's SubmenuPlaceholder and sized to it;
            // nested items keep the placement set by their template.
            if (IsTopMenu)
            {
                // Set up the binding for new popup
                HookPopupForTopLevelMenuItem(this, ParentItemsControl);
            }

            if (this.DataContext is ApplicationMenuItem apmItem)
            {
                // A RibbonToolTip on the data item receives the item's size and bindings to its
                // Image and LargeImage, so the tooltip images follow later changes to the item.
                if (apmItem.ToolTip is RibbonToolTip rtoolTip)
                {
                    rtoolTip.ImageSize = apmItem.Size;
                    rtoolTip.BindingDatas[RibbonToolTipBase.ImagePropertyName] = new Binding
                    {
                        Source = apmItem,
                        Path = new PropertyPath("Image")
                    };
                    rtoolTip.BindingDatas[RibbonToolTipBase.LargeImagePropertyName] = new Binding
                    {
                        Source = apmItem,
                        Path = new PropertyPath("LargeImage")
                    };
                }
            }
        }

        /// <summary>
        /// The test includes the edges. For a 100×50 element, a pointer at (100, 50) counts as
        /// inside, while (100.5, 0) or (−1, 10) does not.
        /// </summary>
        private bool IsMouseWithin(UIElement element)
        {
            Point mousePosition = Mouse.GetPosition(element);

            if (mousePosition.X < 0 || mousePosition.Y < 0)
            {
                return false;
            }

            if (mousePosition.X > element.RenderSize.Width || mousePosition.Y > element.RenderSize.Height)
            {
                return false;
            }

            return true;
        }

        private void Popup_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The parent is the main menu only for top-level items; nested items skip the
            // main-menu checks.
            ApplicationMenuControl applicationMenuControl = ParentItemsControl as ApplicationMenuControl;
            // When the pointer is on a different item of the main list, focus is allowed to leave,
            // because that item is taking over.
            if (applicationMenuControl is not null && IsMouseWithin(applicationMenuControl.MenuPaneHost))
            {
                IInputElement target = Mouse.PrimaryDevice.Target;
                if (target is FrameworkElement targetElement && targetElement.DataContext is ApplicationMenuItem item)
                {
                    ApplicationMenuItemControl itemControl = ParentItemsControl.ItemContainerGenerator.ContainerFromItem(item) as ApplicationMenuItemControl;
                    if (itemControl is not null)
                    {
                        if (itemControl != this)
                        {
                            return;
                        }
                    }
                }
            }

            // If mouse is under right pane button, dont close it's popup.
            if(applicationMenuControl is not null && IsMouseWithin(applicationMenuControl.FootButtonList))
            {
                return;
            }

            // When we are initialing keytips, we will make ApplicationMenu get focus.In this way, this function will be called.
            // So we need to check status of KeyTip and make sure we are not in initializing keytips.
            if (HcKeyTipService.Current.State != HcKeyTipService.KeyTipState.None)
            {
                return;
            }

            // If the new focus is one of our own children, don't close.
            ApplicationMenuItemControl newFocusedItem = e.NewFocus as ApplicationMenuItemControl;
            if (newFocusedItem is not null)
            {
                ApplicationMenuItemControl prPopup = newFocusedItem.ParentItemsControl as ApplicationMenuItemControl;
                if (prPopup is not null)
                {
                    return;
                }
            }

            // A manual close consumes the flag and lets focus leave. Any other loss of focus
            // reopens the submenu if it was closed, selects and highlights the item again, and
            // marks the event handled, which cancels the focus change.
            if (isManualClosePopup)
            {
                isManualClosePopup = false;
            }
            else
            {
                if (HasItems && IsSubmenuOpen == false)
                {
                    IsSubmenuOpen = true;
                    IsItemSelected = true;
                    // Fix item not selected when sub menu opened.
                    IsHighlighted = true;
                }

                e.Handled = true;
            }
        }

        private void Popup_Closed(object sender, EventArgs e)
        {
            Debug.Assert(IsHighlighted == false, "IsHighlighted==false");
            Debug.Assert(IsItemSelected == false, "IsItemSelected==false");
            Debug.Assert(IsSubmenuOpen == false, "IsSubmenuOpen==false");

            // Starts from the item under the pointer and falls back to this item. If the pointer's
            // data item has no container in this item's parent, the start is null and nothing is
            // changed.
            ApplicationMenuItemControl itemDis = this;
            IInputElement targetDis = Mouse.PrimaryDevice.Target;
            if (targetDis is FrameworkElement targetElementDis && targetElementDis.DataContext is ApplicationMenuItem itemControlDis)
            {
                itemDis = ParentItemsControl.ItemContainerGenerator.ContainerFromItem(itemControlDis) as ApplicationMenuItemControl;
            }

            ApplicationMenuControl applicationMenu = null;
            // Walks up through parent items until it reaches the one whose parent is the main
            // menu.
            for (; itemDis is not null; itemDis = itemDis.ParentItemsControl as ApplicationMenuItemControl)
            {
                applicationMenu = itemDis.ParentItemsControl as ApplicationMenuControl;
                if (applicationMenu is not null)
                {
                    break;
                }
            }

            // The placeholder is shown again only when that top-level item has no children. An
            // item that opens its own submenu leaves the placeholder hidden.
            if (applicationMenu is not null && !itemDis.HasItems)
            {
                ShowSubmenuPlaceholder(applicationMenu);
            }
        }

        private void CommandButton_Click(object sender, RoutedEventArgs e)
        {
            // Only data items that have a CommandHandler close the menu when clicked; other clicks
            // leave it open.
            if (e.OriginalSource is FrameworkElement fe && fe.DataContext is ApplicationMenuItem item && item.CommandHandler is not null)
            {
                CloseAllApplicationMenu(item);
            }
        }

        /// <summary>
        /// Closes the whole application menu first. It then closes the owning item's submenu and
        /// this item's own submenu as manual closes, so the focus-loss handler does not reopen
        /// them. The second close does nothing unless this item has children and is open.
        /// </summary>
        private void CloseAllApplicationMenu(ApplicationMenuItem apmDataContext)
        {
            Solvania.Windows.ComponentManager.AppMenu.IsOpen = false;
            ApplicationMenuItemControl applicationMenuItemControl = ParentItemsControl as ApplicationMenuItemControl;
            if (applicationMenuItemControl is not null)
            {
                if (applicationMenuItemControl.HasItems && applicationMenuItemControl.IsSubmenuOpen)
                {
                    CloseSubmenu(applicationMenuItemControl, true);
                }
            }
            if (CommandButton is not null && apmDataContext.CommandHandler is not null)
            {
                CloseSubmenu(this, true);
            }
        }

        private void Popup_Opened(object sender, EventArgs e)
        {
            // restore focus if the original focus is dropped
            ScrollViewer sv = _popup.FindName(MenuScrollViewerTemplateName) as ScrollViewer;
            // When focus did not land inside the popup, the submenu's scroll viewer takes it so
            // that arrow keys reach OnKeyDown.
            if (!_popup.IsKeyboardFocusWithin)
            {
                sv?.Focus();
            }

            ApplicationMenuControl applicationMenuControl = ParentItemsControl as ApplicationMenuControl;
            // For top-level items, the placeholder is hidden because the popup is placed over its
            // area. While key tips are active, the placeholder is left as it is.
            if (applicationMenuControl is not null && HcKeyTipService.Current.State == HcKeyTipService.KeyTipState.None)
            {
                if (applicationMenuControl.SubmenuPlaceholder.Visibility != Visibility.Collapsed)
                {
                    applicationMenuControl.SubmenuPlaceholder.Visibility = Visibility.Collapsed;
                }
            }
        }

        private void ApplicationMenuItemControl_IsKeyboardFocusedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Gaining focus selects and highlights the item. Losing it deselects the item unless
            // focus moved into the item's own popup.
            if ((bool)e.NewValue)
            {
                FocusOrSelect();
            }
            else
            {
                // When an item is selected, and a sub menu is opened, the focus could transform to sub menu
                // So an item that is not focused only because its sub menu has opened keeps IsItemSelected.
                if (!_popup.IsKeyboardFocusWithin)
                {
                    IsItemSelected = false;
                }
            }
        }

        internal void HookPopupForTopLevelMenuItem(ApplicationMenuItemControl menuItem, ItemsControl parentItemsControl)
        {
            Popup popup = menuItem.Popup;
            if (popup is not null)
            {
                // Relative placement with no offsets aligns the popup's top-left corner with the
                // placeholder's top-left corner. Width and height follow the placeholder's actual
                // size, so the submenu fills exactly that area and resizes with it.
                popup.Placement = PlacementMode.Relative;

                Binding placementTargetBinding = new Binding("SubmenuPlaceholder");
                placementTargetBinding.Source = parentItemsControl;
                BindingOperations.SetBinding(popup, Popup.PlacementTargetProperty, placementTargetBinding);

                placementTargetBinding = new Binding("SubmenuPlaceholder.ActualWidth");
                placementTargetBinding.Source = parentItemsControl;
                BindingOperations.SetBinding(popup, Popup.WidthProperty, placementTargetBinding);

                placementTargetBinding = new Binding("SubmenuPlaceholder.ActualHeight");
                placementTargetBinding.Source = parentItemsControl;
                BindingOperations.SetBinding(popup, Popup.HeightProperty, placementTargetBinding);
            }
        }

        internal void UnhookPopupForTopLevelMenuItem(ApplicationMenuItemControl menuItem)
        {
            Popup popup = menuItem.Popup;
            if (popup is not null)
            {
                // ClearValue removes both the bindings and any local values, so the popup falls
                // back to its template and style values.
                popup.ClearValue(Popup.PlacementProperty);
                popup.ClearValue(Popup.PlacementTargetProperty);
                popup.ClearValue(Popup.WidthProperty);
                popup.ClearValue(Popup.HeightProperty);
            }
        }

        private static void OnIsSubmenuOpenChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ApplicationMenuItemControl menuItem = (ApplicationMenuItemControl)sender;

            // A close (old value true) cancels the pending close, records IgnoreNextMouseLeave
            // when the pointer is still over the item, and shows the main placeholder again for
            // top-level items.
            if ((bool)e.OldValue == true)
            {
                StopTimer(ref menuItem._closeSubmenuTimer);

                if (menuItem.IsMouseOver && menuItem.CanOpenSubMenu)
                {
                    menuItem.IgnoreNextMouseLeave = true;
                }

                menuItem.ShowSubmenuPlaceholder(menuItem.ParentItemsControl as ApplicationMenuControl);
            }
            else
            {
                // An open cancels any pending open and clears a fixed presenter size. It also
                // resets the measured offset, makes sure the item is selected and schedules the
                // position update.
                StopTimer(ref menuItem._openSubmenuTimer);

                if (menuItem._itemsPresenter != null)
                {
                    menuItem._itemsPresenter.ClearValue(HeightProperty);
                    menuItem._itemsPresenter.ClearValue(WidthProperty);
                }
                menuItem._popupOffsetY = double.NaN;

                Debug.WriteLine("ApplicationMenuItemControl.OnIsSubmenuOpenChanged IsItemSelected {0}", !menuItem.IsItemSelected);
                if (!menuItem.IsItemSelected)
                {
                    menuItem.IsItemSelected = true;
                }

                // The update is deferred to Loaded priority because the popup child's screen
                // position is only final after layout has run.
                menuItem.Dispatcher.BeginInvoke(new DispatcherOperationCallback(menuItem.UpdateDropDownPosition), DispatcherPriority.Loaded, new object[1] { null });
            }

            // Both opening and closing clear the child selection, so no child stays marked from an
            // earlier visit.
            menuItem.SelectedItem = null;
        }

        /// <summary>
        /// Compares the screen X of this item and of the popup child. If the popup starts at or to
        /// the left of the item (LessThanOrClose), the drop-down is flagged as positioned left in
        /// left-to-right flow; right-to-left flow inverts the test. For example, an item at x = 300
        /// with a popup at x = 120 in left-to-right flow gives true.
        /// </summary>
        private object UpdateDropDownPosition(object arg)
        {
            if (_popup != null)
            {
                UIElement popupChild = _popup.Child;
                if (popupChild != null)
                {
                    Point location = PointToScreen(default);
                    Point location2 = popupChild.PointToScreen(default);

                    bool locationOverlaps = DoubleUtil.LessThanOrClose(location2.X, location.X);
                    IsDropDownPositionedLeft = (locationOverlaps && FlowDirection == FlowDirection.LeftToRight) || (!locationOverlaps && FlowDirection == FlowDirection.RightToLeft);
                    // The vertical offset is the item's screen Y minus the popup's. For example,
                    // 200 − 150 gives 50.
                    _popupOffsetY = location.Y - location2.Y;
                }
            }

            return null;
        }

        private static void OnIsItemSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ApplicationMenuItemControl item = (ApplicationMenuItemControl)d;
            // Selection is the single source of highlight. Deselecting starts the delayed close,
            // which acts only when the submenu is open, and selecting again cancels it. Moving off
            // an item and back within half the hover time therefore keeps its submenu open.
            item.IsHighlighted = (bool)e.NewValue;
            if (item.IsItemSelected)
            {
                StopTimer(ref item._closeSubmenuTimer);
            }
            else
            {
                item.SetTimerToCloseSubmenu();
            }
            if (item.IsTopMenu)
            {
                item.RaiseEvent(new RoutedPropertyChangedEventArgs<bool>((bool)e.OldValue, (bool)e.NewValue, ApplicationMenuControl.ItemSelectedChangedEvent));
            }
        }

        /// <summary>
        /// On select, a sender that is the target's generating item records the target as
        /// SelectedItem. Focus is then passed to RibbonHelper.KeyboardFocusForPopup with the menu's
        /// popup handle, and a childless item in the main menu shows the placeholder again. On
        /// deselect, the sender clears SelectedItem if it pointed at the target.
        /// </summary>
        private static void OnItemSelectedChanged(object sender, RoutedPropertyChangedEventArgs<bool> e)
        {
            ApplicationMenuItemControl parent = sender as ApplicationMenuItemControl;
            ApplicationMenuItemControl target = e.OriginalSource as ApplicationMenuItemControl;

            if (e.NewValue)
            {
                if (target is not null)
                {
                    ItemsControl itemsControl = ItemsControlFromItemContainer(target);
                    if (parent == itemsControl)
                    {
                        parent.SelectedItem = target;
                    }
                    RibbonHelper.KeyboardFocusForPopup(target, Solvania.Windows.ComponentManager.AppMenu.PopupHandle);

                    if (!target.HasItems && target.ParentItemsControl is ApplicationMenuControl apmControl)
                    {
                        if (apmControl.SubmenuPlaceholder.Visibility != Visibility.Visible)
                        {
                            apmControl.SubmenuPlaceholder.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
            else
            {
                if (parent.SelectedItem == target)
                {
                    parent.SelectedItem = null;
                }
            }

            // Marking the event handled stops it at the first item in the route.
            e.Handled = true;
        }

        private static void OnExecuteApplicationMenuItemCommandThunk(object sender, ExecutedRoutedEventArgs e)
        {
            ((ApplicationMenuItemControl)sender).OnExecuteApplicationMenuItemCommand(sender, e);
        }

        /// <summary>
        /// Toggles the submenu of the item the command was executed on; a sender that is not an
        /// item is ignored.
        /// </summary>
        private void OnExecuteApplicationMenuItemCommand(object sender, ExecutedRoutedEventArgs e)
        {
            ApplicationMenuItemControl item = sender as ApplicationMenuItemControl;
            if (item != null)
            {
                // The value is set directly rather than through OpenSubmenu, so the CanOpenSubMenu
                // check does not apply here.
                item.IsSubmenuOpen = !item.IsSubmenuOpen;
            }
        }
    }
}
