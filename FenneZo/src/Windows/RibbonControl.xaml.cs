/*
 * Implements a WPF ribbon that owns an observable tab collection and decides which tab is active,
 * which contextual tabs are shown and how the panel bar auto-hides. Tabs flow into the filtered
 * MainTabs view, which drops merged contextual tabs. UpdateMainTabsView then routes that view to
 * either the inline or the popup panel bar, based on truncation and auto-hide mode. A right
 * mouse-up builds a context menu from quick access toolbar commands, and three pending fields pair
 * every ContextMenuOpened with exactly one ContextMenuClosed. Much shared state sits in static
 * ComponentManager members, and Loaded, Unloaded and OnApplyTemplate wire up tabs, themes and
 * template parts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Solvania.Windows.ToolBars;
using Solvania.Private.Windows;
using Solvania.Private.Windows.ToolBars;
using Solvania.Internal.Windows;
using System.Windows.Interop;
using Solvania.Windows;
using System.Xml.Serialization;
using Solvania.JalveTor.KeyTip;


namespace Solvania.Windows
{
    /// <summary>
    /// RibbonControl提供高级UI界面集成支持
    /// </summary>
    [ContentProperty("Tabs")]
    [PublicApi]
    public class RibbonControl : Control, INotifyPropertyChanged, ICommandTarget, IPersistentObjectSource
    {
        #region Properties
        /// <summary>
        /// 字符串常量、最小化切换键提示属性名
        /// </summary>
        [InternalUseOnly]
        public static readonly string MinimizeToggleKeyTipPropertyName = "MinimizeToggleKeyTip";

        /// <summary>
        /// 字符串常量、最小化切换键提示属性名
        /// </summary>
        [InternalUseOnly]
        public static readonly string MinimizeFlyoutKeyTipPropertyName = "MinimizeFlyoutKeyTip";

        /// <summary>
        /// 是否在Ribbon中显示应用程序菜单属性名
        /// </summary>
        [InternalUseOnly]
        public static readonly string DisplayAppMenuButtonInRibbonPropertyName = "DisplayAppMenuButtonInRibbon";

        /// <summary>
        /// 字符串常量、当前可视窗体是否被截断
        /// </summary>
        [InternalUseOnly]
        public static readonly string IsTruncatedPropertyName = "IsTruncated";

        [InternalUseOnly]
        internal static readonly string FloatingOrderPropertyName = "FloatingOrder";

        /// <summary>
        /// 字符串常量、Command Handler属性名
        /// </summary>
        [InternalUseOnly]
        public static readonly string CommandHandlerPropertyName = "CommandHandler";

        /// <summary>
        /// 是否打开标签切换
        /// </summary>
        [InternalUseOnly]
        public static readonly string IsTabSwitchingEnabledPropertyName = "IsTabSwitchingEnabled";

        /// <summary>
        /// 是否打开面板操作
        /// </summary>
        [InternalUseOnly]
        public static readonly string IsPanelEnabledPropertyName = "IsPanelEnabled";

        [InternalUseOnly]
        public static readonly string IsMainRibbonPropertyName = "IsMainRibbon";

        /// <summary>
        /// Passed to PropertyChanged by the OverflowButtonKeyTip setter, so listeners keyed on this
        /// name refresh when the key tip text changes.
        /// </summary>
        [InternalUseOnly]
        public static readonly string OverflowButtonKeyTipPropertyName = "OverflowButtonKeyTip";

        /// <summary>
        /// Default key tip texts for the overflow button and the two minimize controls. The setters
        /// below never store an empty value or more than three characters, so these fields always
        /// hold one to three characters.
        /// </summary>
        private string _overflowButtonKeyTip = "X1";
        private string _minimizeToggleKeyTip = "X2";
        private string _minimizeFlyoutKeyTip = "X3";
        /// <summary>
        /// Backs IsPopupPanelBarOpenInHidePanelBarMode. It is forced back to false whenever
        /// AutoHideMode changes, so a popup bar opened under one mode never stays open under
        /// another.
        /// </summary>
        private bool _isPopupPanelBarOpen = false;

        // 是否在垂直方向上自动隐藏
        private bool _isAutoHideEnabledInVerticalOrientation = false;

        /// <summary>
        /// Optional per-ribbon handler. When it is null, ICommandTarget.CommandHandlerInternal
        /// falls back to the handler held by ComponentManager.
        /// </summary>
        private ICommand _commandHandler;

        /// <summary>
        /// Pending context menu state shared by RaiseContextMenuOpened and RaiseContextMenuClosed:
        /// the sender and arguments of the last opened event, and whether its closed event is still
        /// owed. All three are set together and cleared together once the closed event has been
        /// raised.
        /// </summary>
        private object _contextMEventSender;
        private bool _bNeedToRaiseContextMenuClosedEvent;
        private RibbonContextMenuEventArgs _contextMEventArgs;

        /// <summary>
        /// Layout limit for an active tab's height, defaulting to 100. Because of its metadata
        /// flags, a change re-measures and re-arranges both this control and its parent.
        /// </summary>
        internal double MaxRibbonTabHeight
        {
            get { return (double)GetValue(MaxRibbonTabHeightProperty); }
            set { SetValue(MaxRibbonTabHeightProperty, value); }
        }

        /// <summary>
        /// Plain field-backed property with no change notification and no side effects.
        /// </summary>
        internal RibbonTab LastActiveTab
        {
            get { return _lastActiveTab; }
            set { _lastActiveTab = value; }
        }

        #region Properties

        /// <summary>
        /// Dock属性发生了变化
        /// </summary>
        [DefaultValue(RibbonDock.Top)]
        [InternalUseOnly]
        public RibbonDock Dock
        {
            get { return (RibbonDock)GetValue(DockProperty); }
            set { SetValue(DockProperty, value); }
        }
        #endregion

        /// <summary>
        /// 自动隐藏模式依赖属性
        /// </summary>
        [DefaultValue(RibbonAutoHideMode.None)]
        [PublicApi]
        public RibbonAutoHideMode AutoHideMode
        {
            get { return (RibbonAutoHideMode)GetValue(AutoHideModeProperty); }
            set
            {
                SetValue(AutoHideModeProperty, value);
                // The pin loop runs only when AutoHideMode is assigned through this CLR property.
                // A binding, style or direct SetValue on AutoHideModeProperty changes the mode
                // without touching the panels. Pinning is turned off on every panel of every tab
                // for CollapsePanels, hidden tabs included, and turned back on for any other mode.
                foreach (RibbonTab tab in Tabs)
                {
                    foreach (RibbonPanel panel in tab.Panels)
                    {
                        panel.IsEnablePin = (value == RibbonAutoHideMode.CollapsePanels) ? false : true;
                    }
                }
            }
        }

        /// <summary>
        /// 自动隐藏模式发生变化时触发的回调函数
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void AutoHideModeProperty_OnChanged(DependencyObject d,
        DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == e.OldValue)
            {
                return;
            }
            RibbonControl rc = d as RibbonControl;
            if (rc != null)
            {
                // Any popup panel bar opened under the previous mode is closed before listeners
                // hear about the new mode. As a result, handlers of the AutoHideMode notification
                // never see a popup left open from the old mode.
                if (rc.IsPopupPanelBarOpenInHidePanelBarMode)
                {
                    rc.IsPopupPanelBarOpenInHidePanelBarMode = false;
                }

                // Reported through INotifyPropertyChanged as well, so listeners that watch the
                // PropertyChanged event rather than the dependency property also see the new mode.
                rc.NotifyPropertyChanged("AutoHideMode");
            }
        }

        /// <summary>
        /// 垂直方向下是否使用自动隐藏功能
        /// </summary>
        [DefaultValue(false)]
        [PublicApi]
        public bool IsAutoHideEnabledInVerticalOrientation
        {
            get { return _isAutoHideEnabledInVerticalOrientation; }
            set
            {
                // Changing this flag after the control has loaded throws
                // InvalidOperationException, so it must be set in markup or in code before the
                // ribbon is shown. It raises no change notification, so bindings on
                // CurrentAutoHideMode or IsPopupPanelBarActive are not re-evaluated when it
                // changes.
                if (IsLoaded)
                    throw new InvalidOperationException("Ribbon property modification restricted during active state");
                _isAutoHideEnabledInVerticalOrientation = value;
            }
        }

        /// <summary>
        /// Command Handler。如果没指定，则使用全局Provider里的一级下一级的之
        /// </summary>
        [DefaultValue(null)]
        [InternalUseOnly]
        public ICommand CommandHandler
        {
            get
            {
                return _commandHandler;
            }
            set
            {
                // Assigning the same handler again is ignored, so PropertyChanged fires only on a
                // real change. Null is accepted and restores the ComponentManager fallback.
                if (_commandHandler == value)
                    return;
                _commandHandler = value;
                NotifyPropertyChanged(CommandHandlerPropertyName);
            }
        }

        ICommand ICommandTarget.CommandHandlerInternal
        {
            get
            {
                // Resolves the handler for commands targeted at this ribbon: the instance handler
                // if one was assigned, otherwise the global one from ComponentManager. The global
                // one is read at each call, so a later change there takes effect.
                return _commandHandler == null ? ComponentManager.CommandHandler : _commandHandler;
            }
        }

        void ICommandTarget.OnPreviewExecute(object param)
        {
            // The preview notification is forwarded unchanged to ComponentManager; the instance
            // CommandHandler plays no part here.
            ComponentManager.OnPreviewExecute(param);
        }

        /// <summary>
        /// 所有标签集合
        /// <remarks>返回Ribbon中的所有Tab，并绑定了所有显示和操作事件</remarks>
        /// <remarks>
        /// <para>
        /// <b>重要提示：</b>Ribbon本Xaml控件不同于32位程序，对Tab标签的操作已经不支持在Xaml文件里面进行，必须通过后台C#代码对 显示标签 和
        /// 激活标签 等相关功能进行操作。
        /// </para>
        /// <para>
        /// 一个标签中包含了若干个panel，panel的数目取决于标签的宽度。如果标签的<see cref="Solvania.Windows.RibbonTab"/>不为空，则表示该标签为上下文标签。
        /// 联动标签Primary的<see cref="Solvania.Windows.RibbonTab.IsMergedContextualTab"/>不为空，则表示该标签为联动标签。
        /// 操作例子：<code>ribbon.Tabs.Add(myRibbonTab);</code>把一个标签动态地加入到已有标签的后面
        /// </para>
        /// </remarks>
        /// </summary>
        [PublicApi]
        public RibbonTabCollection Tabs
        {
            get
            {
                // Created once in Initialize, which subscribes to its CollectionChanged event and
                // makes it the source of MainTabs. Replacing it through the internal setter would
                // leave both of those attached to the old collection.
                return (RibbonTabCollection)GetValue(TabsProperty);
            }
            internal set
            {
                SetValue(TabsProperty, value);
            }
        }

        /// <summary>
        /// 所有浮动框架
        /// </summary>
        [PublicApi]
        public ReadOnlyCollection<RibbonPanel> FloatingPanels
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 字符串常量、标识Ribbon中“Quick Acess Toolbar Overflow”键提示属性名，默认为"X1"
        /// </summary>
        [DefaultValue("X1")]
        [PublicApi]
        public string OverflowButtonKeyTip
        {
            get
            {
                return _overflowButtonKeyTip;
            }
            set
            {
                // Null, empty or unchanged input is ignored, so a key tip can never be cleared.
                // Anything longer than three characters is cut to its first three, so assigning
                // "ABCD" stores "ABC". The equality test runs on the raw input, so assigning
                // "ABCD" again while "ABC" is stored still raises PropertyChanged.
                if (String.IsNullOrEmpty(value) || (value == _overflowButtonKeyTip))
                    return;
                if (value.Length > 3)
                {
                    _overflowButtonKeyTip = value.Substring(0, 3);
                }
                else
                {
                    _overflowButtonKeyTip = value;
                }
                NotifyPropertyChanged(OverflowButtonKeyTipPropertyName);
            }
        }

        [DefaultValue("X2")]
        [PublicApi]
        public string MinimizeToggleKeyTip
        {
            get
            {
                return _minimizeToggleKeyTip;
            }
            set
            {
                // Same truncation rule as the overflow key tip; the result is announced under
                // MinimizeToggleKeyTipPropertyName.
                if (String.IsNullOrEmpty(value) || (value == _minimizeToggleKeyTip))
                    return;
                if (value.Length > 3)
                {
                    _minimizeToggleKeyTip = value.Substring(0, 3);
                }
                else
                {
                    _minimizeToggleKeyTip = value;
                }
                NotifyPropertyChanged(MinimizeToggleKeyTipPropertyName);
            }
        }

        [DefaultValue("X3")]
        [PublicApi]
        public string MinimizeFlyoutKeyTip
        {
            get
            {
                return _minimizeFlyoutKeyTip;
            }
            set
            {
                // Truncated and ignored on empty input in the same way, and announced under
                // MinimizeFlyoutKeyTipPropertyName.
                if (String.IsNullOrEmpty(value) || (value == _minimizeFlyoutKeyTip))
                    return;
                if (value.Length > 3)
                {
                    _minimizeFlyoutKeyTip = value.Substring(0, 3);
                }
                else
                {
                    _minimizeFlyoutKeyTip = value;
                }
                NotifyPropertyChanged(MinimizeFlyoutKeyTipPropertyName);
            }
        }

        /// <summary>
        /// 当前标签
        /// </summary>
        [DefaultValue(null)]
        [PublicApi]
        public RibbonTab ActiveTab
        {
            get
            {
                return (RibbonTab)GetValue(ActiveTabProperty);
            }
            set
            {
                // Setting the dependency property runs OnActiveTabPropertyChanged, which
                // deactivates the old tab and activates the new one; only after that is
                // RbbonActiveTabChangeEvent raised. The event fires on every assignment through
                // this setter, even when the same tab is assigned again. It does not fire when
                // ActiveTabProperty is changed by a binding or by SetValue.
                SetValue(ActiveTabProperty, value);
                RbbonActiveTabChangeEvent?.Invoke(this, new RbbonActiveTabChangeEventArg());
            }
        }
        /// <summary>
        /// QAT常驻策略中应用
        /// </summary>
        /// <returns></returns>
        internal bool IsItemClickedNeedRestoreSelection(RibbonItem targetItem)
        {
            // Returns true only when the active tab is contextual, its Id is one of the two listed
            // below, and the clicked item sits in one of its panels. Every other case returns
            // false, including a null item or no active tab.
            if (this.ActiveTab == null || !this.ActiveTab.IsContextualTab || targetItem == null)
            {
                return false;
            }
            List<string> tabIdList = new List<string>() { "ID_CTS-Image", "RBN_01738281" };
            if (tabIdList.IndexOf(this.ActiveTab.Id) < 0)
            {
                return false;
            }
            //查找上下文标签里，是否存在QAT中常驻的item，如果存在，则拦截主机事件，否则不拦截
            foreach (RibbonPanel ribbonpanel in this.ActiveTab.Panels)
            {
                // Panels without a Source contribute nothing. The search goes one level into split
                // buttons, lists and row panels, and one level deeper only for split buttons
                // inside row panels; deeper nesting is not searched. Matching is by reference, not
                // by Id.
                if (ribbonpanel.Source != null)
                {
                    IEnumerable<RibbonItem> items = ribbonpanel.Source.Items;
                    foreach (RibbonItem r in items)
                    {
                        if (targetItem == r)
                        {
                            return true;
                        }
                        if (r is RibbonSplitButton)
                        {
                            RibbonSplitButton rsb = r as RibbonSplitButton;
                            foreach (RibbonItem item2 in rsb.Items)
                            {
                                if (item2 == targetItem)
                                {
                                    return true;
                                }
                            }
                        }
                        else if (r is RibbonList)
                        {
                            RibbonList rl = r as RibbonList;
                            foreach (object ritem in rl.Items)
                            {
                                // List entries are plain objects, so anything that is not a
                                // RibbonItem is skipped.
                                RibbonItem tempitem = ritem as RibbonItem;
                                if (tempitem != null && tempitem == targetItem)
                                {
                                    return true;
                                }
                            }
                        }
                        else if (r is RibbonRowPanel)
                        {
                            RibbonRowPanel rrp = r as RibbonRowPanel;
                            foreach (RibbonItem item1 in rrp.Items)
                            {
                                if (item1 != null && item1 == targetItem)
                                {
                                    return true;
                                }
                                if (item1 is RibbonSplitButton)
                                {
                                    RibbonSplitButton rsb = item1 as RibbonSplitButton;
                                    foreach (RibbonItem item2 in rsb.Items)
                                    {
                                        if (item2 == targetItem)
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 获取下一个最好的可视标签
        /// </summary>
        /// <returns>下一个可视标签</returns>
        internal RibbonTab GetNextBestActiveTab()
        {
            // Moves the filtered view's current position to the active tab and walks forward to
            // the first visible tab. If none is found, it walks backward from the active tab
            // instead, and null means no other visible tab exists. Merged contextual tabs are
            // filtered out of MainTabs, so they are never picked, and the view's current item is
            // left wherever the scan stopped.
            ICollectionView mainTabView = MainTabs.View;
            RibbonTab activeTab = ActiveTab;
            mainTabView.MoveCurrentTo(activeTab);
            while (mainTabView.MoveCurrentToNext())
            {
                RibbonTab tab = mainTabView.CurrentItem as RibbonTab;
                if (tab != null && tab.IsVisible)
                    return tab;
            }

            // Reset before the backward scan because the forward scan ran off the end. Example:
            // with visible tabs A, B, C and C active, the forward scan finds nothing, this reset
            // puts the view back on C, and the backward scan returns B.
            mainTabView.MoveCurrentTo(activeTab);
            while (mainTabView.MoveCurrentToPrevious())
            {
                RibbonTab tab = mainTabView.CurrentItem as RibbonTab;
                if (tab != null && tab.IsVisible)
                    return tab;
            }

            return null;
        }

        #region Methods
        /// <summary>
        /// Hide a contextual tab
        /// </summary>
        /// <param name="tab">the tag to hide</param>
        [PublicApi]
        public void HideContextualTab(RibbonTab tab)
        {
            // Only clears visibility. The tab stays in Tabs and keeps its contextual flags, so a
            // later ShowContextualTab call can bring the same object back. A null tab is ignored.
            if (tab == null)
                return;
            tab.IsVisible = false;
        }

        /// <summary>
        /// 为相关标签提供显示出上下文标签的能力
        /// </summary>
        /// <param name="tab">需要操作的<see cref="Solvania.Windows.RibbonTab"/>标签</param>
        private void ShowContextualTab(RibbonTab tab)
        {
            if (tab == null)
                return;
            tab.IsVisible = true;
        }

        /// <summary>
        /// 为相关标签提供激活操作的能力
        /// </summary>
        /// <param name="tab">需要操作的<see cref="Solvania.Windows.RibbonTab"/>标签</param>
        private void ActiveContextualTab(RibbonTab tab)
        {
            if (tab == null)
                return;
            // Only touches the tab's IsActive flag, and skips the write when it is already true;
            // ActiveTab on this control is not assigned here.
            if (!tab.IsActive)
                tab.IsActive = true;
        }

        /// <summary>
        /// 按照Id查找标签
        /// </summary>
        /// <param name="id">用于查找的Id值</param>
        /// <returns>找到的标签。如果没找到，则返回null</returns>
        [InternalUseOnly]
        public RibbonTab FindTab(string id)
        {
            // Throws ArgumentNullException for a null id. The search is linear in collection
            // order, so when two tabs share an Id only the earlier one is ever returned; null
            // means no match.
            ArgumentNullException.ThrowIfNull(id, "id");

            foreach (RibbonTab i in Tabs)
            {
                if (i.Id == id)
                    return i;
            }
            return null;
        }

        /// <summary>
        /// 按照RibbonTab查找相应的是否存在和缓冲
        /// </summary>
        /// <param name="tab">查找标签</param>
        /// <returns>返回已经查找到的RibbonTab标签</returns>
        private RibbonTab FindAndCacheTab(RibbonTab tab)
        {
            // Resolution order: first the same object already in Tabs, then a tab with the same
            // non-empty Id. Only if both fail is the argument itself appended. Example: passing a
            // fresh tab whose Id equals an existing tab's returns the existing tab and leaves the
            // fresh object out of Tabs.
            if (tab == null)
                return null;
            RibbonTab mainTab = null;
            if (Tabs.Contains(tab))
                mainTab = tab;
            else if (!String.IsNullOrEmpty(tab.Id))
                mainTab = FindTab(tab.Id);
            if (mainTab == null)
            {
                mainTab = tab;
                Tabs.Add(tab);
            }

            return mainTab;
        }

        /// <summary>
        /// 连续show上下文标签
        /// </summary>
        /// <param name="tab">需要操作的<see cref="Solvania.Windows.RibbonTab"/>标签</param>
        /// <param name="mergedTab">是否需要形成联动标签</param>
        /// <param name="activate">是否直接激活该标签</param>
        [PublicApi]
        public void ShowContextualTab(RibbonTab tab, bool mergedTab, bool activate)
        {
            ArgumentNullException.ThrowIfNull(tab, "tab");

            // The contextual flags are written to the argument before the lookup. When
            // FindAndCacheTab returns a different, already registered tab with the same Id, that
            // tab is shown and activated with whatever flags it already carries.
            tab.IsContextualTab = true;
            tab.IsMergedContextualTab = mergedTab;

            RibbonTab mainTab = FindAndCacheTab(tab);

            // Showing comes before activating, so the tab is visible when its IsActive flag is
            // set. With activate false the tab appears, but the current active tab is kept.
            ShowContextualTab(mainTab);
            if (activate)
                ActiveContextualTab(mainTab);
        }
        #endregion // methods
        #endregion // properties

        #region ApplicationMenuButton

        /// <summary>
        /// 应用菜单背景图片
        /// </summary>
        [InternalUseOnly]
        public ImageSource ApplicationMenuButtonBackgroundImage
        {
            get { return GetValue(ApplicationMenuButtonBackgroundImageProperty) as ImageSource; }
            set { SetValue(ApplicationMenuButtonBackgroundImageProperty, value); }
        }

        [InternalUseOnly]
        public ImageSource ApplicationMenuButtonDisableImage
        {
            get { return GetValue(ApplicationMenuButtonDisableImageProperty) as ImageSource; }
            set { SetValue(ApplicationMenuButtonDisableImageProperty, value); }
        }

        [InternalUseOnly]
        public ImageSource ApplicationMenuButtonHoverImage
        {
            get { return GetValue(ApplicationMenuButtonHoverImageProperty) as ImageSource; }
            set { SetValue(ApplicationMenuButtonHoverImageProperty, value); }
        }

        [InternalUseOnly]
        public ImageSource ApplicationMenuButtonPressImage
        {
            get { return GetValue(ApplicationMenuButtonPressImageProperty) as ImageSource; }
            set { SetValue(ApplicationMenuButtonPressImageProperty, value); }
        }

        /// <summary>
        /// 应用菜单按钮是否显示在Ribbon中（仅在顶部停靠时）
        /// </summary>
        [PrivateUseOnly]
        public bool DisplayAppMenuButtonInRibbon
        {
            // True only when the flag is set and the ribbon is docked at the top; any other Dock
            // value keeps the button out of the ribbon regardless of the flag.
            get { return _bIsApplicationMenuButtonDisplayedInRibbon && Dock == RibbonDock.Top; }
        }

        /// <summary>
        /// 应用菜单按钮在Ribbon中是否可见
        /// </summary>
        [PrivateUseOnly]
        public bool DisplayAppMenuButtonInRibbonVisible
        {
            get
            {
                if (!DisplayAppMenuButtonInRibbon)
                    return false;
                // Without a window handle, because the control is not yet shown or not hosted in
                // an HwndSource, the button counts as visible. Otherwise it follows the native
                // visibility of the host window.
                if (IntPtr.Zero == HostHwnd)
                    return true;
                return Solvania.Internal.Windows.NativeMethods.IsWindowVisible(HostHwnd);
            }
        }

        /// <summary>
        /// 承载本控件的窗口句柄
        /// </summary>
        internal nint HostHwnd
        {
            get
            {
                // Looks up the presentation source on every read instead of caching it, so the
                // value follows the control into a new window. It is zero while the control is not
                // connected to an HwndSource.
                HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
                if (source != null)
                    return source.Handle;
                return IntPtr.Zero;
            }
        }

        [DefaultValue(RibbonLockModes.None)]
        [InternalUseOnly]
        public RibbonLockModes LockMode
        {
            get { return (RibbonLockModes)GetValue(LockModeProperty); }
            set { SetValue(LockModeProperty, value); }
        }

        #endregion

        #region DependencyProperties

        /// <summary>
        /// 联动上下文标签集合
        /// </summary>
        public static readonly DependencyProperty MergedContextualTabsProperty;
        /// <summary>
        /// 最大Tab激活时高度
        /// </summary>
        internal static readonly DependencyProperty MaxRibbonTabHeightProperty =
        DependencyProperty.Register("MaxRibbonTabHeight",
        typeof(Double),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(100.0,
        FrameworkPropertyMetadataOptions.AffectsArrange
        | FrameworkPropertyMetadataOptions.AffectsMeasure
        | FrameworkPropertyMetadataOptions.AffectsParentArrange
        | FrameworkPropertyMetadataOptions.AffectsParentMeasure));

        /// <summary>
        /// 窗体的“自动隐藏模式”依赖属性
        /// </summary>
        public static readonly DependencyProperty AutoHideModeProperty = DependencyProperty.Register("AutoHideMode",
        typeof(RibbonAutoHideMode),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(RibbonAutoHideMode.None,
        FrameworkPropertyMetadataOptions.AffectsArrange
        | FrameworkPropertyMetadataOptions.AffectsMeasure
        | FrameworkPropertyMetadataOptions.AffectsParentArrange
        | FrameworkPropertyMetadataOptions.AffectsParentMeasure,
        new PropertyChangedCallback(AutoHideModeProperty_OnChanged)));

        /// <summary>
        /// 是否“Locked”属性
        /// </summary>
        public static readonly DependencyProperty LockModeProperty;

        /// <summary>
        /// 窗体的Tab分窗口，通过该依赖属性来把独立的Tab分窗口布局在一起
        /// </summary>
        public static readonly DependencyProperty TabsProperty = DependencyProperty.Register("Tabs",
        typeof(RibbonTabCollection),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(
        null,
        FrameworkPropertyMetadataOptions.AffectsArrange
        | FrameworkPropertyMetadataOptions.AffectsMeasure
        | FrameworkPropertyMetadataOptions.AffectsParentArrange
        | FrameworkPropertyMetadataOptions.AffectsParentMeasure));

        /// <summary>
        /// 当前标签
        /// </summary>
        public static readonly DependencyProperty ActiveTabProperty = DependencyProperty.Register("ActiveTab",
        typeof(RibbonTab),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(null,
        FrameworkPropertyMetadataOptions.AffectsArrange
        | FrameworkPropertyMetadataOptions.AffectsMeasure,
        new PropertyChangedCallback(OnActiveTabPropertyChanged)));

        public static readonly DependencyProperty RibbonOrientationProperty;
        public static readonly DependencyProperty ShowPanelTitleInHorizontalRibbonProperty;
        public static readonly DependencyProperty ShowPanelTitleInVerticalRibbonProperty;
        public static readonly DependencyProperty OffsetTabsProperty;
        public static readonly DependencyProperty EmptyRibbonBannerProperty;
        public static readonly DependencyProperty DragDropOptionProperty;
        public static readonly DependencyProperty TabBarDockInVerticalOrientationProperty;

        /// <summary>
        /// 应用菜单背景图片
        /// </summary>
        internal static readonly DependencyProperty ApplicationMenuButtonBackgroundImageProperty =
        DependencyProperty.Register("ApplicationMenuButtonBackgroundImage",
        typeof(ImageSource),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(null,
        FrameworkPropertyMetadataOptions.AffectsRender));

        internal static readonly DependencyProperty ApplicationMenuButtonDisableImageProperty =
        DependencyProperty.Register("ApplicationMenuButtonDisableImage",
        typeof(ImageSource),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(null,
        FrameworkPropertyMetadataOptions.AffectsRender));

        internal static readonly DependencyProperty ApplicationMenuButtonHoverImageProperty =
        DependencyProperty.Register("ApplicationMenuButtonHoverImage",
        typeof(ImageSource),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(null,
        FrameworkPropertyMetadataOptions.AffectsRender));

        internal static readonly DependencyProperty ApplicationMenuButtonPressImageProperty =
        DependencyProperty.Register("ApplicationMenuButtonPressImage",
        typeof(ImageSource),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(null,
        FrameworkPropertyMetadataOptions.AffectsRender));

        // 普通标签
        internal static readonly DependencyProperty MainTabsInPanelBarProperty =
        DependencyProperty.Register("MainTabsInPanelBar",
        typeof(CollectionViewSource),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(null,
        FrameworkPropertyMetadataOptions.AffectsArrange
        | FrameworkPropertyMetadataOptions.AffectsMeasure
        | FrameworkPropertyMetadataOptions.AffectsParentArrange
        | FrameworkPropertyMetadataOptions.AffectsParentMeasure));

        // 弹出的面板栏
        internal static readonly DependencyProperty MainTabsInPopupPanelBarProperty =
        DependencyProperty.Register("MainTabsInPopupPanelBar",
        typeof(CollectionViewSource),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(null,
        FrameworkPropertyMetadataOptions.AffectsArrange
        | FrameworkPropertyMetadataOptions.AffectsMeasure
        | FrameworkPropertyMetadataOptions.AffectsParentArrange
        | FrameworkPropertyMetadataOptions.AffectsParentMeasure));

        // Ribbon可以显示区域
        internal static readonly DependencyProperty ScrollViewerHeightProperty;

        #endregion

        #region ctr

        /// <summary>
        /// Runs once per type, before any instance is created. The DefaultStyleKey override makes
        /// WPF look up the theme style keyed by RibbonControl rather than the generic Control
        /// style, and the type is then registered with InternalCommandRegisterManager as a command
        /// target.
        /// </summary>
        [TODO]
        static RibbonControl()
        {
            // 必须指定该控件的DefaultStyleKeyProperty
            FrameworkElement.DefaultStyleKeyProperty
            .OverrideMetadata(typeof(RibbonControl),
            new FrameworkPropertyMetadata(typeof(RibbonControl)));

            InternalCommandRegisterManager.RegisterGenericCommandTarget(typeof(RibbonControl));
            MergedContextualTabsProperty = DependencyProperty.Register("MergedContextualTabs", typeof(CollectionViewSource), typeof(RibbonControl));
        }

        public RibbonControl()
        {
            // Stores the control in its own inherited ParentRibbonControl value. Every element in
            // its tree then reads this ribbon through GetParentRibbonControl, unless a nearer
            // element sets its own value.
            SetParentRibbonControl(this, this);
            Initialize();
        }

        /// <summary>
        /// 窗体可视模式依赖属性
        /// </summary>
        [DefaultValue(RibbonVisibilityMode.NoHide)]
        [PrivateUseOnly]
        internal RibbonVisibilityMode RibbonVisibilityMode
        {
            get { return (RibbonVisibilityMode)GetValue(RibbonVisibilityModeProperty); }
            set { SetValue(RibbonVisibilityModeProperty, value); }
        }

        /// <summary>
        /// 当可视属性发生变化时触发的回调函数
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnRibbonVisibilityModePropertyChanged(DependencyObject d,
        DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == e.OldValue)
            {
                return;
            }
            RibbonControl rc = d as RibbonControl;
            if (rc != null)
            {
                // Reported through PropertyChanged so listeners watching INotifyPropertyChanged
                // for RibbonVisibilityMode update. The registered default is NoHide.
                rc.NotifyPropertyChanged("RibbonVisibilityMode");
            }
        }

        /// <summary>
        /// 窗体可视模式依赖属性
        /// </summary>
        internal static readonly DependencyProperty RibbonVisibilityModeProperty =
        DependencyProperty.Register("RibbonVisibilityMode",
        typeof(RibbonVisibilityMode),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(RibbonVisibilityMode.NoHide,
        FrameworkPropertyMetadataOptions.AffectsArrange
        | FrameworkPropertyMetadataOptions.AffectsMeasure
        | FrameworkPropertyMetadataOptions.AffectsParentArrange
        | FrameworkPropertyMetadataOptions.AffectsParentMeasure,
        new PropertyChangedCallback(OnRibbonVisibilityModePropertyChanged)));

        /// <summary>
        /// Layout offset of the panel bar, defaulting to 0. A change re-measures and re-arranges
        /// this control and its parent.
        /// </summary>
        internal double PanelBarOffset
        {
            get { return (double)GetValue(PanelBarOffsetProperty); }
            set { SetValue(PanelBarOffsetProperty, value); }
        }

        internal static readonly DependencyProperty PanelBarOffsetProperty =
        DependencyProperty.Register("PanelBarOffset",
        typeof(double),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsArrange
        | FrameworkPropertyMetadataOptions.AffectsMeasure
        | FrameworkPropertyMetadataOptions.AffectsParentArrange
        | FrameworkPropertyMetadataOptions.AffectsParentMeasure));

        /// <summary>
        /// 主机事件
        /// </summary>
        public static RoutedEvent HostEventEvent;

        /// <summary>
        /// 为Dock依赖属性添加属性
        /// </summary>
        public static readonly DependencyProperty DockProperty =
        DependencyProperty.Register("Dock",
        typeof(RibbonDock),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(RibbonDock.Top,
        FrameworkPropertyMetadataOptions.AffectsArrange
        | FrameworkPropertyMetadataOptions.AffectsMeasure
        | FrameworkPropertyMetadataOptions.AffectsParentArrange
        | FrameworkPropertyMetadataOptions.AffectsParentMeasure,
        new PropertyChangedCallback(DockProperty_OnChanged)));

        /// <summary>
        /// 当Dock发生变化时触发的回调函数
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void DockProperty_OnChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RibbonControl ribbonControl = obj as RibbonControl;
            if (ribbonControl != null)
            {
            }
        }

        /// <summary>
        /// Ribbon的Orientation发生变化时触发的回调函数
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OrientationProperty_OnChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RibbonControl ribbonControl = obj as RibbonControl;
            if (ribbonControl != null)
            {
                // Forwarded to an instance method because the callback is static; only changes of
                // RibbonOrientation are routed here.
                ribbonControl.OnOrientationChanged(args);
            }
        }

        #region Parent  Attach Property
        /// <summary>
        /// Registered with FrameworkElement as owner and the Inherits flag, so a value set on the
        /// ribbon flows down the element tree. Descendants read it with GetParentRibbonControl, and
        /// ClearParentRibbonControl removes a local value so the element inherits again.
        /// </summary>
        internal static readonly DependencyProperty ParentRibbonControlProperty =
        DependencyProperty.Register("ParentRibbonControl",
        typeof(RibbonControl),
        typeof(FrameworkElement),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        internal static void SetParentRibbonControl(DependencyObject obj, RibbonControl value)
        {
            obj.SetValue(ParentRibbonControlProperty, value);
        }

        internal static void ClearParentRibbonControl(DependencyObject obj)
        {
            obj.ClearValue(ParentRibbonControlProperty);
        }
        #endregion

        private void OnOrientationChanged(DependencyPropertyChangedEventArgs args)
        {
            if (args.NewValue != args.OldValue)
            {
                // Pushes the new orientation onto this subtree through RibbonPanelControl, so
                // panels lay out for horizontal or vertical mode.
                RibbonPanelControl.SetPanelOrientation(this, RibbonOrientation);
            }
        }

        #endregion

        #region init

        private void Initialize()
        {
            // Dropping is enabled at the control level, but OnDragOver always reports
            // DragDropEffects.None and marks the event handled, so no drop is accepted over the
            // ribbon itself.
            AllowDrop = true;
            // 初始状态设置
            IsPopupPanelBarOpenInHidePanelBarMode = false;

            // The collection must exist before MainTabs is built from it and before InitEvent
            // subscribes to its CollectionChanged event.
            Tabs = new RibbonTabCollection();

            // 标签集合
            MainTabs = new CollectionViewSource();
            MainTabs.Source = Tabs;
            // The filter hides merged contextual tabs, so MainTabs holds normal tabs and unmerged
            // contextual tabs. A collection view applies its filter as items arrive, so changing
            // IsMergedContextualTab on a tab already in Tabs does not move it in or out of the
            // view until the view is refreshed.
            MainTabs.View.Filter = new Predicate<object>(FilteTabsMain);

            // The merged contextual tabs, the ones MainTabs leaves out.
            MergedContextualTabs = new CollectionViewSource();
            MergedContextualTabs.Source = Tabs;
            MergedContextualTabs.View.Filter = obj => !FilteTabsMain(obj);

            InitEvent();
        }

        /// <summary>
        /// 事件初始化
        /// </summary>
        private void InitEvent()
        {
            Tabs.CollectionChanged += OnTabsCollectionChanged;
            // Only the first ribbon constructed registers itself as the global
            // ComponentManager.Ribbon; later instances leave it alone. Nothing in this control
            // clears the registration when the control is unloaded.
            if (ComponentManager.Ribbon == null)
            {
                ComponentManager.Ribbon = this;
            }
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
            // MouseUp is a bubbling event, so right-clicks inside any child that does not mark the
            // event handled reach OnRibbonControlMouseUp.
            MouseUp += new MouseButtonEventHandler(OnRibbonControlMouseUp);
        }

        /// <summary>
        /// 扩展内容控件
        /// </summary>
        [PrivateUseOnly]
        internal ContentControl Extension { get; set; } = new ContentControl();
        #endregion

        #region ContextMenu
        /// <summary>
        /// Turns key tips off through ComponentManager. The check avoids writing the global flag
        /// when it is already off.
        /// </summary>
        private void DisableAreKeyTipsActive()
        {
            if (ComponentManager.AreKeyTipsActive)
            {
                ComponentManager.AreKeyTipsActive = false;
            }
        }

        /// <summary>
        /// 截断状态发生变化后通知相关属性
        /// </summary>
        private void OnTruncatedChanged()
        {
            NotifyPropertyChanged(IsTruncatedPropertyName);
            // Only the IsPopupPanelBarActive notification is wrapped. An exception from one of its
            // handlers is swallowed and the next notification still runs, while exceptions from
            // the other two propagate to the IsTruncated setter.
            try
            {
                NotifyPropertyChanged("IsPopupPanelBarActive");
            }
            catch
            {
            }
            NotifyPropertyChanged("PopupPanelBarStaysOpen");
        }

        /// <summary>
        /// 隐藏状态
        /// </summary>
        private bool _bIsTruncated = false;

        /// <summary>
        /// Ribbon的可视区域(高度或宽度)是否被遮掩了。在主机通知更新布局的时候,会根据区域的更新，把隐藏的部分显示出来
        /// </summary>
        [DefaultValue(false)]
        [InternalUseOnly]
        public bool IsTruncated
        {
            get
            {
                return _bIsTruncated;
            }
            set
            {
                // Order matters. Key tips are dismissed only when truncation begins, and open
                // slide-outs are closed while the old state is still stored. The field is written
                // before UpdateMainTabsView because that method reads IsPopupPanelBarActive, which
                // reads IsTruncated. Example: a horizontal ribbon with AutoHideMode None set to
                // true makes IsPopupPanelBarActive true, and MainTabs moves to the popup bar.
                if (_bIsTruncated == value)
                    return;

                if (value)
                {
                    DisableAreKeyTipsActive();
                }

                UnpinAndCloseSlideOut();

                _bIsTruncated = value;
                UpdateMainTabsView();
                OnTruncatedChanged();
            }
        }

        /// <summary>
        /// 是否把菜单悬浮到Ribbon的标签行显示
        /// </summary>
        private bool _bIsApplicationMenuButtonDisplayedInRibbon = false;

        /// <summary>
        /// 设置应用菜单窗体包含在窗体标签的行（横向模式）或者悬浮在窗体左上（纵向模式）
        /// </summary>
        [DefaultValue(false)]
        [InternalUseOnly]
        public bool IsApplicationMenuButtonDisplayedInRibbon
        {
            get
            {
                return _bIsApplicationMenuButtonDisplayedInRibbon;
            }
            set
            {
                // Announced under DisplayAppMenuButtonInRibbonPropertyName because listeners read
                // the derived DisplayAppMenuButtonInRibbon, which also depends on Dock. No
                // notification is raised under this property's own name.
                if (_bIsApplicationMenuButtonDisplayedInRibbon == value)
                    return;
                _bIsApplicationMenuButtonDisplayedInRibbon = value;
                NotifyPropertyChanged(DisplayAppMenuButtonInRibbonPropertyName);
            }
        }

        /// <summary>
        /// 只读属性,根据本控件的纵横向属性以及是否启用自动隐藏功能来综合决定当前可用的自动隐藏模式
        /// </summary>
        [PrivateUseOnly]
        public RibbonAutoHideMode CurrentAutoHideMode
        {
            get
            {
                // 如果RibbonOrientation为垂直方向，则只有IsAutoHideEnabledInVerticalOrientation属性为true时AutoHideMode属性才能生效
                if (!IsAutoHideEnabledInVerticalOrientation && RibbonOrientation == Orientation.Vertical)
                    return RibbonAutoHideMode.None;

                // Vertical orientation suppresses any configured mode unless
                // IsAutoHideEnabledInVerticalOrientation is true; horizontal orientation always
                // passes AutoHideMode through. Example: a vertical ribbon with the flag false and
                // AutoHideMode CollapsePanels yields None.
                return AutoHideMode;
            }
        }

        /// <summary>
        /// 判断当前功能区是否以非紧凑形态显示
        /// </summary>
        [PrivateUseOnly]
        public bool IsPopupPanelBarActive
        {
            get
            {
                // The popup panel bar is used either when the effective mode is HidePanelBar or
                // when a horizontal ribbon is truncated. A truncated vertical ribbon keeps the
                // inline bar.
                if (CurrentAutoHideMode == RibbonAutoHideMode.HidePanelBar)
                    return true;

                return IsTruncated && RibbonOrientation == Orientation.Horizontal;
            }
        }

        /// <summary>
        /// 此处添加主机窗体标签集合
        /// </summary>
        internal CollectionViewSource MergedContextualTabs
        {
            get { return (CollectionViewSource)GetValue(MergedContextualTabsProperty); }
            private set { SetValue(MergedContextualTabsProperty, value); }
        }

        /// <summary>
        /// 可用于弹出菜单框的标签集合
        /// </summary>
        private CollectionViewSource MainTabsInPanelBar
        {
            get { return (CollectionViewSource)GetValue(MainTabsInPanelBarProperty); }
            set { SetValue(MainTabsInPanelBarProperty, value); }
        }
        /// <summary>
        /// Ribbon可操作的高度
        /// </summary>
        internal double ScrollViewerHeight
        {
            get { return (double)GetValue(ScrollViewerHeightProperty); }
            private set { SetValue(ScrollViewerHeightProperty, value); }
        }

        /// <summary>
        /// 鼠标右键抬起时，为Ribbon子项生成并关联右键菜单
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void OnRibbonControlMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Only the right button builds a menu. Other buttons pass through untouched, and the
            // event is never marked handled here.
            if (e.ChangedButton != MouseButton.Right)
                return;

            FrameworkElement element = null;
            // A Run is a content element, not a FrameworkElement. For text runs, the logical tree
            // is walked up to the nearest FrameworkElement, which supplies the DataContext and
            // TemplatedParent used below.
            if (e.OriginalSource is FrameworkElement)
            {
                element = e.OriginalSource as FrameworkElement;
            }
            else if (e.OriginalSource is Run)
            {
                element = FindParentFrameworkElement(e.OriginalSource as DependencyObject);
            }
            if (element == null)
                return;

            // Items shown in a visible quick access toolbar keep whatever menu they already have.
            // The ribbon builds menus only for items elsewhere, or when the toolbar border is
            // missing or not visible.
            bool existsInQat = Solvania.JalveTor.KeyTip.RibbonHelper.ExistsInQAT(element);
            if (_quickAccessToolBar != null && _quickAccessToolBar.Visibility == Visibility.Visible && existsInQat)
                return;
            // The menu is attached to the templated parent, so elements that are not part of a
            // control template get no menu.
            if (element.TemplatedParent == null)
                return;

            RibbonItem item = element.DataContext as RibbonItem;
            // When there is no RibbonItem behind the element, or it is a text box, a menu is built
            // only if the click landed on text, an image, a border or a dock panel; any other
            // source returns without a menu. A null item still reaches GetContextMenu, which then
            // collapses the add command.
            if (item == null || item is RibbonTextBox)
            {
                object source = e.OriginalSource;
                bool isMenuSource = source is TextBlock || source is DockPanel || source is Border
                    || source is Run || source is Image;
                if (!isMenuSource)
                    return;
            }

            ContextMenu menu = GetContextMenu(item);
            // Assigning a null menu clears any menu left on the templated parent. The element is
            // recorded in ComponentManager so OnContextMenuClosed can detach the menu afterwards,
            // and each right-click builds a fresh menu rather than reusing one.
            ContextMenuService.SetContextMenu(element.TemplatedParent, menu);
            ComponentManager.ContextMenuElement = element.TemplatedParent;
            if (menu != null)
                menu.Closed += OnContextMenuClosed;
        }

        /// <summary>
        /// 右键菜单关闭后，解除与元素的关联
        /// </summary>
        private void OnContextMenuClosed(object sender, RoutedEventArgs e)
        {
            if (ComponentManager.ContextMenuElement != null)
            {
                // Detaches the menu so the element no longer holds it and the next right-click
                // starts clean. The global record is cleared so a later close does nothing.
                ContextMenuService.SetContextMenu(ComponentManager.ContextMenuElement, null);
                ComponentManager.ContextMenuElement = null;
            }
        }

        /// <summary>
        /// 当前标签是否允许添加到快速访问工具栏
        /// </summary>
        internal bool IsAddToQAT()
        {
            if (ActiveTab == null)
                return false;
            // Items may be added to the quick access toolbar only from a normal, non-contextual
            // tab whose panels are enabled; with no active tab, nothing can be added.
            return !ActiveTab.IsContextualTab && ActiveTab.IsPanelEnabled;
        }

        /// <summary>
        /// 为指定子项生成右键菜单
        /// </summary>
        /// <param name="item">右键点击的子项</param>
        /// <returns>右键菜单；没有内容时返回null</returns>
        internal ContextMenu GetContextMenu(RibbonItem item)
        {
            bool canAddToQat = true;
            // Adding is also refused for the dialog box launcher item. For a null item the
            // null-conditional chain yields null, which is not equal to 0, so only IsAddToQAT
            // decides.
            if (!IsAddToQAT() || item?.Id.CompareTo("DialogBoxLauncher") == 0)
            {
                canAddToQat = false;
            }
            // The quick access toolbar supplies the command list. A null or empty list means no
            // menu at all, so the tab and panel visibility entries below are not offered either.
            RibbonCommandItemCollection commands = ComponentManager.QuickAccessToolBar.GetContextMenuContent(item, false, canAddToQat);
            if (commands == null || commands.Count == 0)
                return null;

            // 判断该子项是否已经在快速访问工具栏中
            bool isInQat = false;
            if (item != null)
            {
                // There are two ways of telling whether the item is already in the toolbar. When
                // the toolbar is built from registered data, Id equality is enough. Otherwise
                // reference membership is tried first, and Id matching is used only as a fallback.
                if (ComponentManager.QuickAccessToolBarUseRegConstruct)
                {
                    foreach (RibbonItem qatItem in ComponentManager.QuickAccessToolBar.Items)
                    {
                        if (item.Id == qatItem.Id)
                        {
                            isInQat = true;
                            break;
                        }
                    }
                }
                else
                {
                    isInQat = ComponentManager.QuickAccessToolBar.Items.IndexOf(item) >= 0;
                    if (!isInQat)
                    {
                        foreach (RibbonItem qatItem in ComponentManager.QuickAccessToolBar.Items)
                        {
                            // Only toolbar items of exactly the same runtime type are compared, so
                            // the split-button branch can match only when the clicked item is
                            // itself that kind of split button. It then matches on the split
                            // button's own Id or on any sub-item Id. Other types match when both
                            // Texts are non-empty and equal and the Ids are equal.
                            if (qatItem.GetType() != item.GetType())
                                continue;

                            RibbonSplitButton splitButton = qatItem as RibbonSplitButton;
                            if (splitButton != null)
                            {
                                if (splitButton.Id.CompareTo(item.Id) == 0)
                                {
                                    isInQat = true;
                                    break;
                                }
                                foreach (RibbonItem subItem in splitButton.Items)
                                {
                                    if (subItem.Id.CompareTo(item.Id) == 0)
                                    {
                                        isInQat = true;
                                        break;
                                    }
                                }
                            }
                            else if (!String.IsNullOrEmpty(qatItem.Text) && !String.IsNullOrEmpty(item.Text)
                                && qatItem.Text.Equals(item.Text) && qatItem.Id.CompareTo(item.Id) == 0)
                            {
                                isInQat = true;
                                break;
                            }
                        }
                    }
                }
            }

            ContextMenu menu = new ContextMenu();
            foreach (RibbonCommandItem command in commands)
            {
                // A null command in the list stands for a separator.
                if (command == null)
                {
                    menu.Items.Add(new System.Windows.Controls.Ribbon.RibbonSeparator());
                    continue;
                }

                MenuItem menuItem = new MenuItem();
                menuItem.Command = command.CommandHandler;
                menuItem.Header = command.Text;
                // The add command is disabled when the item is already in the toolbar and
                // collapsed when no item was clicked, so it never appears for empty areas.
                if (command.Id == QuickAccessToolBarSource.ContextMenuItemAdd)
                {
                    menuItem.IsEnabled = !isInQat;
                    menuItem.Visibility = item != null ? Visibility.Visible : Visibility.Collapsed;
                }
                // The minimize command shows a check mark exactly when the ribbon is in
                // CollapsePanels mode; the other hide modes leave it unchecked.
                if (command.Id == QuickAccessToolBarCustomizeHostPopup.MinimizeRibbonCommandId)
                {
                    menuItem.IsChecked = AutoHideMode == RibbonAutoHideMode.CollapsePanels;
                }
                // Each menu item passes its RibbonCommandItem as the command parameter and targets
                // this ribbon, so the handler receives the chosen entry along with the ribbon that
                // built it.
                menuItem.CommandParameter = command;
                menuItem.CommandTarget = this;
                menu.Items.Add(menuItem);
            }

            // The visibility submenus come after every command. One lists all tabs in Tabs; the
            // other lists the panels of the tab that was active when the menu was built.
            menu.Items.Add(new System.Windows.Controls.Ribbon.RibbonSeparator());
            TabsVisibilityRibbonMenuItem tabsMenuItem = new TabsVisibilityRibbonMenuItem(null)
            {
                Header = ComponentManager.Resources.ResStrHelper["RibbonControl_RightClickMenu_ShowTabs"],
                Tabs = Tabs
            };
            menu.Items.Add(tabsMenuItem);
            PanelsVisibilityRibbonMenuItem panelsMenuItem = new PanelsVisibilityRibbonMenuItem(null)
            {
                Header = ComponentManager.Resources.ResStrHelper["RibbonControl_RightClickMenu_ShowPanels"],
                ActionTab = ActiveTab
            };
            menu.Items.Add(panelsMenuItem);
            return menu;
        }

        /// <summary>
        /// 沿逻辑树向上查找最近的FrameworkElement
        /// </summary>
        private FrameworkElement FindParentFrameworkElement(DependencyObject child)
        {
            // A recursive walk up the logical tree that returns the first FrameworkElement
            // ancestor, or null when the root is reached without finding one.
            DependencyObject parent = LogicalTreeHelper.GetParent(child);
            if (parent == null)
                return null;
            FrameworkElement element = parent as FrameworkElement;
            if (element != null)
                return element;
            return FindParentFrameworkElement(parent);
        }

        private void OnContextMenuOpened()
        {
            // Called only after RaiseContextMenuOpened has checked that ContextMenuOpened has
            // subscribers and has stored the arguments.
            ContextMenuOpened(this, _contextMEventArgs);
        }

        /// <summary>
        /// 触发右键菜单打开事件
        /// </summary>
        internal void RaiseContextMenuOpened(object sender, ContextMenu menu, RibbonTab tab, RibbonContextMenuTarget nTarget, RibbonPanel panel, RibbonItem item)
        {
            // If the previous menu's closed event is still owed, it is raised now. The host
            // therefore always sees opened and closed in pairs, even when a new menu opens before
            // the old close arrives.
            if (_contextMEventArgs != null && _bNeedToRaiseContextMenuClosedEvent)
            {
                RaiseContextMenuClosed(_contextMEventSender, _contextMEventArgs.ContextMenu);
            }
            // With no subscribers or no menu, nothing is recorded, so the later
            // RaiseContextMenuClosed for this menu finds nothing pending and stays silent.
            if (ContextMenuOpened == null || menu == null)
                return;

            // A missing tab is inferred. A panel's own tab wins; otherwise the active tab is used,
            // except for the None and PanelFrame targets, which keep a null tab.
            if (tab == null)
            {
                if (panel != null)
                {
                    tab = panel.Tab;
                }
                else if (nTarget != RibbonContextMenuTarget.None && nTarget != RibbonContextMenuTarget.PanelFrame)
                {
                    tab = ActiveTab;
                }
            }
            // State is stored before the event is raised, so a handler that closes the menu and
            // reports it through RaiseContextMenuClosed already finds the matching pending entry.
            _contextMEventSender = sender;
            _bNeedToRaiseContextMenuClosedEvent = true;
            _contextMEventArgs = new RibbonContextMenuEventArgs(menu, nTarget, tab, panel, item);
            OnContextMenuOpened();
        }

        /// <summary>
        /// 触发右键菜单关闭事件
        /// </summary>
        internal void RaiseContextMenuClosed(object sender, ContextMenu menu)
        {
            if (_contextMEventArgs == null)
                return;
            // Closes from a different sender or menu than the pending one are ignored, so an
            // unrelated menu closing cannot end the current pair.
            if (_contextMEventSender != sender || _contextMEventArgs.ContextMenu != menu)
                return;
            if (!_bNeedToRaiseContextMenuClosedEvent)
                return;

            // A fresh argument object carrying the same values is passed. All pending state is
            // cleared afterwards, so the closed event fires at most once per opened event.
            ContextMenuClosed?.Invoke(this, new RibbonContextMenuEventArgs(_contextMEventArgs.ContextMenu,
                _contextMEventArgs.Target, _contextMEventArgs.Tab, _contextMEventArgs.Panel, _contextMEventArgs.Item));
            _contextMEventSender = null;
            _contextMEventArgs = null;
            _bNeedToRaiseContextMenuClosedEvent = false;
        }
        #endregion // ContextMenu


        #region AutoHide
        /// <summary>
        /// 是否启用自动隐藏功能。由紧凑模式触发
        /// </summary>
        [PrivateUseOnly]
        public bool CanRibbonAutoHide
        {
            get
            {
                // Under rule CycleThroughAll the ribbon can auto-hide in every mode except
                // HidePanelBar; under any other rule it can only when no hide mode is in effect.
                // Example: rule HideToTabs with mode HidePanel gives false.
                bool autohideflag = (CurrentAutoHideMode != RibbonAutoHideMode.HidePanelBar);
                if (mRibbonAutoHideRule != RibbonAutoHideRule.CycleThroughAll)
                {
                    autohideflag = CurrentAutoHideMode == RibbonAutoHideMode.None;
                }
                return autohideflag;
            }
        }

        /// <summary>
        /// Ribbon上面的几个功能按钮集合，如最小化、菜单按钮
        /// </summary>
        [PrivateUseOnly]
        public RibbonMenuButton MinimizeButtonSource
        {
            get { return _minimizeButtonSource; }
            set
            {
                if (_minimizeButtonSource == value)
                    return;
                _minimizeButtonSource = value;
                NotifyPropertyChanged("MinimizeButtonSource");
            }
        }

        private RibbonMenuButton _minimizeButtonSource;

        /// <summary>
        /// The rule that drives double-click cycling; only SetAutoHideRuleById writes it. The
        /// public AutoHideRule property reads and writes _ribbonAutoHideRule instead, so setting
        /// AutoHideRule does not change how GoToNextAutoHideMode behaves.
        /// </summary>
        private RibbonAutoHideRule mRibbonAutoHideRule;

        private RibbonAutoHideRule _ribbonAutoHideRule = RibbonAutoHideRule.UseTabBarDoubleClick;

        /// <summary>
        /// Maps a menu item Id to a rule and, for the three minimize choices, also applies the
        /// matching mode at once. Choosing cycling keeps the current mode, and unknown or empty Ids
        /// change nothing.
        /// </summary>
        private void SetAutoHideRuleById(string id)
        {
            if (String.IsNullOrEmpty(id))
                return;
            switch (id)
            {
                case "ID_MinimizeToTabs":
                    AutoHideMode = RibbonAutoHideMode.HidePanelBar;
                    mRibbonAutoHideRule = RibbonAutoHideRule.HideToTabs;
                    break;
                case "ID_MinimizeToPanelTitles":
                    AutoHideMode = RibbonAutoHideMode.HidePanel;
                    mRibbonAutoHideRule = RibbonAutoHideRule.HideToPanelTitles;
                    break;
                case "ID_MinimizeToPanelButtons":
                    AutoHideMode = RibbonAutoHideMode.CollapsePanels;
                    mRibbonAutoHideRule = RibbonAutoHideRule.HideToPanelButtons;
                    break;
                case "ID_CycleThroughAll":
                    mRibbonAutoHideRule = RibbonAutoHideRule.CycleThroughAll;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 根据下上文菜单的选择，来使得本控件外观突变
        /// </summary>
        internal void UpdateAutoHideRuleState(RibbonMenuItem item)
        {
            if (item != null)
            {
                SetAutoHideRuleById(item.Id);
                NotifyPropertyChanged("CanRibbonAutoHide");
                NotifyPropertyChanged("AutoHideRule");
            }
        }

        /// <summary>
        /// 根据当前自动隐藏的情况来到下一个状态 
        /// </summary>
        private void SetAutoHideMode()
        {
            // Cycle order: None goes to CollapsePanels and back to None, HidePanel goes to
            // HidePanelBar, and HidePanelBar or any other mode returns to None. Starting from
            // None, repeated double-clicks therefore alternate between None and CollapsePanels.
            switch (AutoHideMode)
            {
                case RibbonAutoHideMode.None:
                    AutoHideMode = RibbonAutoHideMode.CollapsePanels;
                    break;
                case RibbonAutoHideMode.HidePanel:
                    AutoHideMode = RibbonAutoHideMode.HidePanelBar;
                    break;
                case RibbonAutoHideMode.CollapsePanels:
                    AutoHideMode = RibbonAutoHideMode.None;
                    break;
                default:
                    AutoHideMode = RibbonAutoHideMode.None;
                    break;
            }
        }

        internal void GoToNextAutoHideMode()
        {
            // Fixed rules toggle between None and the rule's own mode, and any other current mode
            // first returns to None. Example: rule HideToPanelTitles with mode CollapsePanels goes
            // to None, and the next call goes to HidePanel.
            switch (mRibbonAutoHideRule)
            {
                case RibbonAutoHideRule.CycleThroughAll:
                    SetAutoHideMode();
                    break;
                case RibbonAutoHideRule.HideToTabs:
                    AutoHideMode = AutoHideMode == RibbonAutoHideMode.None ? RibbonAutoHideMode.HidePanelBar : RibbonAutoHideMode.None;
                    break;
                case RibbonAutoHideRule.HideToPanelTitles:
                    AutoHideMode = AutoHideMode == RibbonAutoHideMode.None ? RibbonAutoHideMode.HidePanel : RibbonAutoHideMode.None;
                    break;
                case RibbonAutoHideRule.HideToPanelButtons:
                    AutoHideMode = AutoHideMode == RibbonAutoHideMode.None ? RibbonAutoHideMode.CollapsePanels : RibbonAutoHideMode.None;
                    break;
                default:
                    break;
            }
            // AutoHideRule is announced even though the rule did not change here; the mode change
            // itself is announced by AutoHideModeProperty_OnChanged.
            NotifyPropertyChanged("AutoHideRule");
        }

        /// <summary>
        /// 标签栏，鼠标左键单击事件,
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void OnTabBarMouseLeftClick(object sender, MouseButtonEventArgs e)
        {
            // Only an exact double-click switches modes. A third click in the same series has
            // ClickCount 3 and is ignored.
            if (e.ClickCount == 2)
            {
                GoToNextAutoHideMode();
            }
        }

        /// <summary>
        /// The tab under the mouse when the tab bar menu opened. It is cleared on close so that a
        /// stale tab is not reported for the next menu.
        /// </summary>
        private RibbonTab _CMTargRibbonTab;

        /// <summary>
        /// 标签栏右键菜单，菜单弹出事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void OnTabContextMenuOpened(object sender, RoutedEventArgs e)
        {
            ContextMenu menu = sender as ContextMenu;
            if (menu == null)
                return;

            // Hit-tests at the current mouse position to find which tab the menu belongs to. If
            // the hit element is not a FrameworkElement, the field keeps its previous value, which
            // is null after the last close.
            FrameworkElement feCurrentMouse = InputHitTest(Mouse.GetPosition(this)) as FrameworkElement;
            if (feCurrentMouse != null)
            {
                object currentTabDataObj = feCurrentMouse.DataContext;
                _CMTargRibbonTab = currentTabDataObj as RibbonTab;
            }
            // The ribbon itself is passed as sender, and OnTabContextMenuClosed does the same, so
            // RaiseContextMenuClosed can match the pair.
            RaiseContextMenuOpened(this, menu, this._CMTargRibbonTab, RibbonContextMenuTarget.Tab, null, null);
        }

        /// <summary>
        /// 标签栏右键菜单，菜单关闭事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void OnTabContextMenuClosed(object sender, RoutedEventArgs e)
        {
            ContextMenu menu = sender as ContextMenu;
            if (menu != null)
                RaiseContextMenuClosed(this, menu);
            // Cleared even when the sender is not a ContextMenu, so the next opening always starts
            // from a fresh hit test.
            _CMTargRibbonTab = null;
        }
        #endregion // AutoHide

        #region MouseWheel

        /// <summary>
        /// 鼠标滚轮切换当前标签
        /// </summary>
        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            if (e.Delta == 0)
                return;
            // Assigned through the CLR setter, so RbbonActiveTabChangeEvent fires on every notch
            // even when the active tab does not move, as at either end of the list. The wheel
            // event is not marked handled.
            ActiveTab = GetNextActiveTab(e);
        }

        /// <summary>
        /// 按滚轮方向查找下一个可见标签
        /// </summary>
        private RibbonTab GetNextActiveTab(MouseWheelEventArgs e)
        {
            // The index search runs over the full Tabs collection, not the filtered MainTabs view,
            // so the wheel can land on merged contextual tabs when they are visible. With a null
            // active tab, or one not in Tabs, the index reaches Count and the active tab is
            // returned unchanged.
            int activeIndex = 0;
            foreach (RibbonTab tab in Tabs)
            {
                if (ActiveTab == tab)
                    break;
                activeIndex++;
            }
            if (activeIndex >= Tabs.Count)
                return ActiveTab;

            RibbonTab nextTab = Tabs[activeIndex];
            // Scrolling down (negative Delta) moves forward through the collection; scrolling up
            // moves backward.
            int step = e.Delta < 0 ? 1 : -1;
            // At the first tab scrolling up, or at the last tab scrolling down, the active tab is
            // kept.
            if ((activeIndex == 0 && step == -1) || (activeIndex == Tabs.Count - 1 && step == 1))
                return nextTab;

            int index = activeIndex + step;
            // Skips invisible tabs in the scroll direction, and running off either end before a
            // visible tab is found keeps the active tab. Example: tabs A, B (hidden) and C with A
            // active and Delta -120: index 1 is B, which is hidden, so index 2 gives C.
            do
            {
                if (index < 0 || index == Tabs.Count)
                    return Tabs[activeIndex];
                nextTab = Tabs[index];
                index += step;
            }
            while (!nextTab.IsVisible);
            return nextTab;
        }

        #endregion

        #region Not needed yet

        [DefaultValue(true)]
        [InternalUseOnly]
        public bool IsItemTextVisible
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public bool? NullableIsItemTextVisible
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public RibbonItemSize? ItemSize
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [DefaultValue(true)]
        [PublicApi]
        public bool AreFloatingPanelsVisible
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public object ApplicationMenuButtonToolTip { get; set; }

        IRibbonControlHostWindow _hostWindow;
        [DefaultValue(null)]
        [InternalUseOnly]
        public IRibbonControlHostWindow HostWindow
        {
            get
            {
                return _hostWindow;
            }
            set
            {
                // Subscribes this ribbon to the new host's size-changed and moved events;
                // assigning null only clears the reference.
                _hostWindow = value;
                if (_hostWindow == null)
                {
                    return;
                }
                _hostWindow.HostSizeChanged += OnHostWindowSizeChanged;
                _hostWindow.Moved += OnRibbonControlMoved;
            }
        }

        private void OnRibbonControlMoved(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 更新主机窗口标签尺寸时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnHostWindowSizeChanged(object sender, RibbonHostWindowSizeEventArgs e)
        {
        }

        /// <summary>
        /// 控件拖拽方式
        /// </summary>
        [PrivateUseOnly]
        public RibbonDragDropOptions DragDropOption
        {
            // Backed by RibbonControlDragDropOptionProperty, which is registered under the name
            // DragDropOption with DisallowPanelDropInTab as its default.
            get { return (RibbonDragDropOptions)GetValue(RibbonControlDragDropOptionProperty); }
            set { SetValue(RibbonControlDragDropOptionProperty, value); }
        }

        /// <summary>
        /// 窗体的Tabs控件拖拽方式
        /// </summary>
        internal static readonly DependencyProperty RibbonControlDragDropOptionProperty = DependencyProperty.Register("DragDropOption",
        typeof(RibbonDragDropOptions),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(
        RibbonDragDropOptions.DisallowPanelDropInTab,
        FrameworkPropertyMetadataOptions.AffectsArrange
        | FrameworkPropertyMetadataOptions.AffectsMeasure
        | FrameworkPropertyMetadataOptions.AffectsParentArrange
        | FrameworkPropertyMetadataOptions.AffectsParentMeasure));

        /// <summary>
        /// HC内部XML模式
        /// </summary>
        [HcUseOnly]
        internal void UpdateRibbonTabSources(RibbonTabCollection collection)
        {
            // Copies the tabs into the existing collection instead of replacing it, so the
            // CollectionChanged subscription and the MainTabs view stay attached. Each Add passes
            // through OnTabsCollectionChanged and sets that tab's RibbonControl.
            Tabs.Clear();
            foreach (RibbonTab tab in collection)
            {
                Tabs.Add(tab);
            }
            MainTabs.Source = Tabs;
        }

        /// <summary>
        /// 窗体横竖模式依赖属性(纵向下和横向下皆有粗细效果)
        /// </summary>
        [DefaultValue(Orientation.Horizontal)]
        [PrivateUseOnly]
        public Orientation RibbonOrientation
        {
            // The setter is private. Value changes go through OrientationProperty_OnChanged, which
            // updates the panel orientation.
            get { return (Orientation)GetValue(RibbonControlOrientationProperty); }
            private set { SetValue(RibbonControlOrientationProperty, value); }
        }

        /// <summary>
        /// 窗体横竖模式依赖属性(纵向下和横向下皆有粗细效果)
        /// </summary>
        internal static readonly DependencyProperty RibbonControlOrientationProperty =
        DependencyProperty.Register("RibbonOrientation",
        typeof(Orientation),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(Orientation.Horizontal,
        FrameworkPropertyMetadataOptions.AffectsArrange
        | FrameworkPropertyMetadataOptions.AffectsMeasure
        | FrameworkPropertyMetadataOptions.AffectsParentArrange
        | FrameworkPropertyMetadataOptions.AffectsParentMeasure,
        new PropertyChangedCallback(OrientationProperty_OnChanged)));

        /// <summary>
        /// 自动隐藏规则：包括双击Tab切换自动隐藏模式，切换循环模式
        /// </summary>
        [InternalUseOnly]
        public RibbonAutoHideRule AutoHideRule
        {
            get { return _ribbonAutoHideRule; }
            set { _ribbonAutoHideRule = value; }
        }

        /// <summary>
        /// 判断当前Popup面板栏的开关状态
        /// </summary>
        [PrivateUseOnly]
        public bool IsPopupPanelBarOpenInHidePanelBarMode
        {
            get { return _isPopupPanelBarOpen; }
            set
            {
                // Notifies only on a real change, so AutoHideModeProperty_OnChanged can reset the
                // flag without raising extra events.
                if (_isPopupPanelBarOpen != value)
                {
                    _isPopupPanelBarOpen = value;
                    NotifyPropertyChanged("IsPopupPanelBarOpenInHidePanelBarMode");
                }
            }
        }

        /// <summary>
        /// 切换AutoHide的属性
        /// </summary>
        [PrivateUseOnly]
        public static RoutedCommand SwitchAutoHideMode
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
        }

        /// <summary>
        /// 自动隐藏模式
        /// </summary>
        [PrivateUseOnly]
        public static RoutedCommand SelectAutoHideRule
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public Orientation? ItemOrientation
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        /// <summary>
        /// 是否支持Tab标签切换
        /// </summary>
        [DefaultValue(true)]
        [InternalUseOnly]
        public bool IsTabSwitchingEnabled
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        /// <summary>
        /// 是否支持Panel面板操作
        /// </summary>
        [DefaultValue(true)]
        [InternalUseOnly]
        public bool IsPanelEnabled
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        /// <summary>
        /// 自动隐藏模式下的 Cache
        /// </summary>
        [DefaultValue(true)]
        [InternalUseOnly]
        public bool DiscardCacheOnAutoHideModeChange
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        /// <summary>
        /// 是否锁定动态调整窗口高度的功能，均需要固定
        /// </summary>
        [DefaultValue(false)]
        [InternalUseOnly]
        public bool LockRibbonHeight
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        /// <summary>
        /// 预载入背景色
        /// </summary>
        [InternalUseOnly]
        [DefaultValue(false)]
        public bool IsBackgroundTabRenderingEnabled
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [InternalUseOnly]
        public Brush ApplicationMenuButtonBackgroundBrush
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }

            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [InternalUseOnly]
        public Brush ApplicationMenuButtonHoverBackgroundBrush
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }

            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [InternalUseOnly]
        public Brush ApplicationMenuButtonPressBackgroundBrush
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }

            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [InternalUseOnly]
        public Brush ApplicationMenuButtonDisableBackgroundBrush
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }

            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [InternalUseOnly]
        public string ApplicationMenuButtonText
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }

            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [PrivateUseOnly]
        public bool PopupPanelBarStaysOpen
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [DefaultValue(true)]
        [InternalUseOnly]
        public bool ShowPanelTitleInHorizontalRibbon
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [DefaultValue(false)]
        [InternalUseOnly]
        public bool ShowPanelTitleInVerticalRibbon
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [DefaultValue(false)]
        [InternalUseOnly]
        public bool OffsetTabs
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [PrivateUseOnly]
        public object EmptyRibbonBanner
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [InternalUseOnly]
        public bool IsDragging
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [InternalUseOnly]
        public bool IsModernizedUI
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }

            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [DefaultValue(0d)]
        [InternalUseOnly]
        public double PanelBarMinHeight
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [PrivateUseOnly]
        public RibbonTabBarDock TabBarDockInVerticalOrientation
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }
        internal event EventHandler RibbonBarLButtonDownEvent;
        internal event EventHandler<MouseMovePositionEventArgs> MouseMovePositionEvent;
        internal event EventHandler<RbbonActiveTabChangeEventArg> RbbonActiveTabChangeEvent;
        [PrivateUseOnly]
        public event PropertyChangedEventHandler PropertyChanged;
        private delegate void CloseFloatingPanel();
        [InternalUseOnly]
        public event EventHandler BackgroundRenderStarting;

        [InternalUseOnly]
        public event EventHandler BackgroundRenderFinished;

        [InternalUseOnly]
        public event EventHandler AutoHideModeChanged;

        [InternalUseOnly]
        public event EventHandler<RibbonContextMenuEventArgs> ContextMenuOpened;

        [InternalUseOnly]
        public event EventHandler<RibbonContextMenuEventArgs> ContextMenuClosed;

        /// <summary>
        /// Raised with empty arguments, so subscribers only learn that a left button press happened
        /// on the ribbon bar.
        /// </summary>
        internal void RaiseRibbonBarLButtonDown()
        {
            RibbonBarLButtonDownEvent?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Wraps the point in MouseMovePositionEventArgs; no arguments are created when nobody
        /// subscribes.
        /// </summary>
        internal void RaiseMousePositionMove(Point point)
        {
            MouseMovePositionEvent?.Invoke(this, new MouseMovePositionEventArgs(point));
        }

        [InternalUseOnly]
        public static Popup ClosingPopup
        {
            get;
        }

        [DefaultValue(false)]
        [InternalUseOnly]
        public bool IsMainRibbon
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [PrivateUseOnly]
        public event EventHandler<HostEventArgs> HostEvent
        {
            add
            {
                throw new Exception("NotImplementedYet");
            }
            remove
            {
                throw new Exception("NotImplementedYet");
            }
        }
        #endregion

        #region NotNeeded 
        [InternalUseOnly]
        public void UnpinPanels()
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// 查找子项Panel
        /// </summary>
        /// <param name="id">id值</param>
        /// <param name="searchActiveTabOnly">是否在激活的Tab进行查找</param>
        /// <returns>找到的RibbonPanel</returns>
        [InternalUseOnly]
        public RibbonPanel FindPanel(string id, bool searchActiveTabOnly)
        {
            // The first panel whose source has the id, in the active tab only or in every tab.
            if (searchActiveTabOnly)
            {
                return ActiveTab?.FindPanel(id);
            }
            foreach (RibbonTab tab in Tabs)
            {
                RibbonPanel panel = tab.FindPanel(id);
                if (panel != null)
                {
                    return panel;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches tabs in collection order and stops at the first tab whose FindItem returns an
        /// item. parentPanel comes from that call, and parentTab is the tab at that index.
        /// </summary>
        private RibbonItem privateFind(string id, out RibbonPanel parentPanel, out RibbonTab parentTab, bool searchSubItems)
        {
            parentPanel = null;
            parentTab = null;
            for (int i = 0; i < Tabs.Count; i++)
            {
                RibbonItem targetItem = Tabs[i].FindItem(id, out parentPanel, searchSubItems);
                if (targetItem != null)
                {
                    parentTab = Tabs[i];
                    return targetItem;
                }
            }
            return null;
        }

        /// <summary>
        /// 用于查找某个相应子项的代码
        /// </summary>
        /// <param name="id">id值</param>
        /// <param name="searchActiveTabOnly">是否在激活的Tab进行查找</param>
        /// <param name="parentPanel">相应的RibbonPanel</param>
        /// <param name="parentTab">相应的RibbonTab</param>
        /// <param name="searchSubItems">是否在子菜单里面也进行查找</param>
        /// <returns>定位到的RibbonItem</returns>
        [InternalUseOnly]
        public RibbonItem FindItem(string id,
        bool searchActiveTabOnly,
        out RibbonPanel parentPanel,
        out RibbonTab parentTab,
        bool searchSubItems)
        {
            // An empty id is rejected with the same ArgumentNullException as null. Both out
            // parameters start as null, so they are defined on every return.
            if (String.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException("id");
            }
            parentPanel = null;
            parentTab = null;
            // A search limited to the active tab leaves parentTab null when nothing is found or
            // there is no active tab.
            if (searchActiveTabOnly)
            {
                RibbonItem item = null;
                if (ActiveTab != null)
                {
                    item = ActiveTab.FindItem(id, out parentPanel, searchSubItems);
                }
                if (item != null)
                {
                    parentTab = ActiveTab;
                }
                return item;
            }
            // Before a full search, PreRebuildCollections is called on the source of every panel
            // in each tab other than the active one. The active tab is skipped here and then
            // searched along with the rest by privateFind.
            foreach (RibbonTab tab in Tabs)
            {
                if (tab == ActiveTab)
                {
                    continue;
                }
                foreach (RibbonPanel panel in tab.Panels)
                {
                    panel.Source.PreRebuildCollections();
                }
            }
            return privateFind(id, out parentPanel, out parentTab, searchSubItems);
        }

        [InternalUseOnly]
        public RibbonItem FindItem(string id, bool searchActiveTabOnly, out RibbonPanel parentPanel, out RibbonTab parentTab)
        {
            // These convenience overloads default searchSubItems to false and discard the out
            // values they do not return.
            return FindItem(id, searchActiveTabOnly, out parentPanel, out parentTab, false);
        }

        [InternalUseOnly]
        public RibbonItem FindItem(string id, bool searchActiveTabOnly, bool searchSubItems)
        {
            RibbonPanel parentPanel;
            RibbonTab parentTab;
            return FindItem(id, searchActiveTabOnly, out parentPanel, out parentTab, searchSubItems);
        }

        [InternalUseOnly]
        public RibbonItem FindItem(string id, bool searchActiveTabOnly)
        {
            return FindItem(id, searchActiveTabOnly, false);
        }

        /// <summary>
        /// 用于查找某个相应子项的父亲的代码
        /// </summary>
        /// <param name="item">RibbonItem对象</param>
        /// <param name="searchActiveTabOnly">是否在激活的Tab进行查找</param>
        /// <param name="parentTab">相应的RibbonTab</param>
        /// <returns>定位到的RibbonItem</returns>
        [InternalUseOnly]
        public RibbonPanel FindParent(RibbonItem item, bool searchActiveTabOnly, out RibbonTab parentTab)
        {
            // The panel that holds the item (row panel items included), and its tab.
            parentTab = null;
            foreach (RibbonTab tab in Tabs)
            {
                if (searchActiveTabOnly && tab != ActiveTab)
                {
                    continue;
                }
                foreach (RibbonPanel panel in tab.Panels)
                {
                    if (panel.Source == null)
                    {
                        continue;
                    }
                    foreach (RibbonItem panelItem in new RibbonItemEnumerator(panel.Source.Items))
                    {
                        if (panelItem == item)
                        {
                            parentTab = tab;
                            return panel;
                        }
                    }
                }
            }
            return null;
        }

        [InternalUseOnly]
        public void StartBackgroundTabRendering()
        {
            throw new Exception("NotImplementedYet");
        }

        [InternalUseOnly]
        public void LoadState(string xml)
        {
            throw new Exception("NotImplementedYet");
        }

        [InternalUseOnly]
        public string SaveState()
        {
            throw new Exception("NotImplementedYet");
        }

        [InternalUseOnly]
        public void DeleteCapturedState()
        {
            throw new Exception("NotImplementedYet");
        }

        [InternalUseOnly]
        public void ResetHeight()
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// On request from serialization.
        /// </summary>
        [PrivateUseOnly]
        public object GetObjectFromCookie(string cookie)
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// On request from serialization.
        /// </summary>
        [PrivateUseOnly]
        public string GetCookieForObject(object obj)
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// Handle drag enter event.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);

            // Every drag over the ribbon reports no allowed effect and is marked handled, so no
            // drop is offered here despite AllowDrop.
            e.Effects = DragDropEffects.None;

            //Make sure we don't let the item click.
            e.Handled = true;
        }
        #endregion

        /// <summary>
        /// 应用模板
        /// </summary>
        [PrivateUseOnly]
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The quick access toolbar host is a Border part. CloseQatOverFlowPopup and
            // ComponentManager_PropertyChanged work with its Child, and OnRibbonControlMouseUp
            // checks its visibility; it is null when the template lacks the part.
            _quickAccessToolBar = GetTemplateChild("QuickAccessToolBar") as Border;

            ControlTemplate myControlTemplate = Template;
            if (myControlTemplate == null)
            {
                return;
            }
            // Left button presses on the tab bar border reach OnTabBarMouseLeftClick, where only
            // double-clicks advance the auto-hide mode.
            UIElement mRibbonTabBorder = myControlTemplate.FindName("mRibbonTabBorder", this) as UIElement;
            if (mRibbonTabBorder != null)
            {
                mRibbonTabBorder.MouseLeftButtonDown += OnTabBarMouseLeftClick;
            }
            // Both tab lists get a back-reference to this ribbon; a missing part is simply
            // skipped.
            _tabBarList = myControlTemplate.FindName("mMainTabs", this) as RibbonTabList;
            if (_tabBarList != null)
            {
                _tabBarList.RibbonControl = this;
            }

            RibbonTabList contextualTabs = myControlTemplate.FindName("mContextualTabs", this) as RibbonTabList;
            if (contextualTabs != null)
            {
                contextualTabs.RibbonControl = this;
            }

            // The tab bar's context menu opened and closed events are routed into the paired
            // ContextMenuOpened and ContextMenuClosed events.
            ContextMenu tabContextMenu
            = myControlTemplate.FindName("PART_RibbonTabContextMenu", this) as ContextMenu;
            if (tabContextMenu != null)
            {
                tabContextMenu.Opened += OnTabContextMenuOpened;
                tabContextMenu.Closed += OnTabContextMenuClosed;
            }

            _appMenuButton
            = myControlTemplate.FindName("mAppilcationButton", this) as ToggleButton;
            if (_appMenuButton != null)
            {
                // The tooltip reads ApplicationMenuButtonToolTip once, when the template is
                // applied. A later assignment to that property does not reach the tooltip built
                // here.
                Solvania.Internal.Windows.ToolTip tt = new Solvania.Internal.Windows.ToolTip();
                tt.ContentSource = ApplicationMenuButtonToolTip;
                _appMenuButton.ToolTip = tt;
            }

            // 设置ClearType渲染

            TextOptions.SetTextFormattingMode(this, TextFormattingMode.Display);

            // 设置布局rendering policy
            UseLayoutRounding = true;
            //扩展ContentControl关联容器
            ContentControl eContent = myControlTemplate.FindName("ExtensionContentControl", this) as ContentControl;
            // The extension area's Content is bound to the Extension control, so whatever is
            // placed in Extension appears in the template.
            if (eContent != null)
            {
                Binding binding = new Binding { Source = Extension };
                eContent.SetBinding(ContentControl.ContentProperty, binding);
            }
        }

        /// <summary>
        /// 标签集合发生发生变化
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void OnTabsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Keeps each tab's RibbonControl back-reference in step with membership: removed tabs
            // lose it and added tabs point to this ribbon.
            if (e.OldItems != null)
            {
                foreach (object o in e.OldItems)
                {
                    RibbonTab tab = o as RibbonTab;
                    if (tab != null)
                    {
                        tab.RibbonControl = null;
                    }
                }
            }

            if (e.NewItems != null)
            {
                foreach (object o in e.NewItems)
                {
                    RibbonTab tab = o as RibbonTab;
                    if (tab != null)
                    {
                        tab.RibbonControl = this;
                    }
                }
            }
        }

        [DefaultValue(0.0)]
        [InternalUseOnly]
        internal double PanelControlMinHeight
        {
            // Minimum height for panel controls, defaulting to 0. A change triggers only a
            // re-measure.
            get { return (double)GetValue(PanelControlMinHeightProperty); }
            set { SetValue(PanelControlMinHeightProperty, value); }
        }

        internal static readonly DependencyProperty PanelControlMinHeightProperty = DependencyProperty
        .Register("PanelControlMinHeight",
        typeof(Double),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(0.0,
        FrameworkPropertyMetadataOptions.AffectsMeasure));

        /// <summary>
        /// 关闭QAT的下拉菜单
        /// 该方法的不采用主机方案。其原因是Ribbon作为唯一提供QAT的控件，在逻辑层级上可以再本控件上完成需求
        /// </summary>
        internal void CloseQatOverFlowPopup()
        {
            // Reaches the toolbar through the Border part's Child. When the part is missing or its
            // child is not a QuickAccessToolBar, nothing happens.
            QuickAccessToolBar toolbar = ((_quickAccessToolBar as Decorator)?.Child as QuickAccessToolBar);
            if (toolbar != null)
            {
                toolbar.CloseOverFlowPopup();
            }
        }

        internal void ResetMergedContextualPanels()
        {
            // Rebuilds the list from scratch from the panels of every visible tab in the
            // MergedContextualTabs view, in view order, so hidden merged tabs contribute nothing.
            _contextualPanels.Clear();
            foreach (object ob in MergedContextualTabs.View)
            {
                RibbonTab rt = ob as RibbonTab;
                if (rt != null && rt.IsVisible)
                {
                    foreach (RibbonPanel panel in rt.Panels)
                    {
                        _contextualPanels.Add(panel);
                    }
                }
            }
        }

        internal static RibbonControl GetParentRibbonControl(DependencyObject obj)
        {
            // Reads the inherited value, so any element inside a ribbon's tree gets that ribbon
            // and elements outside get null.
            return (RibbonControl)obj.GetValue(ParentRibbonControlProperty);
        }

        #region Popup window关闭清理工作
        private void SubUnpinAndCloseSlideOut()
        {
            foreach (RibbonPanel panel in MergedContextualPanels)
            {
                panel?.UnpinAndCloseSlideOut();
            }
        }

        internal void UnpinAndCloseSlideOut()
        {
            // The active tab's slide-outs close first, then those of panels cached by
            // ResetMergedContextualPanels; null entries in that list are skipped.
            ActiveTab?.UnpinAndCloseSlideOut();
            SubUnpinAndCloseSlideOut();
        }

        #endregion

        internal RibbonPanelCollection MergedContextualPanels
        {
            get { return _contextualPanels; }
        }

        private RibbonPanelCollection _contextualPanels = new RibbonPanelCollection();

        private CollectionViewSource MainTabsInPopupPanelBar
        {
            get { return (CollectionViewSource)GetValue(MainTabsInPopupPanelBarProperty); }
            set { SetValue(MainTabsInPopupPanelBarProperty, value); }
        }

        private RibbonTab _lastActiveTab = null;

        private void UpdateMainTabsView()
        {
            // Exactly one of the two slots holds MainTabs at a time, so the tabs are shown either
            // inline or in the popup panel bar, never both.
            if (IsPopupPanelBarActive)
            {
                MainTabsInPanelBar = null;
                MainTabsInPopupPanelBar = MainTabs;
            }
            else
            {
                MainTabsInPanelBar = MainTabs;
                MainTabsInPopupPanelBar = null;
            }
        }

        private Border _quickAccessToolBar = null;
        private ToggleButton _appMenuButton;

        private void Instance_ThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            // Swaps this control's resource entries from the old theme's resources to the new
            // theme's.
            ModuleThemeHelp.SetModuleThemeResource(Resources, e.OldTheme.ThemeResource, e.NewTheme.ThemeResource);
        }

        /// <summary>
        /// 快速访问工具栏位置变化时，调整其在Ribbon中的承载
        /// </summary>
        private void ComponentManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts only to the two location notifications. When the toolbar sits above the
            // ribbon it is taken out of the ribbon's Border; otherwise the shared QuickBar is
            // placed in it. Both the Border part and ComponentManager.QuickBar must exist.
            if (e.PropertyName != ComponentManager.QuickAccessToolBarLocationPropertyName
                && e.PropertyName != ComponentManager.QuickAccessToolBarLocationChangedPropertyName)
                return;
            if (_quickAccessToolBar == null || ComponentManager.QuickBar == null)
                return;

            if (ComponentManager.QuickAccessToolBarLocation == QuickAccessToolBarLocation.AboveRibbon)
                _quickAccessToolBar.Child = null;
            else
                _quickAccessToolBar.Child = ComponentManager.QuickBar;
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Mirror of OnLoaded: the theme and toolbar location subscriptions are removed so the
            // global ThemeManager and ComponentManager no longer call into an unloaded ribbon.
            ThemeManager.Instance.ThemeChanged -= Instance_ThemeChanged;
            ComponentManager.PropertyChanged -= ComponentManager_PropertyChanged;
            foreach (RibbonTab tab in Tabs)
            {
                // Visible contextual tabs save and close their panels before the back-reference is
                // cleared; hidden or normal tabs are only detached.
                if (tab.IsContextualTab && tab.IsVisible)
                {
                    tab.SaveAndCloseContextualPanels();
                }
                tab.RibbonControl = null;
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Subscribed on every load and removed in OnUnloaded, so a ribbon moved between trees
            // is subscribed only while it is loaded.
            ThemeManager.Instance.ThemeChanged += Instance_ThemeChanged;
            ComponentManager.PropertyChanged += ComponentManager_PropertyChanged;

            // Restores the back-references that OnUnloaded cleared.
            foreach (RibbonTab tab in Tabs)
            {
                tab.RibbonControl = this;
            }
            // Merges the shared resource dictionary from this assembly and seeds the theme
            // resources from the current theme, which Instance_ThemeChanged later swaps with
            // SetModuleThemeResource.
            Resources.MergedDictionaries.Add(Application.LoadComponent(new Uri("/FenneZo;component/Controls/Common/CommonResources.xaml", UriKind.Relative)) as ResourceDictionary);
            ModuleThemeHelp.InitModuleThemeResource(Resources, ThemeManager.Instance.Themes[ThemeManager.Instance.CurrentTheme].ThemeResource);
        }

        private static void OnActiveTabPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RibbonControl ribbon = obj as RibbonControl;
            if (ribbon != null)
                if (args.OldValue != args.NewValue)
                {
                    // On a switch, the old tab is deactivated and marked inactive before the new
                    // tab is activated and marked active, so both are never flagged active at
                    // once. A null side is skipped, so clearing ActiveTab only deactivates the old
                    // tab.
                    RibbonTab oldValue = args.OldValue as RibbonTab;
                    RibbonTab newValue = args.NewValue as RibbonTab;
                    if (oldValue != null)
                        oldValue.Deactivate();

                    if (oldValue != null)
                        oldValue.IsActive = false;
                    if (newValue != null)
                        newValue.Activate();
                    if (newValue != null)
                        newValue.IsActive = true;
                }
        }

        private void NotifyPropertyChanged(string info)
        {
            // Raises PropertyChanged with this ribbon as sender; with no subscribers, no arguments
            // are allocated.
            if (PropertyChanged == null)
            {
                return;
            }
            PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        /// <summary>
        /// 经过筛选参数之后的标签
        /// </summary>
        internal CollectionViewSource MainTabs
        {
            get { return (CollectionViewSource)GetValue(MainTabsProperty); }
            private set { SetValue(MainTabsProperty, value); }
        }

        internal static readonly DependencyProperty MainTabsProperty = DependencyProperty
        .Register("MainTabs",
        typeof(CollectionViewSource),
        typeof(RibbonControl),
        new FrameworkPropertyMetadata(null,
        FrameworkPropertyMetadataOptions.AffectsArrange
        | FrameworkPropertyMetadataOptions.AffectsMeasure
        | FrameworkPropertyMetadataOptions.AffectsParentArrange
        | FrameworkPropertyMetadataOptions.AffectsParentMeasure));

        /// <summary>
        /// 标签栏
        /// </summary>
        private RibbonTabList _tabBarList;

        private bool FilteTabsMain(object obj)
        {
            RibbonTab rt = obj as RibbonTab;
            // Every object passes except tabs that are both contextual and merged, so non-tab
            // items, normal tabs and unmerged contextual tabs all stay in the view.
            return !(rt != null && rt.IsContextualTab && rt.IsMergedContextualTab);
        }
    }
}
