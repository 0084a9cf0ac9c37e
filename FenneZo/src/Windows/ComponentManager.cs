/*
 * The hub of the ribbon library: the controls that exist once (ribbon, quick access toolbar,
 * application menu, theme button), the models they show (quick access toolbar source,
 * application menu, tooltip settings), global state (quick access toolbar location, key tips,
 * menu bar, activation) with a static PropertyChanged, the command handler that runs item
 * commands without a handler of their own, and the library's images and strings.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Solvania.Internal.Windows;
using Solvania.Private.Windows;
using Solvania.Private.Windows.AppMenu;
using Solvania.Private.Windows.ToolBars;
using Solvania.Windows.ToolBars;

namespace Solvania.Windows
{
    [PublicApi]
    public static class ComponentManager
    {
        private static QuickAccessToolBarSource s_quickAccessToolBar;
        private static ApplicationMenu s_applicationMenu;
        private static ToolTipSettings s_toolTipSettings;
        private static ResourceDictionary s_componentResources;
        private static QuickAccessToolBarLocation s_quickAccessToolBarLocation = QuickAccessToolBarLocation.Above;
        private static bool s_areKeyTipsActive;
        private static bool s_areKeyTipsVisible;
        private static bool s_isMenuBarOpen;
        private static bool s_isApplicationActive = true;
        private static bool s_isNCActive;

        #region Controls

        /// <summary>The main ribbon; the first ribbon control created registers itself.</summary>
        [PublicApi]
        public static RibbonControl Ribbon { get; set; }

        /// <summary>The quick access toolbar control, set by the host that creates it.</summary>
        internal static QuickAccessToolBar QuickBar { get; set; }

        /// <summary>The application menu control, set by the host that creates it.</summary>
        internal static ApplicationMenuControl AppMenu { get; set; }

        /// <summary>The theme switch button of the host's toolbar.</summary>
        internal static FrameworkElement ThemeButton { get; set; }

        /// <summary>The element whose context menu is open, or null.</summary>
        internal static DependencyObject ContextMenuElement { get; set; }

        #endregion

        #region Models

        [PublicApi]
        public static QuickAccessToolBarSource QuickAccessToolBar
        {
            get { return s_quickAccessToolBar ?? (s_quickAccessToolBar = new QuickAccessToolBarSource()); }
        }

        [PublicApi]
        public static ApplicationMenu ApplicationMenu
        {
            get { return s_applicationMenu ?? (s_applicationMenu = new ApplicationMenu()); }
        }

        [PublicApi]
        public static ToolTipSettings ToolTipSettings
        {
            get { return s_toolTipSettings ?? (s_toolTipSettings = new ToolTipSettings()); }
        }

        #endregion

        #region State

        [PublicApi]
        public static readonly string QuickAccessToolBarLocationPropertyName = "QuickAccessToolBarLocation";

        /// <summary>Raised, besides the location itself, after the toolbar has moved.</summary>
        [PublicApi]
        public static readonly string QuickAccessToolBarLocationChangedPropertyName = "QuickAccessToolBarLocationChanged";

        [PublicApi]
        public static QuickAccessToolBarLocation QuickAccessToolBarLocation
        {
            get { return s_quickAccessToolBarLocation; }
            set
            {
                if (s_quickAccessToolBarLocation != value)
                {
                    s_quickAccessToolBarLocation = value;
                    OnPropertyChanged(QuickAccessToolBarLocationPropertyName);
                    OnPropertyChanged(QuickAccessToolBarLocationChangedPropertyName);
                }
            }
        }

        /// <summary>Whether the quick access toolbar is built from the settings stored by the host.</summary>
        [InternalUseOnly]
        public static bool QuickAccessToolBarUseRegConstruct { get; set; }

        /// <summary>True while key tip mode is on.</summary>
        [InternalUseOnly]
        public static bool AreKeyTipsActive
        {
            get { return s_areKeyTipsActive; }
            set { SetState(ref s_areKeyTipsActive, value, nameof(AreKeyTipsActive)); }
        }

        /// <summary>True while key tips are shown.</summary>
        [InternalUseOnly]
        public static bool AreKeyTipsVisible
        {
            get { return s_areKeyTipsVisible; }
            set { SetState(ref s_areKeyTipsVisible, value, nameof(AreKeyTipsVisible)); }
        }

        /// <summary>Whether the host shows its menu bar.</summary>
        [InternalUseOnly]
        public static bool IsMenuBarOpen
        {
            get { return s_isMenuBarOpen; }
            set { SetState(ref s_isMenuBarOpen, value, nameof(IsMenuBarOpen)); }
        }

        /// <summary>Whether the host application is the active one.</summary>
        [InternalUseOnly]
        public static bool IsApplicationActive
        {
            get { return s_isApplicationActive; }
            set { SetState(ref s_isApplicationActive, value, nameof(IsApplicationActive)); }
        }

        /// <summary>Whether the host's main window frame is active (a caption or border has the mouse).</summary>
        [InternalUseOnly]
        public static bool IsNCActive
        {
            get { return s_isNCActive; }
            set { SetState(ref s_isNCActive, value, nameof(IsNCActive)); }
        }

        /// <summary>True while the host application or its frame is active.</summary>
        internal static bool IsInternalActive()
        {
            return s_isApplicationActive || s_isNCActive;
        }

        /// <summary>Whether the automation name of tabs is their id rather than their title.</summary>
        [InternalUseOnly]
        public static bool ForceAutomationIdAsAutomationName { get; set; }

        [PublicApi]
        public static event EventHandler<PropertyChangedEventArgs> PropertyChanged;

        private static void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(null, new PropertyChangedEventArgs(propertyName));
        }

        private static void SetState(ref bool field, bool value, string propertyName)
        {
            if (field != value)
            {
                field = value;
                OnPropertyChanged(propertyName);
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Runs the commands of the items that have no command handler of their own (the item is
        /// the parameter); the host sets it.
        /// </summary>
        [PublicApi]
        public static ICommand CommandHandler { get; set; } = new DefaultCommandHandler();

        /// <summary>Raised when a ribbon item is used, before its command runs.</summary>
        [InternalUseOnly]
        public static event EventHandler<RibbonItemExecutedEventArgs> ItemExecuted;

        /// <summary>Called with the command parameter before an item's command runs.</summary>
        internal static void OnPreviewExecute(object param)
        {
            if (param is RibbonItem item)
            {
                ItemExecuted?.Invoke(null, new RibbonItemExecutedEventArgs(RibbonItemHost.Ribbon, item, null, null, null));
            }
        }

        /// <summary>Called when an item's control takes a value from the user (text typed, entry chosen).</summary>
        [InternalUseOnly]
        public static void OnUIElementActivated(object sender, RibbonItem item)
        {
            RibbonItemHost host = sender is DependencyObject element && RibbonUtil.GetAncestor(element, typeof(QuickAccessToolBar), true) != null
                ? RibbonItemHost.QuickAccessToolBar
                : RibbonItemHost.Ribbon;
            ItemExecuted?.Invoke(sender, new RibbonItemExecutedEventArgs(host, item, null, null, null));
        }

        #endregion

        #region Resources

        /// <summary>
        /// The library resource under key (the images of the ribbon's own buttons), or the
        /// default of T when there is none of that type.
        /// </summary>
        internal static T Resource<T>(string key)
        {
            if (s_componentResources == null)
            {
                s_componentResources = (ResourceDictionary)Application.LoadComponent(
                    new Uri("/FenneZo;component/Themes/ComponentResources.xaml", UriKind.Relative));
            }
            return s_componentResources[key] is T value ? value : default(T);
        }

        /// <summary>
        /// The string table. The library's own strings come with it; the host adds its table
        /// (product strings, translations) through InitStrResource.
        /// </summary>
        [PublicApi]
        public static class Resources
        {
            private static readonly StringResourceHelper s_helper = new StringResourceHelper();

            [PublicApi]
            public static StringResourceHelper ResStrHelper
            {
                get { return s_helper; }
            }

            /// <summary>Adds the strings of dictionary to the table; they win over strings of the same key.</summary>
            [InternalUseOnly]
            public static void InitStrResource(ResourceDictionary dictionary)
            {
                s_helper.Add(dictionary);
            }
        }

        /// <summary>Looks strings up by key.</summary>
        [PublicApi]
        public class StringResourceHelper
        {
            private readonly ResourceDictionary _strings = new ResourceDictionary();
            private bool _loaded;

            internal void Add(ResourceDictionary dictionary)
            {
                EnsureLoaded();
                _strings.MergedDictionaries.Add(dictionary);
            }

            private void EnsureLoaded()
            {
                if (!_loaded)
                {
                    _loaded = true;
                    _strings.MergedDictionaries.Add((ResourceDictionary)Application.LoadComponent(
                        new Uri("/FenneZo;component/Themes/Strings.xaml", UriKind.Relative)));
                }
            }

            /// <summary>The string under key, or null when the table has none.</summary>
            public string this[string key]
            {
                get
                {
                    EnsureLoaded();
                    return _strings[key] as string;
                }
            }
        }

        #endregion
    }
}
