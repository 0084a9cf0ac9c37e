/*
 * Manages one lazily created command-line bar control and decides whether it sits docked in a
 * palette set or in a floating panel, which may be anchored to an edge. Layout settings live in
 * one shared CommandLineConfig. LoadConfigfile fills in defaults and then overlays what
 * ParseXmlData reads from the profile for the current workspace, and GetConfigfileData writes
 * those settings back out as XML. ShowCommandLine builds the bar through CreateCmdLineBar, which
 * picks the container from the config's Dock value; if the host cannot show windows yet, it only
 * sets a pending flag that Application_Idle acts on later. Handlers for palette-set, modal and
 * print-preview events keep visibility, the disabled style and the stored docked size in step with
 * the host.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Solvania.Renvevel.Windows.Layout;
using Solvania.Renvevel.Windows.Data;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Internal;
using System.Windows.Documents;
using System.Windows.Interop;
using Application = Solvania.Renvevel.ApplicationServices.Core.Application;
using System.Xml.Linq;
using System.Windows.Media.Animation;
using System.Globalization;

using Solvania.Renvevel.Windows;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    public static class CommandLineService
    {
        /// <summary>
        /// Holder border that the palette set hosts. It is created once in CreateCmdLinePaletteSet;
        /// it is checked for keyboard focus, and palette-set state changes show or collapse it.
        /// </summary>
        private static Border cmdLineBorder;
        /// <summary>
        /// Palette set used for the docked bar. It is null until CreateCmdLinePaletteSet runs and
        /// is reused after that.
        /// </summary>
        private static PaletteSet _cmdLinePaletteSet;
        /// <summary>
        /// Shared layout settings. The field is null until the CmdLineConfigData getter calls
        /// LoadConfigfile, and ParseXmlData replaces the whole object when parsing fails.
        /// </summary>
        private static CommandLineConfig _cmdLineConfigData;
        private static CmdLineBarControl _cmdLineControl;
        /// <summary>
        /// Set when ShowCommandLine(true) arrives while no main window can show the bar.
        /// Application_Idle clears it and performs the show later, and ShowCommandLine(false)
        /// cancels it.
        /// </summary>
        private static bool _cmdDelayDisplay = false;
        /// <summary>
        /// Last disable state that the idle handler passed to SetDisabledStyle, so the window style
        /// is rewritten only when that state changes.
        /// </summary>
        private static bool _bDisableCommand = false;

        private static Storyboard _cmdTempHistoryFadeStoryboard = null;
        private static readonly double _defaultInactiveOpacity = 0.7;
        private static readonly double _defaultRolloverOpacity = 1.0;
        private static readonly double _defaultHistorySizeHeight = 310.0;
        private static readonly double _defaultDockedSizeHeight = 72.0;
        /// <summary>
        /// Fraction of the dock-area width used for default and clamped widths; for example, a dock
        /// area 1600 wide gives 960.
        /// </summary>
        private static readonly double _defaultWndWidthRatio = 0.6;

        /// <summary>
        /// Seconds the temporary history stays before the fade storyboard reaches zero opacity.
        /// </summary>
        internal static double CmdTempHistoryKeepSeconds
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Creates the control on first access. CreateCmdLineBar uses this getter to build the
        /// control before it reads the field directly.
        /// </summary>
        internal static CmdLineBarControl CmdLineBarControl
        {
            get
            {
                if (_cmdLineControl is null)
                    CreateCmdLineBarControl();

                return _cmdLineControl;
            }
        }

        /// <summary>
        /// Reading this property runs LoadConfigfile on first use. GetProfileForWorkspace and
        /// GetConfigfileData read the field instead, so they never trigger a load.
        /// </summary>
        internal static CommandLineConfig CmdLineConfigData
        {
            get
            {
                if (_cmdLineConfigData is null)
                    LoadConfigfile();

                return _cmdLineConfigData;
            }
        }

        /// <summary>
        /// The storyboard is built once and cached. Its single key frame animates Opacity from the
        /// current value down to 0 over CmdTempHistoryKeepSeconds (3 s). The target is resolved by
        /// name, so the storyboard only takes effect when it begins in a scope that contains an
        /// element named CMD_TempPromptListBoxBorder.
        /// </summary>
        internal static Storyboard TempHistoryFadeStoryboard
        {
            get
            {
                if (_cmdTempHistoryFadeStoryboard is null)
                {
                    var fadeAnimation = new DoubleAnimationUsingKeyFrames();
                    fadeAnimation.KeyFrames.Add(new EasingDoubleKeyFrame
                    {
                        KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(CmdTempHistoryKeepSeconds)),
                        Value = 0
                    });
                    Storyboard.SetTargetProperty(fadeAnimation, new PropertyPath("(UIElement.Opacity)"));
                    Storyboard.SetTargetName(fadeAnimation, "CMD_TempPromptListBoxBorder");

                    _cmdTempHistoryFadeStoryboard = new Storyboard();
                    _cmdTempHistoryFadeStoryboard.Children.Add(fadeAnimation);
                }

                return _cmdTempHistoryFadeStoryboard;
            }
        }

        /// <summary>
        /// Hooks global events the first time the class is used; nothing in this class detaches
        /// these handlers.
        /// </summary>
        static CommandLineService()
        {
            Application.Idle += Application_Idle;
            GcWindowsService.EnablePrintPreviewEvent += OnEnablePrintPreviewEvent;
        }

        /// <summary>
        /// Print preview hides the floating bar and shows it again when preview ends;
        /// SetVisibleWithFloating leaves a docked bar alone.
        /// </summary>
        private static void OnEnablePrintPreviewEvent(bool enable)
        {
            SetVisibleWithFloating(!enable);
        }
        /// <summary>
        /// Runs on every idle tick, so each step here is a cheap, guarded check.
        /// </summary>
        private static void Application_Idle(object sender, System.EventArgs e)
        {
            // Only a bar that is not docked follows the ribbon's disable state, and the cached
            // flag makes SetDisabledStyle run only when that state changes.
            if (!IsCommandLineDocked())
            {
                bool isDisableCommand = RibbonInterface.Instance.IsDisableCommand();
                if (isDisableCommand != _bDisableCommand)
                {
                    _bDisableCommand = isDisableCommand;
                    SetDisabledStyle(isDisableCommand);
                }
            }

            var mainWindow = Application.MainWindow;
            // Pending show: waits until the main window has a handle and its window long at index
            // -16 has bit 268435456 set, the same bit IsCommandLineVisible treats as visible. Then
            // it performs the deferred show once and refreshes the history.
            if (_cmdDelayDisplay && mainWindow != null && mainWindow.Handle != IntPtr.Zero)
            {
                IntPtr winLong = NativeMethods.GetWindowLong(mainWindow.Handle, -16);
                if ((winLong.ToInt32() & 268435456) != 0)
                {
                    // Cleared before ShowCommandLine so the idle tick does not repeat the show;
                    // ShowCommandLine sets it again only if the main window is still unavailable.
                    _cmdDelayDisplay = false;

                    ShowCommandLine(true);
                    InternalUtils.UpdateCmdLineHistory();
                }
            }
        }
        /// <summary>
        /// Returns the native window that hosts the bar: the palette-set handle when docked, the
        /// floating panel's handle otherwise, or zero when the control does not exist or has no
        /// floating parent.
        /// </summary>
        public static IntPtr GetContainerWindow()
        {
            if (_cmdLineControl is null)
                return IntPtr.Zero;

            // The docked branch reads the palette-set field directly, so CreateCmdLinePaletteSet
            // must already have run when the control reports DockedInESW.
            if (IsDockState())
                return _cmdLinePaletteSet.Handle;

            if (_cmdLineControl.Parent is FloatingPanel floatingPanel)
            {
                var winHelper = new WindowInteropHelper(floatingPanel);
                return winHelper.Handle;
            }

            return IntPtr.Zero;
        }
        /// <summary>
        /// Returns false instead of going through the property, because the property getter would
        /// create the control.
        /// </summary>
        public static bool IsCommandLineDocked()
        {
            if (_cmdLineControl is null)
                return false;

            return IsDockState();
        }

        /// <summary>
        /// Focus counts when it is inside either the bar control or the palette-set holder border;
        /// OnCmdLinePaletteSet_Focused can focus that border on its own.
        /// </summary>
        public static bool IsFocusWithinCmdLine()
        {
            if ((_cmdLineControl != null) && _cmdLineControl.IsFocusedWithin)
                return true;

            if ((cmdLineBorder != null) && cmdLineBorder.IsKeyboardFocusWithin)
                return true;

            return false;
        }

        /// <summary>
        /// Does nothing while the bar is hidden or not yet created, so callers can use it without
        /// checking first.
        /// </summary>
        public static void SetFocusToCmdLine()
        {
            if ((_cmdLineControl != null) && _cmdLineControl.IsVisible)
            {
                _cmdLineControl.CmdInputTextFocus();
            }
        }

        public static bool CmdLineHasImeInput()
        {
            return _cmdLineControl != null && _cmdLineControl.IsImeInputActive;
        }

        public static bool IsMouseWithinCmdLine()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static bool IsAutoCompleteOpened()
        {
            return (_cmdLineControl != null) && _cmdLineControl.CMD_SuggestListPopup.IsOpen;
        }
        public static void EnableCommandLine(bool bEnable)
        {
            if (_cmdLineControl != null)
            {
                _cmdLineControl.IsEnabled = bEnable;
            }
        }

        /// <summary>
        /// Docked visibility comes from bit 268435456 of the palette-set window's long at index
        /// -16, and floating visibility from the parent panel's WPF Visibility. A bar that is
        /// neither docked nor inside a floating panel counts as not visible.
        /// </summary>
        public static bool IsCommandLineVisible()
        {
            if (_cmdLineControl is null)
                return false;

            if (IsDockState())
            {
                if (_cmdLinePaletteSet == null)
                    return false;
                nint hwnd = _cmdLinePaletteSet.Handle;
                if (hwnd == System.IntPtr.Zero)
                    return false;
                IntPtr winLong = NativeMethods.GetWindowLong(hwnd, -16);
                return (winLong.ToInt32() & 268435456) != 0;
            }
            else
            {
                var floatingPanel = _cmdLineControl.Parent as FloatingPanel;
                return floatingPanel != null && floatingPanel.Visibility == System.Windows.Visibility.Visible;
            }
        }

        public static void CacheWidthProportion()
        {
            if (CmdLineAnchorController.Instance != null)
                CmdLineAnchorController.Instance.storeWidthScale();
        }

        /// <summary>
        /// Showing is deferred when the host is an in-place server, is in background mode or has no
        /// main window; the idle handler completes the show later. Hiding cancels any pending show
        /// and closes whatever panel holds the control, but the field keeps the control for later
        /// reuse.
        /// </summary>
        public static void ShowCommandLine(bool bShow)
        {
            if (bShow)
            {
                if (Application.IsInPlaceServer || Application.IsInBackgroundMode || Application.MainWindow == null)
                {
                    _cmdDelayDisplay = true;
                }
                else
                {
                    CreateCmdLineBar();
                    ActiveDocumentFloatingProcess();
                }

            }
            else
            {
                _cmdDelayDisplay = false;

                if (_cmdLineControl != null)
                {
                    PanelDockManager.ClosePanel(_cmdLineControl);
                }
            }
        }

        /// <summary>
        /// Ignored until the control exists; CreateCmdLineBarControl calls it with the stored font
        /// right after it creates the control. The size is multiplied by the device-independent X
        /// scale, so 9 at a scale of 1.25 becomes 11.25.
        /// </summary>
        public static void SetCommandLineFont(string fontName, double fontSize, FontStyle fontStyle, FontWeight fontWeight)
        {
            if (_cmdLineControl is null)
                return;

            // On this branch extra families are appended to the family list, so WPF falls back to
            // them for glyphs the chosen font lacks.
            if (InternalUtils.IsCNDalveraCAD())
                fontName += ", Microsoft YaHei UI, Microsoft YaHei, SimSun";

            TextElement.SetFontFamily(_cmdLineControl, new System.Windows.Media.FontFamily(fontName));
            TextElement.SetFontSize(_cmdLineControl, fontSize * Util.DeviceIndependentScale.X);
            TextElement.SetFontStyle(_cmdLineControl, fontStyle);
            TextElement.SetFontWeight(_cmdLineControl, fontWeight);

        }

        public static bool IsInKoreanImeMode()
        {
            if (_cmdLineControl is null)
                return false;

            return _cmdLineControl.IsKoreanIMEActive;
        }

        public static bool ExpandHistory(bool toggle)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Encodes the loaded layout as bit flags: 4 for top or 8 for bottom, then 1 for left or 2
        /// for right, with top winning over bottom and left over right. For example, AnchoredBottom
        /// with AnchoredLeft gives 9. Without a loaded config it returns anchor 0 and an all-zero
        /// rectangle, and it never loads the config itself.
        /// </summary>
        public static void GetProfileForWorkspace(out int anchor, out System.Windows.Rect floatingRect)
        {
            anchor = 0;
            floatingRect = new System.Windows.Rect(0, 0, 0, 0);

            if (_cmdLineConfigData is null)
                return;

            floatingRect.Size = _cmdLineConfigData.Size;
            floatingRect.Location = _cmdLineConfigData.Location;

            if (_cmdLineConfigData.Dock.HasFlag(DockState.AnchoredTop))
            {
                anchor |= 4;
            }
            else if (_cmdLineConfigData.Dock.HasFlag(DockState.AnchoredBottom))
            {
                anchor |= 8;
            }

            if (_cmdLineConfigData.Dock.HasFlag(DockState.AnchoredLeft))
            {
                anchor |= 1;
            }
            else if (_cmdLineConfigData.Dock.HasFlag(DockState.AnchoredRight))
            {
                anchor |= 2;
            }
        }

        /// <summary>
        /// Decodes the bits that GetProfileForWorkspace produces. It hides the bar, resets the
        /// config to defaults and then applies the workspace layout. The bar is not shown again
        /// here; only the existing control's size info is refreshed.
        /// </summary>
        public static void UpdateProfileForWorkspace(bool docked, int anchorPosition, System.Windows.Rect floatingRect)
        {
            ShowCommandLine(false);

            // Uses the property so a config object exists. The defaults overwrite Dock and the
            // three sizes but keep opacity and width proportion, and InitOpacity fills opacity
            // only while the inactive value is zero or less.
            SetDefaultConfigData(CmdLineConfigData);
            InitOpacity();

            // An invalid rectangle leaves the defaults in place, which means anchored to the
            // bottom.
            bool isValid = IsVailFloatingRect(floatingRect);
            if (!isValid)  // -> 说明没有悬浮数据
            {
                UpdateControlBar();
                return;
            }

            CommandLineConfig configData = _cmdLineConfigData;

            configData.Location = floatingRect.Location;
            configData.Size = floatingRect.Size;
            // Starts from no flags so the anchor bits below are OR-ed onto a clean value.
            configData.Dock = DockState.None;

            // Docked overrides any anchor bits, and an anchor value of 0 with docked false means a
            // plain floating panel.
            if (docked)
            {
                configData.Dock = DockState.DockedInESW;
            }
            else if (anchorPosition == 0)
            {
                configData.Dock = DockState.Floating;
            }
            else
            {
                // Example: anchorPosition 9 (1 + 8) sets AnchoredLeft and AnchoredBottom, and 6 (2
                // + 4) sets AnchoredRight and AnchoredTop.
                if ((anchorPosition & 1) != 0)
                    configData.Dock |= DockState.AnchoredLeft;
                else if ((anchorPosition & 2) != 0)
                    configData.Dock |= DockState.AnchoredRight;

                if ((anchorPosition & 4) != 0)
                    configData.Dock |= DockState.AnchoredTop;
                else if ((anchorPosition & 8) != 0)
                    configData.Dock |= DockState.AnchoredBottom;

                // HasFlag passes only when every bit of Anchored is present in Dock. A rectangle
                // wider than the dock area is then shrunk to 60% of that area while its height is
                // kept; for example, a width of 2000 in a dock area 1600 wide becomes 960.
                if (configData.Dock.HasFlag(DockState.Anchored))
                {
                    // make sure cmd line width less than context panel width
                    Rect r = Util.GetDockRect();
                    if (!r.IsEmpty)
                    {
                        if (floatingRect.Size.Width > r.Width)
                            configData.Size = new System.Windows.Size(r.Width * _defaultWndWidthRatio, floatingRect.Size.Height);
                    }
                }
            }

            _cmdLineConfigData = configData;

            UpdateControlBar();
        }

        /// <summary>
        /// Pushes the current config into the control; does nothing before the control has been
        /// created.
        /// </summary>
        private static void UpdateControlBar()
        {
            if (_cmdLineControl is null)
                return;

            _cmdLineControl.UpdateControlSizeInfoByConfig(_cmdLineConfigData);
        }
        /// <summary>
        /// Treats three cases as no floating data: an empty rect, a rect whose left, top, width and
        /// height are all zero or less, and a rect placed below -100000 on either axis. For
        /// example, (0,0,0,0) is rejected and (0,0,300,80) is accepted.
        /// </summary>
        private static bool IsVailFloatingRect(System.Windows.Rect floatingRect)
        {
            if (floatingRect.IsEmpty)  // 无穷大
                return false;

            if (floatingRect.Left <= 0 && floatingRect.Top <= 0 && floatingRect.Width <= 0 && floatingRect.Height <= 0)
                return false;

            if (floatingRect.Left < -100000 || floatingRect.Top < -100000)
                return false;

            return true;
        }

        public static void SaveTransparency()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Serializes the config as a CommandLineControl element tagged with the current workspace,
        /// holding one CLI child. Invariant culture makes the numbers read back the same under any
        /// locale. Returns an empty string when there is no config or no workspace name, and null
        /// if building the XML throws.
        /// </summary>
        internal static string GetConfigfileData()
        {
            if (_cmdLineConfigData is null)
                return "";

            string curAlias = Util.GetSysVariableSafely<string>("WSCURRENT", null);
            if (curAlias is null)
                return "";

            string res = null;
            try
            {
                XElement root = new XElement("CommandLineControl");
                root.Add(new XAttribute("Workspace", curAlias));

                XElement cliElement = new XElement("CLI");
                // Dock is written with the enum's ToString, which Enum.TryParse in ParseXmlData
                // reads back, including comma-joined flag names.
                cliElement.Add(new XAttribute("Dock", _cmdLineConfigData.Dock));
                cliElement.Add(new XAttribute("Location", _cmdLineConfigData.Location.ToString(CultureInfo.InvariantCulture)));
                cliElement.Add(new XAttribute("Size", _cmdLineConfigData.Size.ToString(CultureInfo.InvariantCulture)));
                cliElement.Add(new XAttribute("HistorySize", _cmdLineConfigData.HistorySize.ToString(CultureInfo.InvariantCulture)));
                cliElement.Add(new XAttribute("DockedSize", _cmdLineConfigData.DockedSize.ToString(CultureInfo.InvariantCulture)));
                cliElement.Add(new XAttribute("InactiveOpacity", _cmdLineConfigData.InactiveOpacity.ToString(CultureInfo.InvariantCulture)));
                cliElement.Add(new XAttribute("RolloverOpacity", _cmdLineConfigData.RolloverOpacity.ToString(CultureInfo.InvariantCulture)));
                cliElement.Add(new XAttribute("WidthProportion", _cmdLineConfigData.WidthProportion.ToString(CultureInfo.InvariantCulture)));

                root.Add(cliElement);

                res = root.ToString();
            }
            catch
            {
            }

            return res;
        }

        /// <summary>
        /// Mutable holder; one instance is shared through _cmdLineConfigData and mostly edited in
        /// place.
        /// </summary>
        internal class CommandLineConfig
        {
            public System.Windows.Point Location { get; set; }
            public System.Windows.Size Size { get; set; }
            public System.Windows.Size HistorySize { get; set; }
            public System.Windows.Size DockedSize { get; set; }
            public double InactiveOpacity { get; set; }
            public double RolloverOpacity { get; set; }
            public double WidthProportion { get; set; }
            public DockState Dock { get; set; }
        }

        /// <summary>
        /// Creates the docked host once and returns the cached one on later calls. The out
        /// parameter is set first so the early return also hands back the existing holder border.
        /// The new palette set docks only at the top or bottom, starts at 200 by 100, and
        /// subscribes the size, state and focus handlers.
        /// </summary>
        internal static PaletteSet CreateCmdLinePaletteSet(out Border cmdLineHolder)
        {
            cmdLineHolder = cmdLineBorder;
            if ((_cmdLinePaletteSet != null))
            {
                return _cmdLinePaletteSet;
            }

            cmdLineBorder = new Border();
            PanelDockManager.SetDockState(cmdLineBorder, DockState.DockedInESW);

            _cmdLinePaletteSet = new Solvania.Renvevel.Windows.PaletteSet(
                "CLI PaletteSet", "COMMANDLINE", new System.Guid("665698D3-B6CC-4381-B34C-E812F3BAD960"));

            _cmdLinePaletteSet.MinimumSize = new System.Drawing.Size(200, 100);
            _cmdLinePaletteSet.Size = new System.Drawing.Size(200, 100);
            _cmdLinePaletteSet.SizeChanged += OnCmdLinePaletteSet_SizeChanged;
            _cmdLinePaletteSet.StateChanged += OnCmdLinePaletteSet_StateChanged;
            _cmdLinePaletteSet.Focused += OnCmdLinePaletteSet_Focused;

            _cmdLinePaletteSet.DockEnabled = DockSides.Top | DockSides.Bottom;
            _cmdLinePaletteSet.Style = PaletteSetStyles.MouseZoomNotify;

            _cmdLinePaletteSet.AddVisual("CLI Palette", cmdLineBorder, true);
            _cmdLinePaletteSet.KeepFocus = true;

            HwndSource source = (HwndSource)PresentationSource.FromVisual(cmdLineBorder);
            IntPtr handle = source.Handle;

            cmdLineHolder = cmdLineBorder;

            return _cmdLinePaletteSet;
        }

        internal static void SwitchPanelState(PanelInteractionState state)
        {
            if (_cmdLineControl is null)
                return;
            _cmdLineControl.SwitchPanelState(state);
        }
        private static void ActiveDocumentFloatingProcess()
        {
            if (InternalUtils.IsCurDocWindowFloating())
                CmdLineAnchorMTopController.Instance.SetFloatingPanelOwner(false);
        }

        /// <summary>
        /// Builds a container for the bar only when the control is new; an existing parent or a
        /// visible control means the bar is already shown. DockedInESW hands the control to the
        /// mainframe dock controller. Floating places it in a new floating panel at the stored
        /// location. Anchored states do the same and then anchor the panel to the edge taken from
        /// the flags.
        /// </summary>
        private static void CreateCmdLineBar()
        {
            // Reading the property creates the control, so after this check the field can be used
            // directly.
            if (CmdLineBarControl is null)
                return;

            if (_cmdLineControl.Parent != null)
                return;

            if (_cmdLineControl.IsVisible)
                return;

            DockState state = CmdLineConfigData.Dock;
            // Checked first, so a Dock value that includes DockedInESW along with other bits is
            // treated as docked.
            if (state.HasFlag(DockState.DockedInESW))
            {
                MainframeDockController.Instance.InitDockDate(_cmdLineControl);
            }

            else if (state == DockState.Floating)
            {
                // Reached only when Dock equals Floating exactly.
                FloatingPanel floatingPanel = PanelDockManager.CreateContainerPanel();
                floatingPanel.Content = CmdLineBarControl;
                floatingPanel.Left = CmdLineConfigData.Location.X;
                floatingPanel.Top = CmdLineConfigData.Location.Y;
                floatingPanel.ShowModelessWindow();
                RegisterCmdLineFloatingPanel(floatingPanel);
            }
            else if (state.HasFlag(DockState.Anchored))
            {
                FloatingPanel floatingPanel = PanelDockManager.CreateContainerPanel();
                floatingPanel.Content = _cmdLineControl;
                floatingPanel.Top = CmdLineConfigData.Location.Y;
                floatingPanel.Left = CmdLineConfigData.Location.X;
                floatingPanel.ShowModelessWindow();
                RegisterCmdLineFloatingPanel(floatingPanel);

                // A floating document window uses CmdLineAnchorMTopController with an anchor
                // context, and the main frame uses CmdLineAnchorController.
                OrientationEnum direction = ParseDirectionFromState(state);
                if (InternalUtils.IsCurDocWindowFloating())
                {
                    CmdLineAnchorMTopController.Instance.DockPanel(floatingPanel, new FloatingWindowAnchorContext(direction));
                }

                else if (!CmdLineAnchorController.Instance.DockPanel(floatingPanel, direction))
                    _cmdLineConfigData.Dock = state;
            }
        }

        /// <summary>
        /// Registers the panel's native handle and unregisters it when the panel starts closing.
        /// The closing handler detaches itself, so each panel is unregistered once.
        /// </summary>
        private static void RegisterCmdLineFloatingPanel(System.Windows.Window panel)
        {
            InternalUtils.RegisterCmdLineFloatingPanel(new WindowInteropHelper(panel).Handle);
            panel.Closing += CmdLineFloatingPanel_OnClosing;
        }

        private static void CmdLineFloatingPanel_OnClosing(object sender, System.EventArgs e)
        {
            if (sender is System.Windows.Window panel)
            {
                panel.Closing -= CmdLineFloatingPanel_OnClosing;
                InternalUtils.UnregisterCmdLineFloatingPanel(new WindowInteropHelper(panel).Handle);
            }
        }
        
        /// <summary>
        /// Returns None unless every Anchored bit is set; otherwise the Anchored bits are masked
        /// off and the remaining edge bits are cast to OrientationEnum, so each edge maps to the
        /// member with the same numeric value.
        /// </summary>
        private static OrientationEnum ParseDirectionFromState(DockState state)
        {
            if (!state.HasFlag(DockState.Anchored))
                return OrientationEnum.None;

            return (OrientationEnum)(state & ~DockState.Anchored);
        }

        /// <summary>
        /// Resets Dock to AnchoredBottom and derives the sizes from the dock area. For an area 1600
        /// wide, the bar is 960 wide with height 0, the history is 960 by 310, and the docked size
        /// is 800 by 72. When the dock rect is empty, the screen's working-area size is used
        /// instead.
        /// </summary>
        private static void SetDefaultConfigData(CommandLineConfig configData)
        {
            Rect rcDocking = Util.GetDockRect();
            if (rcDocking.IsEmpty)
            {
                Point pt = rcDocking.Location;
                System.Drawing.Rectangle rc = System.Windows.Forms.SystemInformation.WorkingArea;
                rcDocking = new System.Windows.Rect(pt, new System.Windows.Size(rc.Width, rc.Height));
            }

            configData.Dock = DockState.AnchoredBottom;
            configData.Size = new System.Windows.Size(rcDocking.Width * _defaultWndWidthRatio, 0);
            configData.HistorySize = new System.Windows.Size(rcDocking.Width * _defaultWndWidthRatio, _defaultHistorySizeHeight);
            configData.DockedSize = new System.Windows.Size(rcDocking.Width / 2, _defaultDockedSizeHeight);
        }

        /// <summary>
        /// Fills in defaults first, then overlays the saved values for the current workspace; with
        /// no workspace name or a failed parse, the defaults remain. For top or bottom anchoring,
        /// the saved width is replaced by the stored WidthProportion times the current dock width,
        /// so 0.5 of an area 1600 wide gives 800.
        /// </summary>
        private static void LoadConfigfile()
        {
            _cmdLineConfigData = new CommandLineConfig();

            // default data
            SetDefaultConfigData(_cmdLineConfigData);
            InitOpacity();

            string curAlias = Util.GetSysVariableSafely<string>("WSCURRENT", null);
            if (curAlias is null)
                return;
            
            bool succ = ParseXmlData(curAlias);
            if (!succ)
                return;

            if (_cmdLineConfigData.Dock.HasFlag(DockState.AnchoredTop) ||
                _cmdLineConfigData.Dock.HasFlag(DockState.AnchoredBottom))
            {
                System.Windows.Size sizeCmd = _cmdLineConfigData.Size;

                Rect rcDocking = Util.GetDockRect();
                if (!rcDocking.IsEmpty)
                {
                    sizeCmd.Width = rcDocking.Width * _cmdLineConfigData.WidthProportion;
                    _cmdLineConfigData.Size = sizeCmd;
                }
            }
        }

        /// <summary>
        /// Reads the saved XML for the workspace and copies each CLI attribute into the config. A
        /// missing element or attribute throws when .Value is read, and so does a bad Point or Size
        /// string. The catch then rebuilds a default config and returns false, so no partial record
        /// is kept. A Dock string that does not parse leaves the default dock.
        /// </summary>
        private static bool ParseXmlData(string strCurrentSpaceNode)
        {
            string strBuff = ProfileManager.LoadData(
                "CommandLineControl", strCurrentSpaceNode, true);
            if (string.IsNullOrEmpty(strBuff))
                return false;

            try
            {
                XElement element = XElement.Parse(strBuff).Element("CLI");

                string strDock = element.Attribute("Dock").Value;
                DockState eDock;
                if (strDock != null && Enum.TryParse(strDock, out eDock))
                {
                    _cmdLineConfigData.Dock = eDock;
                }
                _cmdLineConfigData.Location = GetPointFromStr(element.Attribute("Location").Value);
                _cmdLineConfigData.Size = GetSizeFromStr(element.Attribute("Size").Value);
                _cmdLineConfigData.HistorySize = GetSizeFromStr(element.Attribute("HistorySize").Value);
                _cmdLineConfigData.DockedSize = GetSizeFromStr(element.Attribute("DockedSize").Value);
                _cmdLineConfigData.InactiveOpacity = GetDoubleFromStr(element.Attribute("InactiveOpacity").Value);
                _cmdLineConfigData.RolloverOpacity = GetDoubleFromStr(element.Attribute("RolloverOpacity").Value);
                _cmdLineConfigData.WidthProportion = GetDoubleFromStr(element.Attribute("WidthProportion").Value);
            }
            catch
            {
                _cmdLineConfigData = new CommandLineConfig();
                SetDefaultConfigData(_cmdLineConfigData);
                InitOpacity();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts either "x;y" or any text Point.Parse accepts, such as the "12,34" that
        /// invariant-culture ToString writes. A bad number in the semicolon form yields (0,0),
        /// while bad text in the other form throws, and ParseXmlData catches that.
        /// </summary>
        private static Point GetPointFromStr(string strSrc)
        {
            if (string.IsNullOrWhiteSpace(strSrc))
            {
                return new Point(0, 0);
            }
            int nIdx = strSrc.IndexOf(';');
            if (nIdx != -1)
            {
                string sx = strSrc.Substring(0, nIdx);
                string sy = strSrc.Substring(nIdx + 1);
                double x, y;
                if (!double.TryParse(sx, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out x)
                    || !double.TryParse(sy, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out y)
                    )
                {
                    return new Point(0, 0);
                }
                return new Point(x, y);
            }
            else
            {
                return Point.Parse(strSrc);
            }
        }

        /// <summary>
        /// Follows the same rules as GetPointFromStr. Negative components throw in both forms,
        /// because the Size constructor and Size.Parse reject them.
        /// </summary>
        private static System.Windows.Size GetSizeFromStr(string strSrc)
        {
            if (string.IsNullOrWhiteSpace(strSrc))
            {
                return new System.Windows.Size(0, 0);
            }
            int nIdx = strSrc.IndexOf(';');
            if (nIdx != -1)
            {
                string sx = strSrc.Substring(0, nIdx);
                string sy = strSrc.Substring(nIdx + 1);
                double x, y;
                if (!double.TryParse(sx, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out x)
                    || !double.TryParse(sy, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out y)
                    )
                {
                    return new System.Windows.Size(0, 0);
                }
                return new System.Windows.Size(x, y);
            }
            else
            {
                return System.Windows.Size.Parse(strSrc);
            }
        }

        /// <summary>
        /// Blank or unparsable text becomes 0 instead of throwing, so a bad opacity or proportion
        /// does not discard the whole saved record.
        /// </summary>
        private static double GetDoubleFromStr(string strSrc)
        {
            if (String.IsNullOrWhiteSpace(strSrc))
                return 0;

            double numSrc = 0;
            if (Double.TryParse(strSrc, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out numSrc))
                return numSrc;

            return 0;
        }

        /// <summary>
        /// Fills both opacities only while the inactive value is zero or negative, so a saved
        /// positive value is kept. In that case the rollover opacity is reset as well, even if it
        /// held its own value.
        /// </summary>
        private static void InitOpacity()
        {
            if (_cmdLineConfigData == null)
                return;
            if (_cmdLineConfigData.InactiveOpacity > 0)
                return;

            _cmdLineConfigData.InactiveOpacity = _defaultInactiveOpacity;
            _cmdLineConfigData.RolloverOpacity = _defaultRolloverOpacity;
        }

        /// <summary>
        /// Creates the control, subscribes to modal entry so the bar is greyed out during modal UI,
        /// and applies the stored command-bar font when one is available. Only the
        /// CmdLineBarControl getter calls this.
        /// </summary>
        private static void CreateCmdLineBarControl()
        {
            _cmdLineControl = new CmdLineBarControl();

            if (_cmdLineControl != null)
            {
                Application.EnterModal += Application_EnterModal;

                string fontName = "";
                double fontSize = 0;
                bool fontItalic = false, fontBold = false;
                if (InternalUtils.GetCmdBarFontInfo(
                    ref fontName, ref fontSize, ref fontItalic, ref fontBold))
                {
                    FontStyle fontStyle = fontItalic ? FontStyles.Italic : FontStyles.Normal;
                    FontWeight fontWeight = fontBold ? FontWeights.Bold : FontWeights.Normal;

                    SetCommandLineFont(fontName, fontSize, fontStyle, fontWeight);
                }
            }
        }

        #region NotifyEvent

        /// <summary>
        /// Docked means the dock manager reports exactly DockedInESW for the control; a combination
        /// of flags does not count.
        /// </summary>
        private static bool IsDockState()
        {
            return PanelDockManager.GetDockState(_cmdLineControl) == DockState.DockedInESW;
        }
        /// <summary>
        /// Stores the palette set's device-independent size as DockedSize only while it is visible
        /// and docked, so sizes reported while hidden or floating are not saved.
        /// </summary>
        private static void OnCmdLinePaletteSet_SizeChanged(
            object sender, PaletteSetSizeEventArgs e)
        {
            if (!_cmdLinePaletteSet.Visible)
                return;

            if (IsDockState())
            {
                CmdLineConfigData.DockedSize = new System.Windows.Size(e.DeviceIndependentWidth, e.DeviceIndependentHeight);
            }
        }

        /// <summary>
        /// On show, restores the style, makes the holder visible and resizes the palette set to the
        /// saved docked height while keeping its current width. On hide, collapses the holder.
        /// Other state changes are ignored.
        /// </summary>
        private static void OnCmdLinePaletteSet_StateChanged(
            object sender, PaletteSetStateEventArgs e)
        {
            if (cmdLineBorder == null)
                return;

            if (e.NewState == StateEventIndex.Show || e.NewState == StateEventIndex.Hide)
            {
                if (e.NewState == StateEventIndex.Show)
                {
                    _cmdLinePaletteSet.Style = PaletteSetStyles.MouseZoomNotify;
                    cmdLineBorder.Visibility = Visibility.Visible;

                    _cmdLinePaletteSet.DeviceIndependentSize = new System.Windows.Size(
                        _cmdLinePaletteSet.DeviceIndependentSize.Width,
                        CmdLineConfigData.DockedSize.Height);
                }
                else
                    cmdLineBorder.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Passes palette focus on to the WPF holder border so that keyboard focus moves inside the
        /// hosted content.
        /// </summary>
        private static void OnCmdLinePaletteSet_Focused(
            object sender, PaletteSetFocusedEventArgs e)
        {
            if (cmdLineBorder != null)
                cmdLineBorder.Focus();
        }

        #endregion

        // flag: true - disable
        internal static void SetDisabledStyle(bool flag)
        {

            if (_cmdLineControl == null)
                return;

            // Only a bar inside a floating panel gets the native disabled bit; a docked bar or one
            // with no parent is left unchanged. Bit 0x08000000 of the value read at index -16 is
            // set or cleared and written back, and the other bits are kept.
            if (!(_cmdLineControl.Parent is FloatingPanel floatingPanel))
                return;

            WindowInteropHelper winHelper = new WindowInteropHelper(floatingPanel);
            IntPtr style = NativeMethods.GetWindowLong(winHelper.Handle, -16);


            if (flag)
            {
                style |= 0x08000000;  // disable
            }
            else
            {
                style &= ~0x08000000;
            }

            NativeMethods.SetWindowLong(winHelper.Handle, -16, style);

        }

        /// <summary>
        /// Acts only if the bar is enabled when the modal starts. The control's IsEnabled drops
        /// only when no command is in progress, while the native disabled bit is set in both cases.
        /// LeaveModal is subscribed here, and its handler unsubscribes itself on its first call.
        /// </summary>
        private static void Application_EnterModal(object sender, System.EventArgs args)
        {
            if ((_cmdLineControl != null) && _cmdLineControl.IsEnabled)
            {
                if (string.IsNullOrEmpty(CmdLineBarVM.Instance.CurrentCommand))
                {
                    _cmdLineControl.IsEnabled = false;
                }
                Application.LeaveModal += Application_LeaveModal;

                SetDisabledStyle(true);
            }
        }

        /// <summary>
        /// Restores both the WPF enabled state and the native style bit.
        /// </summary>
        private static void Application_LeaveModal(object sender, System.EventArgs args)
        {
            Application.LeaveModal -= Application_LeaveModal;
            if (_cmdLineControl != null)
            {
                _cmdLineControl.IsEnabled = true;
                SetDisabledStyle(false);
            }
        }
        internal static bool IsEnableHistoryButton()
        {
            if (_cmdLineControl is null)
                return false;
            return _cmdLineControl.IsEnableHistoryButton();
        }
        /// <summary>
        /// Only raises a flag on CmdLineSettingsHelp; nothing is refreshed here.
        /// </summary>
        internal static void ActiveSuggestList()
        {
            CmdLineSettingsHelp.Instance.ForceUpdateSuggestFromKeyUp = true;
        }

        /// <summary>
        /// Applies only to a bar in a floating panel. Hiding also closes the temporary history
        /// popup so it does not stay on screen over the hidden panel.
        /// </summary>
        internal static void SetVisibleWithFloating(bool visible)
        {
            if (IsCommandLineDocked())
                return;
            if (_cmdLineControl == null)
                return;

            FloatingPanel panel = _cmdLineControl.Parent as FloatingPanel;
            if (panel != null)
            {
                panel.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;

                if (!visible)
                    _cmdLineControl.HideTempHistoryPopup();
            }
        }
    }
}
