/*
 * The parts the info-center toolbar is made of besides WPF's own controls: its logic (the search
 * locations from the user settings and the label of the ribbon tab it stands on), the native
 * windows it is shown in, its search box with the handle of the box's native window, its buttons, the
 * balloon of the exchange button, the help command's parameter, the palette manager that hands
 * help requests to the host, and the help file.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Solvania.Private.InfoCenter;
using Solvania.Windows;

namespace Solvania.Internal.InfoCenter
{
    /// <summary>Whether the info center offers everything or only help.</summary>
    [PrivateUseOnly]
    public enum CopilotMode
    {
        Full,
        HelpOnly
    }

    /// <summary>The toolbar's data: the search locations stored in the user settings.</summary>
    internal class InfoToolbarLogic
    {
        public static readonly string SearchLocationsKey = ConfigUtility.SettingsKey + @"\SearchLocations";

        public string LeftRibbonTabLabel { get; set; }

        public string LeftRibbonTabGroup { get; set; }

        public ConfigurationUnitCollection SearchLocations { get; private set; } = new ConfigurationUnitCollection();

        /// <summary>True while one of the logic's own menus is open.</summary>
        public bool KeepFocus { get; private set; }

        public void LoadData()
        {
            SearchLocations = new ConfigurationUnitCollection(SearchLocationsKey);
        }

        /// <summary>Reads the data again, once it has been loaded.</summary>
        public void Refresh()
        {
            LoadData();
        }

        /// <summary>The toolbar moved: menus of the logic close.</summary>
        public void Moved()
        {
            KeepFocus = false;
        }
    }

    /// <summary>
    /// The native window that the toolbar's host source is placed on, beside the toolbar; it is
    /// moved with a screen position in pixels.
    /// </summary>
    internal class RibbonPanelContainer : Window
    {
        public RibbonPanelContainer()
        {
            WindowStyle = WindowStyle.None;
            ShowInTaskbar = false;
            ResizeMode = ResizeMode.NoResize;
        }

        public IntPtr Handle
        {
            get { return new WindowInteropHelper(this).EnsureHandle(); }
        }

        public System.Drawing.Point Location
        {
            get { return new System.Drawing.Point((int)Left, (int)Top); }
            set
            {
                Left = value.X;
                Top = value.Y;
            }
        }
    }

    /// <summary>
    /// The native window the toolbar is shown in, made from an HwndSource: its handle, the toolbar
    /// as its root, the toolbar's layout passes and its disposal. ContentHwnd is the native window
    /// of content hosted in it, zero while it hosts none.
    /// </summary>
    internal sealed class InfoToolbarHwndSource
    {
        private readonly HwndSource _source;

        private InfoToolbarHwndSource(HwndSource source)
        {
            _source = source;
        }

        public static implicit operator InfoToolbarHwndSource(HwndSource source)
        {
            return source == null ? null : new InfoToolbarHwndSource(source);
        }

        public static implicit operator HwndSource(InfoToolbarHwndSource source)
        {
            return source?._source;
        }

        public IntPtr Handle
        {
            get { return _source.Handle; }
        }

        public IntPtr ContentHwnd { get; set; }

        public System.Windows.Media.Visual RootVisual
        {
            get { return _source.RootVisual; }
            set { _source.RootVisual = value; }
        }

        /// <summary>Raised after each layout pass of the root.</summary>
        public event EventHandler LayoutUpdated
        {
            add { ((UIElement)_source.RootVisual).LayoutUpdated += value; }
            remove { ((UIElement)_source.RootVisual).LayoutUpdated -= value; }
        }

        public event EventHandler Disposed
        {
            add { _source.Disposed += value; }
            remove { _source.Disposed -= value; }
        }
    }

    /// <summary>The search box; InputHandle is the native window its input arrives in.</summary>
    [PrivateUseOnly]
    public class SearchTextBox : TextBox
    {
        public IntPtr InputHandle
        {
            get { return (PresentationSource.FromVisual(this) as HwndSource)?.Handle ?? IntPtr.Zero; }
        }
    }

    /// <summary>A toolbar button whose automation id can be set from its tooltip.</summary>
    [PrivateUseOnly]
    public class InfoToolbarButton : Button
    {
        public string AutomationID
        {
            get { return AutomationProperties.GetAutomationId(this); }
            set { AutomationProperties.SetAutomationId(this, value); }
        }
    }

    /// <summary>The balloon of the exchange button; a click on it or on its link is reported.</summary>
    [PrivateUseOnly]
    public class SlidingBalloon : ToolTip
    {
        public event EventHandler Clicked;

        public event EventHandler RawHyperLinkClicked;

        public SlidingBalloon()
        {
            AddHandler(System.Windows.Documents.Hyperlink.ClickEvent, new RoutedEventHandler((sender, e) => RawHyperLinkClicked?.Invoke(this, EventArgs.Empty)));
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The command that opens the info center.</summary>
    [PrivateUseOnly]
    public static class HelpCommand
    {
        /// <summary>The parameter of the command: what to search for.</summary>
        public class OpenInfoCenterParam
        {
            public string QueryText { get; set; }
        }
    }

    /// <summary>Hands the info center's help requests to the host.</summary>
    [PrivateUseOnly]
    public class PaletteMgr
    {
        /// <summary>True once the palette is shown.</summary>
        public bool Initialized { get; set; }

        public static event EventHandler<HelpEventArgs> HelpClicked;

        public static void OnHelpClicked(HelpEventArgs e)
        {
            HelpClicked?.Invoke(null, e);
        }
    }

    /// <summary>The application's help.</summary>
    [PrivateUseOnly]
    public static class apphelp
    {
        /// <summary>The help file; the host sets it.</summary>
        public static string ChmFile { get; set; }
    }
}
