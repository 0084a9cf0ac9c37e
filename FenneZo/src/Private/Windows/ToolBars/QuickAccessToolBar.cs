/*
 * Hosts the ribbon quick access toolbar. Each item is wrapped in a ContentPresenter container and
 * placed by the templated main panel, and containers flagged with IsOverflowItem appear in a popup
 * overflow panel instead. IsOverflowOpen is coerced to false whenever HasOverflowItems is false;
 * opening it captures the mouse and focuses the overflow panel, and Close, the class mouse-down
 * handler, lost capture and Escape close it again. A right-click builds a fresh context menu from
 * Source and attaches it to the clicked item's templated parent until the menu closes. Key tip
 * handlers give the overflow button the ">" tip and list main-panel items first, then overflow
 * items, for automatic key tip generation, while theme changes swap the theme resources held in
 * the control's own dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Xaml;

using Solvania.JalveTor.KeyTip;

using Solvania.Private.Windows;

using Solvania.Windows;
using Solvania.Windows.ToolBars;

using Solvania.Internal.Windows;

namespace Solvania.Private.Windows.ToolBars
{
    #region PriorityResizePanel

    /// <summary>
    /// Defines a panel that allows its children to define a priority.
    /// </summary>
    [PrivateUseOnly]
    public class PriorityResizePanel : Panel
    {
        #region Properties

        #region Priority
        public static readonly DependencyProperty PriorityProperty =
                DependencyProperty.RegisterAttached("Priority",
                                                    typeof(int),
                                                    typeof(PriorityResizePanel),
                                                    new FrameworkPropertyMetadata((int)0));

        /// <summary>
        /// Gets the priority value.
        /// </summary>
        public static int GetPriority(UIElement element) 
        {
            throw new Exception("NotImplementedYet");
        }
                
        /// <summary>
        /// Sets the priority value.
        /// </summary>
        public static void SetPriority(UIElement element, int priority)
        {
            throw new Exception("NotImplementedYet");
        }

        #endregion Priority

        #endregion Properties

        #region Methods
        
        /// <summary>
        /// Measures the size of the panel.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// Arrange the children within the panel given the final size.
        /// </summary>
        protected override Size ArrangeOverride(Size arrangeSize)
        {
            throw new Exception("NotImplementedYet");
        }
        #endregion Methods
    }
    #endregion

    /// <summary>
    /// QuickAccessToolBar class
    /// </summary>
    [TemplatePart(Name = MainPanelTemplatePartName, Type = typeof(QuickAccessToolBarPanel))]
    [TemplatePart(Name = OverflowPanelTemplatePartName, Type = typeof(QuickAccessToolBarOverflowPanel))]
    [TemplatePart(Name = OverflowPopupTemplatePartName, Type = typeof(System.Windows.Controls.Primitives.Popup))]
    [TemplatePart(Name = OverflowButtonTemplatePartName, Type = typeof(RibbonToggleButton))]
    [TemplatePart(Name = OverflowPanelHostTemplatePartName, Type = typeof(Grid))]
    [TemplatePart(Name = CustomizeMenuHostTemplatePartName, Type = typeof(ContentPresenter))]
    [ContentProperty("Items")]
    internal class QuickAccessToolBar : ItemsControl
    {
        #region Constants

        private const string MainPanelTemplatePartName = "PART_MainPanel";
        private const string OverflowPanelTemplatePartName = "PART_OverflowPanel";
        private const string OverflowPopupTemplatePartName = "PART_OverflowPopup";
        private const string OverflowButtonTemplatePartName = "PART_OverflowButton";
        private const string OverflowPanelHostTemplatePartName = "OverflowButtonHost";
        private const string CustomizeMenuHostTemplatePartName = "MainCustomizeMenuHost";

        #endregion Constants

        #region Fields

        /// <summary>
        /// Static, so one flag is shared by every toolbar instance. It is set true when a
        /// customize-related property of ComponentManager.QuickAccessToolBar changes, or when a
        /// right-clicked element does not carry the tagged toolbar menu. OnMouseRightButtonUp
        /// resets it to false once it has attached a new menu.
        /// </summary>
        protected static bool _needRefreshContextMenuValue = true;

        #endregion Fields

        #region Constructors

        static QuickAccessToolBar()
        {
            Type ownerType = typeof(QuickAccessToolBar);
            DefaultStyleKeyProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(ownerType));
            // The toolbar itself never takes keyboard focus by default, so focus lands on the item
            // containers or on the overflow panel.
            FocusableProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(false));
            // The thunk still ignores events that are already handled, so registering for handled
            // events only changes which events reach it, not which ones it acts on.
            EventManager.RegisterClassHandler(ownerType, Mouse.MouseDownEvent, new MouseButtonEventHandler(OnMouseDownThunk), true);
            EventManager.RegisterClassHandler(ownerType, HcKeyTipService.ActivatingKeyTipEvent, new ActivatingKeyTipEventHandler(OnActivatingKeyTipThunk));
            EventManager.RegisterClassHandler(ownerType, HcKeyTipService.PreviewKeyTipAccessedEvent, new KeyTipAccessedEventHandler(OnPreviewKeyTipAccessedThunk));
            // The toolbar is registered as a generic command target, which matters because every
            // context menu item built by GetContextMenu names this control as its CommandTarget.
            InternalCommandRegisterManager.RegisterGenericCommandTarget(ownerType);
        }

        /// <summary>
        /// Initializes the new instance of the QuickAccessToolBar class.
        /// </summary>
        public QuickAccessToolBar()
        {

            ComponentManager.QuickAccessToolBar.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(QuickAccessToolBar_PropertyChanged);
            // The toolbar shows the shared quick access toolbar model it follows.
            Source = ComponentManager.QuickAccessToolBar;
            ThemeManager.Instance.ThemeChanged += new ThemeChangedEventHandler(Instance_ThemeChanged);
            // The common resources are merged first, and then the current theme's toolbar
            // resources are placed into the same Resources dictionary. Lookups from the template
            // therefore resolve against the theme that was active when the control was
            // constructed.
            Resources.MergedDictionaries.Add((ResourceDictionary)Application.LoadComponent(new Uri("/FenneZo;component/Controls/Common/CommonResources.xaml", UriKind.Relative)));
            AddHandler(CustomizeChangedEvent, new RoutedEventHandler(QuickAccessToolBar_CustomizeChanged));
            // Instance_ThemeChanged later replaces exactly these entries, swapping the old theme's
            // resources for the new theme's resources in this same dictionary.
            ModuleThemeHelp.InitModuleThemeResource(this.Resources, ThemeManager.Instance.Themes[ThemeManager.Instance.CurrentTheme].QATThemeResource);
        }

        /// <summary>
        /// CustomizeChanged bubbles, so the event reaches this handler whether it is raised on the
        /// toolbar itself or on any descendant. Either way, the toolbar and its hosts are
        /// re-measured.
        /// </summary>
        private void QuickAccessToolBar_CustomizeChanged(object sender, RoutedEventArgs e)
        {
            this.InvalidateLayout();
        }


        private void Instance_ThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            // Only this control's dictionary is updated. Elements that resolved a resource
            // statically keep the value they already resolved until they evaluate it again, which
            // is why Background is refreshed below.
            ModuleThemeHelp.SetModuleThemeResource(this.Resources, e.OldTheme.QATThemeResource, e.NewTheme.QATThemeResource);
            
            //因为绑定使用了StaticResource，要检查绑定是否需要更新
            this.InvalidateProperty(Control.BackgroundProperty);
            // GetBindingExpression returns null when Background is not bound, so the target update
            // runs only for a bound Background.
            BindingExpression bindingExpression = BindingOperations.GetBindingExpression(this, Control.BackgroundProperty);
            if (bindingExpression != null)
            {
                bindingExpression.UpdateTarget();
            }
        }

        /// <summary>
        /// Occurs when a property that relates to the customization features of the
        ///  quick access toolbar is changed.
        /// </summary>
        private void QuickAccessToolBar_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only these three property names mark the context menu for rebuilding; a change to
            // any other property of the shared source is ignored.
            if (e.PropertyName == ToolBarSource.CustomizeCommandPropertyName ||
                e.PropertyName == ToolBarSource.CustomizeCommandsPropertyName ||
                e.PropertyName == ToolBarSource.MinimizeRibbonCommandPropertyName)
            {
                _needRefreshContextMenuValue = true;
            }
        }

        #endregion Constructors

        #region Public/Protected Events

        /// <summary>Occurs when the toolbar has been customized.</summary>
        public event RoutedEventHandler CustomizeChanged
        {
            add { AddHandler(CustomizeChangedEvent, value); }
            remove { RemoveHandler(CustomizeChangedEvent, value); }
        }

        #endregion Public/Protected Events

        #region Template Parts
        /// <summary>
        /// All template parts are null until OnApplyTemplate runs. They stay null when the template
        /// lacks a part or supplies one of the wrong type, because they are fetched with as-casts.
        /// _overPanel holds the part named OverflowButtonHost.
        /// </summary>
        private QuickAccessToolBarPanel _mainPanel = null;
        private QuickAccessToolBarOverflowPanel _overflowPanel = null;
        private System.Windows.Controls.Primitives.Popup _overflowPopup = null;
        private System.Windows.Controls.Ribbon.RibbonToggleButton _overflowButton = null;
        private System.Windows.Controls.Grid _overPanel = null;
        private System.Windows.Controls.ContentPresenter _customizePanel = null;

        /// <summary>
        /// Read by SetFocusOnToolBarOverflowPanel and by InvalidateLayout. The value is null before
        /// a template has been applied.
        /// </summary>
        internal QuickAccessToolBarPanel MainPanel
        {
            get { return _mainPanel; }
        }

        internal QuickAccessToolBarOverflowPanel OverflowPanel
        {
            get { return _overflowPanel; }
        }
        #endregion Template Parts

        #region Public/Protected Methods

        /// <summary>
        /// Override for GetContainerForItemOverride.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            // We could use the default above since we always use ContentPresenter
            // but this variation is useful for subclasses.
            return new ContentPresenter();
        }

        /// <summary>
        /// Override for IsItemItsOwnContainerOverride.
        /// </summary>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            // An item that is already a ContentPresenter serves as its own container. Any other
            // item, such as a RibbonItem or a separator, is wrapped in a new ContentPresenter
            // whose content is that item. Elements inside the container then see the item as their
            // DataContext, which OnMouseRightButtonUp and the key tip enumerator read.
            return item is ContentPresenter;
        }

        /// <summary>
        /// Called after the template is applied to the element.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Display text formatting is set on the toolbar itself, so it is inherited by every
            // element beneath it.
            TextOptions.SetTextFormattingMode(this, TextFormattingMode.Display);

            // Everytime the template is applied we need 
            // 1. clear out the panels
            // 2. Ignore the previous panel.
            // 3. get new panels.
            if (_mainPanel != null)
            {
                // An element can have only one visual parent, so the containers must be removed
                // from the old template's panels before the new panels can host them.
                _mainPanel.Children.Clear();
            }
            if (_overflowPanel != null)
            {
                _overflowPanel.Children.Clear();
            }

            // Each part is looked up again on every template application, so these fields always
            // refer to the current template's parts, or to null.
            _mainPanel = GetTemplateChild(MainPanelTemplatePartName) as QuickAccessToolBarPanel;
            _overflowPanel = GetTemplateChild(OverflowPanelTemplatePartName) as QuickAccessToolBarOverflowPanel;
            _overflowPopup = GetTemplateChild(OverflowPopupTemplatePartName) as System.Windows.Controls.Primitives.Popup;
            _overflowButton = GetTemplateChild(OverflowButtonTemplatePartName) as System.Windows.Controls.Ribbon.RibbonToggleButton;
            _overPanel = GetTemplateChild(OverflowPanelHostTemplatePartName) as Grid;
            _customizePanel = GetTemplateChild(CustomizeMenuHostTemplatePartName) as ContentPresenter;

            // Set the KeyTip for the overFlowButton
            HcKeyTipService.SetKeyTip(_overflowButton, ">");

            // Set the AutoGenerationElements attached property on the main and overflow panel if they are not null.
            IEnumerable<DependencyObject> autoGenerationElements = new QuickAccessToolBar.KeyTipAutoGenerationElements(this);
            // The same enumerable is attached to both the toolbar and the overflow panel. Because
            // it is lazy, each key tip pass enumerates the items and container flags as they stand
            // at that moment, not as they stood when the template was applied.
            HcKeyTipService.SetKeyTipAutoGenerationElements(this, autoGenerationElements);
            if (_overflowPanel != null)
            {
                HcKeyTipService.SetKeyTipAutoGenerationElements(_overflowPanel, autoGenerationElements);
            }
        }

        #endregion Public/Protected Methods

        #region CustomizeMenuButton

        public static readonly DependencyProperty CustomizeMenuButtonProperty =
                DependencyProperty.Register("CustomizeMenuButton",
                                            typeof(RibbonMenuButton),
                                            typeof(QuickAccessToolBar));

        public RibbonMenuButton CustomizeMenuButton
        {
            get { return (RibbonMenuButton)GetValue(CustomizeMenuButtonProperty); }
            set { SetValue(CustomizeMenuButtonProperty, value); }
        }

        #endregion CustomizeMenuButton

        #region Source

        /// <summary>
        /// The DependencyProperty for the Source property.
        /// </summary>
        public static readonly DependencyProperty SourceProperty =
                DependencyProperty.Register(
                        "Source",
                        typeof(QuickAccessToolBarSource),
                        typeof(QuickAccessToolBar),
                        new FrameworkPropertyMetadata(
                                null,
                                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange |
                                FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange,
                                new PropertyChangedCallback(OnSourcePropertyChanged)));

        /// <summary>
        /// A change to Source invalidates the measure and arrange of both this control and its
        /// parent. GetContextMenu dereferences Source without a check, so a right-click on an item
        /// needs a non-null Source.
        /// </summary>
        public QuickAccessToolBarSource Source
        {
            get { return (QuickAccessToolBarSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }
        #endregion Source

        #region IsOverflowOpen

        /// <summary>
        /// The property binds two-way by default, so template bindings can write the open state
        /// back. Every value passes through OnCoerceIsOverflowOpen before it takes effect.
        /// </summary>
        public static readonly DependencyProperty IsOverflowOpenProperty =
                DependencyProperty.Register("IsOverflowOpen",
                                            typeof(bool),
                                            typeof(QuickAccessToolBar),
                                            new FrameworkPropertyMetadata(false, 
                                                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, 
                                                new PropertyChangedCallback(OnIsOverflowOpenChanged),
                                                new CoerceValueCallback(OnCoerceIsOverflowOpen)));

        public bool IsOverflowOpen
        {
            get { return (bool)GetValue(IsOverflowOpenProperty); }
            set { SetValue(IsOverflowOpenProperty, value); }
        }

        /// <summary>
        /// Runs only when the effective, coerced value changes. Setting true while there are no
        /// overflow items therefore never reaches this method.
        /// </summary>
        private static void OnIsOverflowOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            QuickAccessToolBar t = d as QuickAccessToolBar;
            if (t == null)
                return;

            if ((bool)e.NewValue == true)
            {
                // Capture the mouse.  Enables the subsequent use of the close-on-mouse-down behavior.
                Mouse.Capture(t, CaptureMode.SubTree);

                // Set focus on the OverflowPanel.  Enables the subsequent use of the close-on-losing-focus behavior.
                t.SetFocusOnToolBarOverflowPanel();
            }
            else
            {
                // If focus is in the overflow panel when it closes, move it elsewhere
                QuickAccessToolBarOverflowPanel overflow = t._overflowPanel;
                // Clearing keyboard focus here keeps focus from remaining inside a popup that is
                // about to disappear.
                if (overflow != null && overflow.IsKeyboardFocusWithin)
                {
                    Keyboard.Focus(null);
                }

                // Release any previously-active mouse capture.
                if (Mouse.Captured == t)
                {
                    Mouse.Capture(null);
                }
            }

            // Re-runs any coercion registered for ToolTipService.IsEnabled on this element after
            // every open and every close.
            t.CoerceValue(ToolTipService.IsEnabledProperty);
        }

        private void SetFocusOnToolBarOverflowPanel()
        {
            // Focus is deferred to Input priority so that it runs after the current property
            // change has finished. OverflowPanel is read again inside the callback because the
            // template may have changed before the callback runs.
            Dispatcher.BeginInvoke(DispatcherPriority.Input, new DispatcherOperationCallback(
                delegate(object param)
                {
                    if (OverflowPanel != null)
                    {
                        OverflowPanel.Focus();
                    }
                    return null;
                }),
            null);
        }

        /// <summary>
        /// Example: with HasOverflowItems false, setting IsOverflowOpen to true yields an effective
        /// value of false. When HasOverflowItems later becomes true, OnHasOverflowItemsChanged
        /// re-coerces the property, and the stored base value of true then takes effect.
        /// </summary>
        private static object OnCoerceIsOverflowOpen(DependencyObject d, object baseValue)
        {
            QuickAccessToolBar t = d as QuickAccessToolBar;
            if (!t.HasOverflowItems)
            {
                return false;
            }
            else
            {
                return baseValue;
            }
        }

        #endregion IsOverflowOpen

        #region HasOverflowItems
        /// <summary>
        /// The key is private, so only this class can set HasOverflowItems, through the internal
        /// setter.
        /// </summary>
        private static readonly DependencyPropertyKey HasOverflowItemsPropertyKey =
                DependencyProperty.RegisterReadOnly("HasOverflowItems",
                                                    typeof(bool),
                                                    typeof(QuickAccessToolBar),
                                                    new FrameworkPropertyMetadata(false, new PropertyChangedCallback(OnHasOverflowItemsChanged)));

        public static readonly DependencyProperty HasOverflowItemsProperty = HasOverflowItemsPropertyKey.DependencyProperty;

        public bool HasOverflowItems
        {
            get { return (bool)GetValue(HasOverflowItemsProperty); }
            internal set { SetValue(HasOverflowItemsPropertyKey, value); }
        }

        /// <summary>
        /// Fires only when HasOverflowItems actually changes value. Re-coercing IsOverflowOpen lets
        /// a pending base value take effect, or forces the property closed.
        /// </summary>
        private static void OnHasOverflowItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            QuickAccessToolBar t = (QuickAccessToolBar)d;

            // When HasOverflowItems is changed, it's possible that IsOverflowOpen must change.
            t.CoerceValue(IsOverflowOpenProperty);

            // If we don't have overflow then schedule the popup to close.
            if (!t.HasOverflowItems)
            {
                // The popup is closed directly as well, because OnPreviewKeyTipAccessed toggles
                // Popup.IsOpen without going through IsOverflowOpen.
                t._overflowPopup.IsOpen = false;
            }
        }
        #endregion HasOverflowItems

        #region IsOverflowItem
        /// <summary>
        /// Attached and read-only, with an internal key. Only code in this assembly can flag a
        /// container as an overflow item; the key tip enumerator and GetIsOverflowItem read the
        /// flag.
        /// </summary>
        internal static readonly DependencyPropertyKey IsOverflowItemPropertyKey =
                DependencyProperty.RegisterAttachedReadOnly(
                        "IsOverflowItem",
                        typeof(bool),
                        typeof(QuickAccessToolBar),
                        new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty IsOverflowItemProperty = IsOverflowItemPropertyKey.DependencyProperty;

        internal static void SetIsOverflowItem(DependencyObject element, object value)
        {
            element.SetValue(IsOverflowItemPropertyKey, value);
        }

        /// <summary>
        /// Throws ArgumentNullException when element is null. For a container that was never
        /// flagged, it returns the default, false.
        /// </summary>
        public static bool GetIsOverflowItem(DependencyObject element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }
            return (bool)element.GetValue(IsOverflowItemProperty);
        }
        /// <summary>
        /// Invoked when the Items property changes.
        /// </summary>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            // Every add, remove or reset of the items re-measures the toolbar, the main panel and
            // both hosts, so the panels can recompute which items fit and which overflow.
            this.InvalidateLayout();
            base.OnItemsChanged(e);
        }

        #endregion IsOverflowItem
        #region Event Handlers
        /// <summary>
        /// Occurs when the QuickAccessToolBar has customized behavior. 
        /// </summary>
        public static readonly RoutedEvent CustomizeChangedEvent = EventManager.RegisterRoutedEvent("CustomizeChanged",
                                                                                                    RoutingStrategy.Bubble,
                                                                                                    typeof(RoutedEventHandler),
                                                                                                    typeof(QuickAccessToolBar));

        #region SourcePropertyChanged

        /// <summary>
        /// The static property callback forwards to the instance method, and it does nothing for an
        /// object that is not a QuickAccessToolBar.
        /// </summary>
        private static void OnSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            QuickAccessToolBar t = d as QuickAccessToolBar;
            if (t == null)
                return;

            t.OnSourceChanged(d, e);
        }

        private void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            QuickAccessToolBarSource oldSource = e.OldValue as QuickAccessToolBarSource;
            QuickAccessToolBarSource newSource = e.NewValue as QuickAccessToolBarSource;

            if (oldSource != null)
            {
            }

            if (newSource != null)
            {
            }
        }
        #endregion SourcePropertyChanged

        #region InvalidateLayout

        /// <summary>
        /// Measure invalidation does not by itself reach children whose measure constraint is
        /// unchanged. Each host is therefore invalidated directly, and any host that is null
        /// because its template part is absent is skipped.
        /// </summary>
        private void InvalidateLayout()
        {
            this.InvalidateMeasure();
            QuickAccessToolBarPanel mainPanel = this.MainPanel;
            if (mainPanel != null)
                mainPanel.InvalidateMeasure();
            if (_customizePanel != null)
            {
                _customizePanel.InvalidateMeasure();
            }
            if (_overPanel != null)
            {
                _overPanel.InvalidateMeasure();
            }
        }
            #endregion 
        #region OnLostMouseCapture

        /// <summary>
        /// The event raised when mouse capture is lost.
        /// </summary>
        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            // When capture has only moved to another element, Mouse.Captured is non-null and the
            // overflow stays open. Only a complete loss of capture closes it.
            base.OnLostMouseCapture(e);
            if (Mouse.Captured == null)
            {
                // Close the popup when any other window gets mouse capture.
                // But only close when the popup is open; otherwise, there is the potential
                // the CoerceValue calls have no effect because of when they happen.
                Close();
            }
        }

        #endregion OnLostMouseCapture

        #region OnMouseDown

        // Registered in the static constructor with handledEventsToo, so that
        // mouse downs outside the overflow panel close the popup.
        private static void OnMouseDownThunk(object sender, MouseButtonEventArgs e)
        {
            QuickAccessToolBar instance;
            UIElement source;
            // Acts only on unhandled events whose sender is a toolbar and whose original source is
            // a UIElement.
            if ((!e.Handled) && (instance = sender as QuickAccessToolBar) != null && (source = e.OriginalSource as UIElement) != null)
            {
                // A right-click inside the presenter named OverflowCustomizeMenuHost returns
                // early, so the overflow stays open while the customize menu is used there.
                ContentPresenter presenter = RibbonUtil.GetAncestor(source, typeof(ContentPresenter)) as ContentPresenter;
                if (presenter != null
                    && presenter.Name == "OverflowCustomizeMenuHost"
                    && e.RightButton == MouseButtonState.Pressed)
                {
                    return;
                }
                // Example: a left click on an overflow item fails the right-button test, so the
                // overflow closes and the event is marked handled. A right-click on an overflow
                // item of this toolbar keeps the overflow open for its context menu. Any click
                // elsewhere, including one in another toolbar's overflow panel, closes this
                // toolbar's overflow.
                if (RibbonUtil.GetAncestor(source, typeof(QuickAccessToolBarOverflowPanel)) != instance.OverflowPanel || e.RightButton != MouseButtonState.Pressed)
                {
                    instance.Close();
                    e.Handled = true;
                }
            }
        }

        #endregion OnMouseDown

        #region OnKeyDown
        /// <summary>
        /// Called when KeyDown is invoked
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
             base.OnKeyDown(e);
             UIElement itemToFocus = null;
             UIElement source = e.Source as UIElement;
             QuickAccessToolBarOverflowPanel originalSource = e.OriginalSource as QuickAccessToolBarOverflowPanel;
             // This branch handles Escape pressed while the overflow panel itself holds focus.
             // While key tip mode is active, the branch returns without handling the key, leaving
             // Escape to the key tip service.
             if (originalSource != null && e.Key == Key.Escape)
             {
                 if (HcKeyTipService.Current.State != HcKeyTipService.KeyTipState.None)
                 {
                     return;
                 }

                 QuickAccessToolBar quickAccessToolBar = originalSource.TemplatedParent as QuickAccessToolBar;
                 if (quickAccessToolBar != null && quickAccessToolBar.IsOverflowOpen)
                 {
                     // Focus moves to the overflow button before the overflow is closed, so it has
                     // a visible target once the popup content goes away.
                     quickAccessToolBar._overflowButton.Focus();
                     quickAccessToolBar.IsOverflowOpen = false;
                     e.Handled = true;
                     return;
                 }
             }
             // Home, End and Escape are handled here only when the event source is one of this
             // toolbar's item containers. The container's visual parent is the panel that holds
             // it, either the main panel or the overflow panel.
             if (source!= null && ItemsControlFromItemContainer(source) == this)
             {
                Panel panel = VisualTreeHelper.GetParent(source) as Panel;
                if (panel != null)
                {
                    switch (e.Key)
                    {
                        case Key.Home:
                            // The panel contains the source element, so it has at least one child
                            // and both index 0 and count minus one are valid. Example: with four
                            // containers in the overflow panel, Home focuses child 0 and End
                            // focuses child 3.
                            itemToFocus = VisualTreeHelper.GetChild(panel, 0) as UIElement;
                            break;
                        case Key.End:
                            itemToFocus = VisualTreeHelper.GetChild(panel, VisualTreeHelper.GetChildrenCount(panel) - 1) as UIElement;
                            break;
                        case Key.Escape:
                            if (_overflowPanel != null && _overflowPanel.IsKeyboardFocusWithin)
                            {
                                // When focus is inside the overflow panel, it is moved to the last
                                // focusable element in the toolbar's scope instead of being
                                // cleared, and only then is the overflow closed.
                                MoveFocus(new TraversalRequest(FocusNavigationDirection.Last));
                            }
                            else
                            {
                                // Clear the focus
                                Keyboard.Focus(null);
                            }

                            // Close the popup.
                            Close();
                            break;
                    }
                    if (itemToFocus != null)
                    {
                        // The event is marked handled only when the target element actually
                        // accepted focus.
                        if(itemToFocus.Focus()) e.Handled = true;
                    }
                }
            }
        }
        #endregion OnKeyDown

        #region Close
        private void Close()
        {
            // When the overflow is already closed, nothing changes, and any binding on
            // IsOverflowOpen is left in place.
            if (IsOverflowOpen)
            {
                // Clear out the previous binding and replace it with a truely local value.
                // This is a performance optimization because it consumes less memory
                // and reduces code path complexity when coercion occurs.
                ClearValue(IsOverflowOpenProperty);
                IsOverflowOpen = false;
            }
        }
        #endregion Close

        #region Get RibbonGallery ContextMenu

        internal ContextMenu GetContextMenu(RibbonItem item)
        {
            // Clears the previous menu target before asking Source for content, passing true for
            // both flags. A null or empty result means no menu, and OnMouseRightButtonUp then
            // attaches nothing new.
            Source.ClearMenuTargetItem();
            RibbonCommandItemCollection result = Source.GetContextMenuContent(item, true, true);
            if (result == null || result.Count == 0)
            {
                return null;
            }

            ContextMenu contextMenu = new ContextMenu();
            
            // Each null entry becomes a separator. Example: a result of [A, null, B] gives the
            // menu items A, a separator, and B.
            foreach (RibbonCommandItem i in result)
            {
                if (i != null)
                {
                     MenuItem menuItem = new MenuItem();
                    
                    menuItem.Header = i.Text;
                    menuItem.Command = i.CommandHandler;

                    // Only the checkable minimize-ribbon command shows a check mark, copied from
                    // its IsChecked value; every other entry is a plain command item.
                    if (i.Id == QuickAccessToolBarCustomizeHostPopup.MinimizeRibbonCommandId && i.IsCheckable)
                    {
                        menuItem.IsCheckable = true;
                        if (i.IsChecked)
                        {
                            menuItem.IsChecked = true;
                        }
                        else
                        {
                            menuItem.IsChecked = false;
                        }

                    }
                    // The command receives its RibbonCommandItem as the parameter and this toolbar
                    // as the target, so a single handler can tell which entry was chosen.
                    menuItem.CommandParameter = i;
                    menuItem.CommandTarget = this;

                    contextMenu.Items.Add(menuItem);
                }
                else
                {
                    contextMenu.Items.Add(new System.Windows.Controls.Ribbon.RibbonSeparator());
                }
            }

            return contextMenu;
        }

        #endregion Get RibbonGallery ContextMenu

        #region OnMouseRightButtonUp
        protected override void OnMouseRightButtonUp(MouseButtonEventArgs e)
        {
            // A disabled toolbar swallows the release, so no menu is built or attached.
            if (!IsEnabled)
            {
                e.Handled = true;
                return;
            }
            base.OnMouseRightButtonUp(e);

            FrameworkElement originalSource = e.OriginalSource as FrameworkElement;
            // Only releases under the main panel, the overflow panel or a RibbonToggleButton, such
            // as the overflow button, go on to build a menu. Right-clicks anywhere else in the
            // toolbar are ignored.
            if (originalSource == null ||
                (RibbonUtil.GetAncestor(originalSource, typeof(QuickAccessToolBarPanel)) == null &&
                RibbonUtil.GetAncestor(originalSource, typeof(QuickAccessToolBarOverflowPanel)) == null &&
                RibbonUtil.GetAncestor(originalSource, typeof(System.Windows.Controls.Ribbon.RibbonToggleButton)) == null))
            {
                return;
            }

            ContextMenu menu = ContextMenuService.GetContextMenu(originalSource.TemplatedParent) as ContextMenu;
            // The refresh flag is raised unless the clicked element's templated parent already
            // carries a menu tagged as the toolbar menu.
            if(!(menu != null && menu.Tag != null) || menu.Tag as string != "QATContextMenu")
            {
                _needRefreshContextMenuValue = true;
            }

            #region Fix Disabled Item Selected

            RibbonItem item = originalSource.DataContext as RibbonItem;
            // A disabled item is marked IsInQAT before the menu content is requested for that same
            // item.
            if (item != null && !item.IsEnabled)
            {
                item.IsInQAT = true;
            }
            #endregion Fix Disabled Item Selected

            ContextMenu contextMenu = GetContextMenu(originalSource.DataContext as RibbonItem);
            if (contextMenu == null)
            {
                return;
            }

            // The menu is attached to the clicked element's templated parent and recorded in
            // ComponentManager.ContextMenuElement. ContextMenuService then opens that element's
            // menu for the release, so each right-click shows a freshly built menu.
            ContextMenuService.SetContextMenu(originalSource.TemplatedParent, contextMenu);
            _needRefreshContextMenuValue = false;
            (ContextMenuService.GetContextMenu(originalSource.TemplatedParent) as ContextMenu).Tag = "QATContextMenu";
            ComponentManager.ContextMenuElement = originalSource.TemplatedParent;
            // Each call creates a new ContextMenu, so every menu gets exactly one Closed handler.
            contextMenu.Closed += new RoutedEventHandler(ContextMenu_Closed);
            if (!IsKeyboardFocusWithin)
            {
                Keyboard.Focus(this);
            }
        }

        private void ContextMenu_Closed(object sender, RoutedEventArgs e)
        {
            // Detaching the menu when it closes means the next right-click rebuilds the menu from
            // current data instead of reusing a stale one.
            if (ComponentManager.ContextMenuElement != null)
            {
                ContextMenuService.SetContextMenu(ComponentManager.ContextMenuElement as DependencyObject, null);
                ComponentManager.ContextMenuElement = null;
            }
        }
        #endregion

        #region CloseOverFlowPopup

        /// <summary>
        /// Closes only the popup, not IsOverflowOpen. The call does nothing when there is no popup
        /// part or when the popup is already closed.
        /// </summary>
        internal void CloseOverFlowPopup()
        {
            if (_overflowPopup != null && _overflowPopup.IsOpen)
            {
                _overflowPopup.IsOpen = false;
            }
        }
        #endregion //CloseOverFlowPopup

        #region KeyTip Handlers

        /// <summary>
        /// The class-level handler forwards to the virtual instance method, so derived toolbars can
        /// override how they handle key tips.
        /// </summary>
        private static void OnActivatingKeyTipThunk(object sender, ActivatingKeyTipEventArgs e)
        {
            QuickAccessToolBar quickAccessToolBar = sender as QuickAccessToolBar;
            if (quickAccessToolBar != null)
            {
                quickAccessToolBar.OnActivatingKeyTip(e);
            }
        }

        /// <summary>
        /// defines the behavior of the RibbonQat when keytips are activated
        /// </summary>
        /// <param name="e"></param>
        internal virtual void OnActivatingKeyTip(ActivatingKeyTipEventArgs e)
        {
            // Only the overflow button's key tip is adjusted here. All other key tips pass through
            // unchanged.
            if (e.OriginalSource == _overflowButton)
            {
                if (_overflowButton.IsVisible)
                {
                    RibbonHelper.SetDefaultQatKeyTipPlacement(e);
                }
                else
                {
                    // Hide the Overflow button if it is not visible
                    e.KeyTipVisibility = Visibility.Collapsed;
                }
            }
        }

        // Helper to get around CA problems with various flavors of OnPreviewKeyTipAccessed with different arg types.
        private static void OnPreviewKeyTipAccessedThunk(object sender, KeyTipAccessedEventArgs e)
        {
            QuickAccessToolBar quickAccessToolBar = sender as QuickAccessToolBar;
            if (quickAccessToolBar != null)
            {
                quickAccessToolBar.OnPreviewKeyTipAccessed(e);
            }
        }

        /// <summary>
        /// defines the behavior of the RibbonQAT when it has a keytip accessed
        /// </summary>
        protected virtual void OnPreviewKeyTipAccessed(KeyTipAccessedEventArgs e)
        {
            // Example: when there are overflow items, pressing ">" opens the popup and moves the
            // key tip scope to the overflow panel, so the next key tips label the overflow items.
            // Pressing ">" again closes the popup.
            if (e.OriginalSource == _overflowButton)
            {
                if (HasOverflowItems)
                {
                    _overflowPopup.IsOpen = !_overflowPopup.IsOpen;
                    if (_overflowPanel != null)
                    {
                        e.TargetKeyTipScope = _overflowPanel;
                    }
                }
                // to prevent keytips from being ignored because the toggle button does not have focus
                e.Handled = true;
            }
        }
        #endregion //KeyTip Handlers
        #endregion Event Handlers

        /// <summary>
        /// Yields, in Items order, the containers that should receive automatically generated key
        /// tips. The first loop covers main-panel items and stops at the first container flagged
        /// IsOverflowItem. The second loop resumes at that index and yields only flagged
        /// containers.
        /// </summary>
        private class KeyTipAutoGenerationElements : IEnumerable<DependencyObject>
        {
            public KeyTipAutoGenerationElements(QuickAccessToolBar quickAccessToolBar)
            {
                this.QuickAccessToolBar = quickAccessToolBar;
            }

            public IEnumerator<DependencyObject> GetEnumerator()
            {
                // Example: for items [A, separator, B, C, D] where C and D are flagged as
                // overflow, the first loop yields A and B and stops at index 3. The second loop
                // then yields C and D.
                int itemCount = QuickAccessToolBar.Items.Count;
                int overflowStartIndex = -1;

                // Collect all AutoGenerationElements for the main panel
                for (int i = 0; i < itemCount; i++)
                {
                    // Separators do not have keytips.
                    if (QuickAccessToolBar.Items[i] is RibbonSeparator)
                    {
                        continue;
                    }

                    // ContainerFromIndex returns null for an item whose container has not been
                    // generated, and the as-cast then skips that item.
                    DependencyObject itemContainer = QuickAccessToolBar.ItemContainerGenerator.ContainerFromIndex(i);

                    UIElement element = itemContainer as UIElement;
                    if (element != null)
                    {
                        // Overflow items will always have intercepts, so no need to return them in this enumerator.
                        if (QuickAccessToolBar.GetIsOverflowItem(element))
                        {
                            overflowStartIndex = i;
                            break;
                        }

                        // Don't generate keytips for elements whose ribbon item is not visible.
                        FrameworkElement frameworkElement = element as FrameworkElement;
                        RibbonItem ribbonItem = frameworkElement != null ? frameworkElement.DataContext as RibbonItem : null;
                        if (ribbonItem != null && !ribbonItem.IsVisible)
                        {
                            continue;
                        }

                        // An element is yielded only when it is visible and has no KeyTip value of
                        // its own, as judged by PropertyHelper.IsDefaultValue, so explicitly
                        // assigned key tips are never regenerated.
                        if (element.Visibility == Visibility.Visible &&
                                PropertyHelper.IsDefaultValue(element, HcKeyTipService.KeyTipProperty))
                        {
                            yield return element;
                        }
                    }
                }

                // No overflow items, then everything in the Items collection
                // have been processed. 
                if (overflowStartIndex != -1)
                {
                    // This loop runs only after a break at an overflow container; without one, the
                    // first loop has already covered every item.
                    for (int i = overflowStartIndex; i < itemCount; i++)
                    {
                        // Separators do not have keytips.
                        if (QuickAccessToolBar.Items[i] is RibbonSeparator)
                        {
                            continue;
                        }

                        // Collect AutoGenerationElements for the overflow panel
                        DependencyObject itemContainer = QuickAccessToolBar.ItemContainerGenerator.ContainerFromIndex(i);

                        UIElement element = itemContainer as UIElement;
                        if (element != null)
                        {
                            // Don't generate keytips for elements whose ribbon item is not visible.
                            FrameworkElement frameworkElement = element as FrameworkElement;
                            RibbonItem ribbonItem = frameworkElement != null ? frameworkElement.DataContext as RibbonItem : null;
                            if (ribbonItem != null && !ribbonItem.IsVisible)
                            {
                                continue;
                            }
                            // The IsOverflowItem test here drops any unflagged container that
                            // appears after the first overflow container.
                            if (element.Visibility == Visibility.Visible &&
                                    (QuickAccessToolBar.GetIsOverflowItem(element)) &&
                                    PropertyHelper.IsDefaultValue(element, HcKeyTipService.KeyTipProperty))
                            {
                                yield return element;
                            }
                        }
                    }
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            /// <summary>
            /// Set once by the constructor. Because the enumerator reads the toolbar's Items and
            /// containers on every enumeration, the results always follow the current state.
            /// </summary>
            private QuickAccessToolBar QuickAccessToolBar { get; set; }
        }
    }
}
