/*
 * Hosts the command-line bar: an input box, history views, a temporary history popup, a suggestion
 * list popup, prompt keyword buttons and tool buttons, all driven by an ICommandLine data source
 * taken from DataContext or the CmdLineBarVM singleton. Changes on the data source arrive through
 * PropertyChanged and rebuild the keywords, show the command name and open or close the temporary
 * history popup. A thread-wide message hook sends keyboard messages, while the bar or its popups
 * hold focus, first through the Ctrl clipboard shortcuts, then to the data source, and it swallows
 * Tab. Interaction states set opacity, sizes, templates and visual states, and the active or
 * inactive choice is recomputed from mouse-over, focus, enabled state and the running command.
 * Closing the temporary history goes timer, then optional fade storyboard, then close and clear.
 * Size, location, dock state and opacity are written back to the shared command-line
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Windows.Layout;
using Solvania.Renvevel.Internal;
using Solvania.Internal.Windows;
using Solvania.JalveTor.KeyTip;
using AcadApp = Solvania.Renvevel.ApplicationServices.Core.Application;
using BaseNativeMethods = Solvania.Internal.Windows.NativeMethods;
using GcNativeMethods = Solvania.Renvevel.Internal.Windows.NativeMethods;
using Window = System.Windows.Window;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    /// <summary>
    /// CmdLineBarControl.xaml 的交互逻辑
    /// </summary>
    internal partial class CmdLineBarControl : UserControl, IPanelWindowPosChanged, IResizePanel
    {
        /// <summary>
        /// Standard Win32 message identifiers for key down, key up, character and system key down.
        /// IsNeedProcessInputMsg, BlockTabKey and the Ctrl and Alt checks compare MSG.message
        /// against them.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_CHAR = 0x0102;
        private const int WM_SYSKEYDOWN = 0x0104;

        /// <summary>
        /// True when keyboard focus is inside the control or when any of the three popups is
        /// focused. The popups are checked one by one in addition to IsKeyboardFocusWithin.
        /// </summary>
        internal bool IsFocusedWithin => IsKeyboardFocusWithin || CMD_TempHistoryPopup.IsFocused || CMD_HistoryPopup.IsFocused || CMD_SuggestListPopup.IsFocused;
        /// <summary>
        /// Data source set once in the constructor. Nearly every handler returns early while it is
        /// null.
        /// </summary>
        private readonly ICommandLine _cmdLineData;
        /// <summary>
        /// Created lazily by PendingCloseTempHistoryPopup. Its tick starts the fade, or closes the
        /// temporary history directly. ShowTempHistoryPopup stops it, so a bar that becomes active
        /// again keeps the popup.
        /// </summary>
        private DispatcherTimer _cmdCloseTempHistoryPopupTimer;
        /// <summary>
        /// Fade animation taken from CommandLineService on Loaded. Its Completed event closes the
        /// temporary history popup and clears the temporary prompts. While it is null, the timer
        /// tick closes the popup at once.
        /// </summary>
        private Storyboard _cmdFadeStoryboard;
        /// <summary>
        /// Grid size saved when kDocked clears the local Width and Height. kNonDocked restores it
        /// if no local size is set at that point.
        /// </summary>
        private Size _cmdOriginSize;
        /// <summary>
        /// Set while ActiveDocTempHistoryPopupHandle has closed the temporary history popup.
        /// OnPanelWindowPosChanged then leaves the popup alone, and the closing call reopens it.
        /// </summary>
        private bool _bMovingCmdBarByActiveDoc = false;
        public delegate void CmdLineBarDragEventHandler(object sender, CommandLineDragEventArgs e);
        /// <summary>
        /// Raised by ProcessPanelDrag after PanelDockManager.StartDrag returns. It carries the
        /// docked flag and the parent window read before and after that call.
        /// </summary>
        public event CmdLineBarDragEventHandler DragHandler;

        /// <summary>
        /// Asks the Win32 input method manager whether input is open for the window. An invalid
        /// handle or a missing input context gives false. Otherwise the open status is read and the
        /// context released before the value is returned, so an acquired context is not kept.
        /// </summary>
        private bool IsImmOpen(IntPtr pContainerWindow)
        {
            if (!GcNativeMethods.IsWindow(pContainerWindow))
            {
                return false;
            }

            IntPtr immContext = GcNativeMethods.ImmGetContext(pContainerWindow);
            if (immContext == IntPtr.Zero)
            {
                return false;
            }

            bool isOpen = GcNativeMethods.ImmGetOpenStatus(immContext);
            GcNativeMethods.ImmReleaseContext(pContainerWindow, immContext);
            return isOpen;
        }

        /// <summary>
        /// True only when the container window's input method is open and the input box holds text
        /// other than whitespace. For example, text "  " gives false even with the input method
        /// open.
        /// </summary>
        internal bool IsImeInputActive
        {
            get
            {
                IntPtr containerWindow = CommandLineService.GetContainerWindow();
                return IsImmOpen(containerWindow) && CMD_InputText != null && !string.IsNullOrEmpty(CMD_InputText.Text.Trim());
            }
        }

        /// <summary>
        /// Delegates to the input box's own flag, and gives false while the input box does not
        /// exist yet.
        /// </summary>
        public bool IsKoreanIMEActive
        {
            get
            {
                if (CMD_InputText == null)
                {
                    return false;
                }

                return CMD_InputText.IsKoreanIMEActice;
            }
        }

        /// <summary>
        /// Keeps an ICommandLine already present in DataContext, or else installs the shared
        /// CmdLineBarVM instance. Initialize runs only when a data source was found, so without one
        /// no handlers, states or sizes are set up.
        /// </summary>
        public CmdLineBarControl()
        {
            InitializeComponent();
            _cmdLineData = DataContext as ICommandLine;
            if(_cmdLineData == null)
            {
                DataContext = CmdLineBarVM.Instance;
                _cmdLineData = DataContext as ICommandLine;
            }
            
            if(_cmdLineData != null)
            {
                Initialize();
            }
        }

        /// <summary>
        /// Applies a requested size to the total area grid only while the bar floats. A negative
        /// value leaves that dimension unchanged, so (300, -1) changes only the width.
        /// </summary>
        public void Panel_OnSize(double width, double height)
        {
            if(_cmdLineData == null || _cmdLineData.IsDocked)
            {
                return;
            }

            if(height >= 0d)
            {
                CMD_TotalAreaGrid.Height = height;
            }

            if(width >= 0d)
            {
                CMD_TotalAreaGrid.Width = width;
            }
        }

        /// <summary>
        /// Returns the rendered size. When both actual dimensions are zero, as before the first
        /// layout pass, it falls back to the declared Width and Height, which may be NaN.
        /// </summary>
        public Size GetPanelSize()
        {
            var fe = this;
            if (fe == null)
            {
                return new Size(0,0);
            }

            if (fe.ActualWidth == 0 && fe.ActualHeight == 0)
            {
                return new Size(fe.Width, fe.Height);
            }

            return new Size(fe.ActualWidth,fe.ActualHeight);
        }

        /// <summary>
        /// Ignores events that neither moved nor resized. If the temporary history popup is open
        /// and the bar visible, holding the left button closes it and clears the temporary prompts,
        /// passing whether no command is running; otherwise the popup is repositioned to follow the
        /// bar. Exceptions from the popup work are swallowed so that hint hiding and location
        /// saving still run.
        /// </summary>
        public void WndProc_OnPosition(object sender, WndProcOnPositionEventArgs e)
        {
            if (_cmdLineData == null || (!e.Moved && !e.Sized))
            {
                return;
            }

            try
            {
                if (CMD_TempHistoryPopup.IsOpen && IsVisible)
                {
                    if (Mouse.LeftButton == MouseButtonState.Pressed)
                    {
                        CMD_TempHistoryPopup.IsOpen = false;
                        _cmdLineData.ClearTempPrompt(string.IsNullOrEmpty(_cmdLineData.CurrentCommand));
                    }
                    else
                    {
                        CMD_TempHistoryPopup.UpdatePopupPosition();
                    }
                }
            }
            catch (Exception)
            {
            }

            // Any move or resize hides the hint viewer.
            _cmdLineData.HintViewerVisible = false;

            // The floating position is stored only when the parent is a visible Window, so a
            // hidden or non-window host does not overwrite the saved location.
            if (Parent is Window parentWin && parentWin.IsVisible)
            {
                CommandLineService.CmdLineConfigData.Location = new Point(parentWin.Left, parentWin.Top);
            }
        }

        /// <summary>
        /// Called after buttons, menus and popups take focus, so typing goes on reaching the input
        /// box.
        /// </summary>
        public void CmdInputTextFocus()
        {
            CMD_InputText.Focus();
        }

        /// <summary>
        /// Copies the configured floating size onto the total area grid and the configured history
        /// height onto the history popup border; Initialize calls it with the shared configuration.
        /// </summary>
        internal void UpdateControlSizeInfoByConfig(CommandLineService.CommandLineConfig configData)
        {
            this.CMD_TotalAreaGrid.Width = configData.Size.Width;
            this.CMD_TotalAreaGrid.Height = configData.Size.Height;
            this.CMD_HistoryPopupBorder.Height = configData.HistorySize.Height;
        }

        /// <summary>
        /// Runs once from the constructor. It wires the input box to the data source, attaches the
        /// control, grid, button and popup handlers, registers the thread message hook, derives the
        /// dock flag, enters the active state, clears the keywords and applies the configured
        /// sizes.
        /// </summary>
        private void Initialize()
        {
            if(_cmdLineData == null)
            {
                return;
            }

            this.CMD_CommandName.Visibility = Visibility.Collapsed;
            this.CMD_InputText.SetCmdLineData(_cmdLineData);
            // The input box is disabled when the data source reports IsOEMReadOnly.
            this.CMD_InputText.IsEnabled = !_cmdLineData.IsOEMReadOnly;
            this.CMD_InputText.LostFocus += InputText_OnLostFocus;
            this.CMD_InputText.LostKeyboardFocus += InputText_OnLostKeyboardFocus;
            this.MouseEnter += CmdLineBarControl_OnMouseEnter;
            this.MouseLeave += CmdLineBarControl_OnMouseLeave;
            this.GotKeyboardFocus += CmdLineBarControl_OnGotKeyboardFocus;
            this.LostKeyboardFocus += CmdLineBarControl_OnLostKeyboardFocus;
            this.IsEnabledChanged += CmdLineBarControl_OnIsEnabledChanged;
            this.Loaded += CmdLineBarControl_OnLoaded;
            // Sees every Win32 message of this dispatcher thread before WPF routes it;
            // ProcessKeyboardMsg narrows this to times when the bar or its popups have focus.
            ComponentDispatcher.ThreadPreprocessMessage += ComponentDispatcher_ThreadPreprocessMessage;
            _cmdLineData.PropertyChanged += CommandLineData_OnPropertyChanged;
            // Docked means the grid stretches vertically to fill a dock slot.
            // TotalAreaGrid_OnVerticalAlignmentChanged keeps the same rule afterwards.
            _cmdLineData.IsDocked = this.CMD_TotalAreaGrid.VerticalAlignment == VerticalAlignment.Stretch;
            SwitchPanelState(PanelInteractionState.kActive);
            // A null list removes any keyword children and hides the keyword bracket symbols.
            UpdateControlKeywords(null,false);
            UpdateControlSizeInfoByConfig(CommandLineService.CmdLineConfigData);
            this.CMD_TotalAreaGrid.SizeChanged += TotalAreaGrid_OnSizeChanged;
            this.CMD_HistoryArea.SizeChanged += HistoryArea_OnSizeChanged;
            this.CMD_InputPromptPanel.PreviewMouseMove += InputPromptPanel_OnPreviewMouseMove;
            this.CMD_TotalAreaBorder.MouseLeftButtonDown += TotalAreaBorder_OnMouseLeftButtonDown;
            this.CMD_TotalAreaGrid.PreviewMouseRightButtonUp += TotalAreaGrid_OnPreMouseRightButtonUp;
            this.CMD_RecentCommands.Click += RecentCommandsButton_OnClick;
            // Caps the popup and grid heights at the work area height, so neither can grow past
            // the usable screen area.
            this.CMD_TempHistoryPopup.MaxHeight = System.Windows.SystemParameters.WorkArea.Height;
            this.CMD_TotalAreaGrid.MaxHeight = System.Windows.SystemParameters.WorkArea.Height;
            // The grid's vertical alignment is watched through a property descriptor, since Grid
            // has no change event for it. The callback recomputes IsDocked.
            DependencyPropertyDescriptor.FromProperty(Grid.VerticalAlignmentProperty,typeof(Grid)).AddValueChanged(this.CMD_TotalAreaGrid, TotalAreaGrid_OnVerticalAlignmentChanged);
            CMD_SuggestListPopup.Opened += CMD_SuggestListPopup_Opened;
            CMD_SuggestListPopup.Closed += CMD_SuggestListPopup_Closed;

            Solvania.Internal.Windows.ThemeManager.Instance.ThemeChanged += Instance_ThemeChanged;
            // Loads the current theme's resources into this control's dictionary;
            // Instance_ThemeChanged later swaps the old theme's resources for the new ones.
            ModuleThemeHelp.InitModuleThemeResource(this.Resources, ThemeManager.Instance.Themes[ThemeManager.Instance.CurrentTheme].ThemeResource);
        }

        private void Instance_ThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            ModuleThemeHelp.SetModuleThemeResource(this.Resources, e.OldTheme.ThemeResource, e.NewTheme.ThemeResource);
        }

        /// <summary>
        /// Reached when the fade completes, or directly from the timer tick when there is no
        /// storyboard. It closes the popup and clears the temporary prompts with true.
        /// </summary>
        private void _cmdTempHistoryFadeStoryboard_Completed(object sender, EventArgs e)
        {
            if (_cmdLineData != null)
            {
                this.CMD_TempHistoryPopup.IsOpen = false;
                _cmdLineData.ClearTempPrompt(true);
            }
        }

        /// <summary>
        /// kActive shows the temporary history when floating and a command or temporary prompts
        /// exist, and uses rollover opacity. kNonActive schedules the close and uses inactive
        /// opacity when floating. Docked bars stay fully opaque. The docking, single-row and other
        /// states adjust size, minimum width and tool button shape. The state's visual state name
        /// is applied last.
        /// </summary>
        internal void SwitchPanelState(PanelInteractionState state)
        {
            if(_cmdLineData == null)
            {
                return;
            }
            switch (state)
            {
                case PanelInteractionState.kActive:
                    if (!_cmdLineData.IsDocked)
                    {
                        if (!string.IsNullOrEmpty(_cmdLineData.CurrentCommand) || (_cmdLineData.TempPromptCollection != null && _cmdLineData.TempPromptCollection.Count != 0))
                        {
                            ShowTempHistoryPopup();
                        }

                        this.Opacity = CommandLineService.CmdLineConfigData.RolloverOpacity;
                    }
                    else
                    {
                        this.Opacity = 1.0d;
                    }
                    break;
                case PanelInteractionState.kNonActive:
                    PendingCloseTempHistoryPopup();
                    this.Opacity = _cmdLineData.IsDocked ? 1.0d : CommandLineService.CmdLineConfigData.InactiveOpacity;
                    break;
                case PanelInteractionState.kDocked:
                    // GetLocalSize is null when no local Width or Height is set. Saving happens
                    // only then, so a second kDocked call does not overwrite the saved size.
                    var size = this.CMD_TotalAreaGrid.GetLocalSize();
                    if (size != null)
                    {
                        _cmdOriginSize = (Size)size;
                        this.CMD_TotalAreaGrid.SetValue(Grid.HeightProperty, DependencyProperty.UnsetValue);
                        this.CMD_TotalAreaGrid.SetValue(Grid.WidthProperty, DependencyProperty.UnsetValue);
                    }
                    this.Opacity = 1.0d;
                    this.CMD_TotalAreaGrid.MinWidth = 0.0d;
                    this.CMD_TempHistoryPopup.IsOpen = false;
                    break;
                case PanelInteractionState.kNonDocked:
                    // Restores the saved size only if none is set locally, so a size given while
                    // floating is kept.
                    if(this.CMD_TotalAreaGrid.GetLocalSize() == null)
                    {
                        this.CMD_TotalAreaGrid.Height = _cmdOriginSize.Height;
                        this.CMD_TotalAreaGrid.Width = _cmdOriginSize.Width;
                    }
                    // Floating bars keep at least 253 wide, while docked bars drop the minimum to
                    // zero.
                    this.CMD_TotalAreaGrid.MinWidth = 253.0d;
                    break;
                case PanelInteractionState.kSingleRow:
                    // The input area takes the panel height less 2, so a 24-high panel gives a
                    // minimum height of 22.
                    this.CMD_InputAreaGrid.MinHeight = this.CMD_TotalAreaGrid.ActualHeight - 2.0d;
                    if(TryFindResource("CmdSingleRowToolButtonGrid") is ControlTemplate singleRowToolButtonTemplate)
                    {
                        this.CMD_ToolButton.Template = singleRowToolButtonTemplate;
                    }
                    // Single row uses a narrow, tall tool button (8 by 20), and kNonSingleRow
                    // swaps to 20 by 8.
                    this.CMD_ToolButton.Width = 8.0d;
                    this.CMD_ToolButton.Height = 20.0d;
                    break;
                case PanelInteractionState.kNonSingleRow:
                    this.CMD_InputAreaGrid.SetValue(Grid.MinHeightProperty, DependencyProperty.UnsetValue);
                    if(TryFindResource("CmdNonSingleRowToolButtonGrid") is ControlTemplate nonSingleRowToolButtonTemplate)
                    {
                        this.CMD_ToolButton.Template = nonSingleRowToolButtonTemplate;
                    }
                    this.CMD_ToolButton.Width = 20.0d;
                    this.CMD_ToolButton.Height = 8.0d;
                    break;
            }

            string key = GetValidStateKey(state);
            VisualStateManager.GoToState(this, key, false);
        }

        /// <summary>
        /// Picks the text that copy, cut and menus act on. If focus is in the popup history or
        /// history viewer, that view's selection is used, falling back to the input box selection.
        /// Otherwise, with focus in the input area, it takes the input selection first, then the
        /// popup history when visible, else the history viewer. Focus anywhere else gives an empty
        /// string.
        /// </summary>
        private string GetCmdLineControlTextSelection()
        {
            if (this.CMD_PopupHistory.IsKeyboardFocusWithin)
            {
                if (!string.IsNullOrEmpty(this.CMD_PopupHistory.SelectionText))
                {
                    return this.CMD_PopupHistory.SelectionText;
                }
                else
                {
                    return this.CMD_InputText.SelectedText;
                }
            }

            if (this.CMD_HistoryViewer.IsKeyboardFocusWithin)
            {
                if (!string.IsNullOrEmpty(this.CMD_HistoryViewer.SelectionText))
                {
                    return this.CMD_HistoryViewer.SelectionText;
                }
                else
                {
                    return this.CMD_InputText.SelectedText;
                }
            }

            if (!this.CMD_InputAreaGrid.IsKeyboardFocusWithin)
            {
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(this.CMD_InputText.SelectedText))
            {
                return this.CMD_InputText.SelectedText;
            }

            if (this.CMD_PopupHistory.IsVisible)
            {
                return this.CMD_PopupHistory.SelectionText;
            }

            return this.CMD_HistoryViewer.SelectionText;
        }

        /// <summary>
        /// Active when enabled and the mouse is over the bar, focus is within, or a command is
        /// running. A disabled bar is always non-active.
        /// </summary>
        private void ChangeActiveState()
        {
            if(_cmdLineData == null)
            {
                return;
            }

            if (this.IsEnabled && (this.IsMouseOver || IsFocusedWithin || !string.IsNullOrEmpty(_cmdLineData.CurrentCommand)))
            {
                SwitchPanelState(PanelInteractionState.kActive);
            }
            else
            {
                SwitchPanelState(PanelInteractionState.kNonActive);
            }
        }

        /// <summary>
        /// Maps a state to a visual state name. kActive, kNonActive and other values give an empty
        /// string.
        /// </summary>
        private string GetValidStateKey(PanelInteractionState state)
        {
            string key = string.Empty;
            switch (state)
            {
                case PanelInteractionState.kDocked:
                    key = "DockedState";
                    break;
                case PanelInteractionState.kNonDocked:
                    key = "NonDockedState";
                    break;
                case PanelInteractionState.kSingleRow:
                    key = "SingleRowState";
                    break;
                case PanelInteractionState.kNonSingleRow:
                    key = "NonSingleRowState";
                    break;
                case PanelInteractionState.kAlignTop:
                    key = "AlignTopState";
                    break;
                case PanelInteractionState.kAlignBottom:
                    key = "AlignBottomState";
                    break;
                default:
                    break;
            }

            return key;
        }

        /// <summary>
        /// Opens each dropped file whose extension the data source accepts. Nothing happens when
        /// the bar is disabled or not in MDI mode.
        /// </summary>
        private void ProcessDrop(DataObject dataObj)
        {
            if (_cmdLineData == null || dataObj == null)
            {
                return;
            }

            if (!this.IsEnabled)
            {
                return;
            }

            if (!_cmdLineData.IsMDI)
            {
                return;
            }

            StringCollection droplist = dataObj.GetFileDropList();
            foreach (var item in droplist)
            {
                string extension = Path.GetExtension(item);
                // Path.GetExtension returns an empty string, not null, for a path without
                // extension; IsDroppableExtension then decides.
                if (extension != null && _cmdLineData != null)
                {
                    bool isDroppableExtension = _cmdLineData.IsDroppableExtension(extension);
                    if (isDroppableExtension)
                    {
                        _cmdLineData.DropOpenFile(item);
                    }
                }
            }
        }

        /// <summary>
        /// Same gate as ProcessDrop. It returns true as soon as one file has a droppable extension,
        /// so a mixed drop is accepted and ProcessDrop opens only the matching files.
        /// </summary>
        private bool IsSupportDrop(DataObject dataObj)
        {
            if (_cmdLineData == null || dataObj == null)
            {
                return false;
            }

            if (!this.IsEnabled)
            {
                return false;
            }

            if (!_cmdLineData.IsMDI)
            {
                return false;
            }

            StringCollection droplist = dataObj.GetFileDropList();
            foreach (var item in droplist)
            {
                string extension = Path.GetExtension(item);
                if (_cmdLineData != null && _cmdLineData.IsDroppableExtension(extension))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Called only for a locked bar. With Ctrl held it returns false, so the normal drag runs
        /// and Ctrl overrides the lock. Otherwise a DragSupport on the border shows the No cursor
        /// during the drag and it returns true, so the caller does not move the panel.
        /// </summary>
        private bool ProcessPanelDragByLocked()
        {
            var hasCtrlKeyDown = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
            var canMoveByLoackCtrl = hasCtrlKeyDown;
            if (canMoveByLoackCtrl)
            {
                return false;
            }

            DragSupport drag = new DragSupport(CMD_TotalAreaBorder);
            if(drag.StartDrag())
            {
                drag.OnDragChanged += (s, e) =>
                {
                    Mouse.SetCursor(Cursors.No);
                };
            }
            return true;
        }

        /// <summary>
        /// Hides the hint, notes the parent window before and after PanelDockManager.StartDrag,
        /// using null when docked, and raises DragHandler. Listeners can compare the two to see
        /// whether the bar changed host.
        /// </summary>
        private void ProcessPanelDrag()
        {
            if(_cmdLineData == null)
            {
                return;
            }
            if(_cmdLineData.IsLocked && ProcessPanelDragByLocked())
            {
                return;
            }
            _cmdLineData.HintViewerVisible = false;
            Window preWin = _cmdLineData.IsDocked ? null : this.Parent as Window;

            PanelDockManager.StartDrag(this);

            Window afterWin = _cmdLineData.IsDocked ? null : this.Parent as Window;
            DragHandler?.Invoke(this,new CommandLineDragEventArgs(_cmdLineData.IsDocked,preWin,afterWin));
        }

        /// <summary>
        /// Opens the button's context menu below it. A click while the menu is already open does
        /// nothing.
        /// </summary>
        private void RecentCommandsButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is System.Windows.Controls.Button rigisterCmdsBtn && rigisterCmdsBtn != null && rigisterCmdsBtn.ContextMenu != null)
            {
                if (!rigisterCmdsBtn.ContextMenu.IsOpen)
                {
                    rigisterCmdsBtn.ContextMenu.PlacementTarget = rigisterCmdsBtn;
                    rigisterCmdsBtn.ContextMenu.Placement = PlacementMode.Bottom;
                    rigisterCmdsBtn.ContextMenu.IsOpen = true;
                }
            }
        }

        /// <summary>
        /// Asks the data source to refresh its menu while the pointer is over the recent commands
        /// button. The menu is therefore up to date before a click opens it.
        /// </summary>
        private void InputPromptPanel_OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            if(_cmdLineData == null)
            {
                return;
            }
            // The rectangle sits at the button's origin with its rendered size, and the pointer
            // position is taken relative to the button.
            var rigisterCmdRect = new Rect(0, 0, CMD_RecentCommands.ActualWidth, CMD_RecentCommands.ActualHeight);
            if (rigisterCmdRect.Contains(e.GetPosition(CMD_RecentCommands)))
            {
                _cmdLineData.UpdateContextMenu();
            }
        }

        /// <summary>
        /// Single row when the grid is shorter than the close and config buttons stacked with their
        /// margins. With buttons 12 high and 1-pixel margins the limit is 28, so a 24-high grid is
        /// single-row.
        /// </summary>
        private PanelInteractionState SwitchPanelSingleRowState()
        {
            var state = PanelInteractionState.kNonSingleRow;
            double panelHeight = this.CMD_TotalAreaGrid.ActualHeight;
            double closeBtnHeight = this.CMD_CloseButton.Height + this.CMD_CloseButton.Margin.Top + this.CMD_CloseButton.Margin.Bottom;
            double configBtnHeight = this.CMD_ConfigButton.Height + this.CMD_ConfigButton.Margin.Top + this.CMD_ConfigButton.Margin.Bottom;
            if (panelHeight < (closeBtnHeight + configBtnHeight))
            {
                state = PanelInteractionState.kSingleRow;
            }
            return state;
        }

        /// <summary>
        /// The history toggle is shown and enabled only when the history popup border is taller
        /// than the visible history area. It is hidden by opacity, so it keeps its layout space.
        /// </summary>
        private void ShowExpandedHistory(double height)
        {
            if (this.CMD_HistoryPopupBorder.Height > height)
            {
                this.CMD_HistoryToggleButton.Opacity = 1;
                this.CMD_HistoryToggleButton.IsEnabled = true;
            }
            else
            {
                this.CMD_HistoryToggleButton.Opacity = 0;
                this.CMD_HistoryToggleButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Closes the expanded history unless the mouse is captured inside it. It then re-evaluates
        /// single-row mode. When the grid has a local size, that size goes to the config along with
        /// its share of the dock rectangle, so 600 wide in a 1200-wide dock gives 0.5.
        /// </summary>
        private void TotalAreaGrid_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if(!CMD_HistoryPopup.IsMouseCaptureWithin)
            {
                CMD_HistoryPopup.IsOpen = false;
            }
            SwitchPanelState(SwitchPanelSingleRowState());
            if (CMD_TotalAreaGrid.GetLocalSize() != null)
            {
                CommandLineService.CmdLineConfigData.Size = new Size(CMD_TotalAreaGrid.Width, CMD_TotalAreaGrid.Height);
                Rect dockRect = Util.GetDockRect();
                if (!dockRect.IsEmpty)
                {
                    CommandLineService.CmdLineConfigData.WidthProportion =
                        CommandLineService.CmdLineConfigData.Size.Width / dockRect.Width;
                }
            }
        }

        private void HistoryArea_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (sender is Grid ctrlGrid)
            {
                ShowExpandedHistory(ctrlGrid.ActualHeight);
            }
        }

        internal bool IsEnableHistoryButton()
        {
            return this.CMD_HistoryToggleButton.IsEnabled;
        }

        /// <summary>
        /// Handles only the dock state attached property. A positive anchor width ratio is copied
        /// to the config, and any dock state other than None is stored. DockedInESW gives kDocked,
        /// the top-anchored flags give kAlignTop, and anything else gives kNonDocked. IsFloating is
        /// true only for exactly Floating.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if(_cmdLineData == null)
            {
                return;
            }
            if(e.Property == PanelDockManager.DockStateProperty)
            {
                var curAnchorContext = CmdLineAnchorController.Instance.GetAnchorContext();
                if (curAnchorContext != null && curAnchorContext.WidthRatio > 0)
                {
                    CommandLineService.CmdLineConfigData.WidthProportion = curAnchorContext.WidthRatio;
                }

                var dockState = (DockState)e.NewValue;
                if (dockState != DockState.None)
                {
                    CommandLineService.CmdLineConfigData.Dock = dockState;
                }
                if(DockState.DockedInESW == dockState)
                {
                    SwitchPanelState(PanelInteractionState.kDocked);
                }
                else
                {
                    if (dockState.HasFlag(DockState.AnchoredTop) || dockState.HasFlag(DockState.AnchoredFloatingDrawingTop))
                    {
                        SwitchPanelState(PanelInteractionState.kAlignTop);
                    }
                    else
                    {
                        SwitchPanelState(PanelInteractionState.kNonDocked);
                    }
                }

                _cmdLineData.IsFloating = DockState.Floating == dockState;
            }
        }

        /// <summary>
        /// True when both dimensions are NaN or both are zero. One NaN with one zero gives false.
        /// </summary>
        private bool IsSizeEmpty(Size size)
        {
            if ((Double.IsNaN(size.Width) && Double.IsNaN(size.Height)) || (size.Width == 0.0 && size.Height == 0.0))
                return true;
            return false;
        }

        private void CloseButton_OnClicked(object sender, RoutedEventArgs e)
        {
            _cmdLineData?.CloseCommandLine();
        }

        /// <summary>
        /// Sends focus back to the input box so typing goes on while suggestions show, and reports
        /// the open state to InternalUtils.
        /// </summary>
        private void CMD_SuggestListPopup_Opened(object sender, EventArgs e)
        {
            CmdInputTextFocus();
            InternalUtils.UpdateSuggestListPopupOpenStatus(true);
        }

        private void CMD_SuggestListPopup_Closed(object sender, EventArgs e)
        {
            InternalUtils.UpdateSuggestListPopupOpenStatus(false);
        }

        /// <summary>
        /// The menu is built on the first click and kept on the button for later clicks. Its
        /// separator is visible according to BoolInvertVisibilityAnd over IsDocked and
        /// IsOEMReadOnly. The Transparency item opens the opacity dialog.
        /// </summary>
        private void ConfigButton_OnClicked(object sender, RoutedEventArgs e)
        {
            if (!(sender is Button button))
            {
                return;
            }

            //this is optimization to avoid keeping menu object per command command bar
            if (button.ContextMenu == null)
            {
                ContextMenu contetMenu = new ContextMenu();
                contetMenu.Items.Add(CommandLineContextMenu.GetMenuItemFromHeader("InputSettings", this._cmdLineData));
                contetMenu.Items.Add(CommandLineContextMenu.GetMenuItemFromHeader("LinesOfPromptHistory", this._cmdLineData));
                contetMenu.Items.Add(CommandLineContextMenu.GetMenuItemFromHeader("InputSearchOptions", this._cmdLineData));
                Separator sep = new Separator();
                MultiBinding visibilityBindings = new MultiBinding()
                {
                    Converter = new BoolInvertVisibilityAnd(), Mode = BindingMode.OneWay,
                    Bindings = { new Binding("IsDocked") { Source = this._cmdLineData }, new Binding("IsOEMReadOnly") { Source = this._cmdLineData } }
                };
                BindingOperations.SetBinding(sep, VisibilityProperty, visibilityBindings);
                contetMenu.Items.Add(sep);
                var transMenuItem = CommandLineContextMenu.GetMenuItemFromHeader("Transparency", this._cmdLineData);
                transMenuItem.Click += ContextMenu_OnSetTransparency;
                contetMenu.Items.Add(transMenuItem);
                contetMenu.Items.Add(CommandLineContextMenu.GetMenuItemFromHeader("Options", this._cmdLineData));
                button.ContextMenu = contetMenu;
            }
            
            button.ContextMenu.PlacementTarget = button;
            button.ContextMenu.Placement = PlacementMode.Bottom;
            button.ContextMenu.IsOpen = true;
        }

        /// <summary>
        /// Marking the preview right-button-up handled keeps it from reaching the grid's children
        /// and the bubbling event.
        /// </summary>
        private void TotalAreaGrid_OnPreMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void TotalAreaBorder_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ProcessPanelDrag();
        }

        /// <summary>
        /// Keeps IsDocked in step with the grid alignment, then reapplies active or non-active
        /// opacity for the new mode.
        /// </summary>
        private void TotalAreaGrid_OnVerticalAlignmentChanged(object sender, EventArgs e)
        {
            if(_cmdLineData == null)
            {
                return;
            }
            _cmdLineData.IsDocked = this.CMD_TotalAreaGrid.VerticalAlignment == VerticalAlignment.Stretch;
            ChangeActiveState();
        }

        private void CmdLineBarControl_OnMouseEnter(object sender, MouseEventArgs e)
        {
            SwitchPanelState(PanelInteractionState.kActive);
        }

        private void CmdLineBarControl_OnMouseLeave(object sender, MouseEventArgs e)
        {
            ChangeActiveState();
        }

        /// <summary>
        /// Acts only on a floating panel whose window has an owner. It passes the panel's window
        /// handle to InternalUtils to adjust the Z-order.
        /// </summary>
        private void SetZOrder()
        {
            // Set Z-Order of the floating command line.
            if (PanelDockManager.GetDockState(this) == DockState.DockedInESW)
            {
                return;
            }

            FloatingPanel floatingPanel = Parent as FloatingPanel;

            if (floatingPanel == null)
            {
                return;
            }

            WindowInteropHelper interopHelper = new WindowInteropHelper(floatingPanel);
            if (interopHelper.Owner != IntPtr.Zero)
            {
                InternalUtils.UpdateFloatingCmdZOrder(interopHelper.Handle);
            }
        }

        /// <summary>
        /// Gaining focus activates the bar, adjusts the floating window's Z-order and calls
        /// SwitchInputMode with false. Losing focus calls it with true.
        /// </summary>
        private void CmdLineBarControl_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ChangeActiveState();
            SetZOrder();
            InternalUtils.SwitchInputMode(false);
        }

        /// <summary>
        /// If focus moved into the suggestion list popup, it is sent back to the input box instead
        /// of changing state, so the bar stays active.
        /// </summary>
        private void CmdLineBarControl_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if(this.CMD_SuggestListPopup.IsKeyboardFocusWithin)
            {
                CmdInputTextFocus();
            }
            else
            {
                ChangeActiveState();
            }
            InternalUtils.SwitchInputMode(true);
        }

        /// <summary>
        /// One-shot handler. It unsubscribes itself, then returns focus to the input box once the
        /// suggestion menu closes.
        /// </summary>
        private void CmdSuggestListPopupContextMenu_OnClosed(object sender, RoutedEventArgs e)
        {
            if(this.CMD_SuggestListPopup.ContextMenu != null)
            {
                this.CMD_SuggestListPopup.ContextMenu.Closed -= CmdSuggestListPopupContextMenu_OnClosed;
            }
            CmdInputTextFocus();
        }

        private void CmdLineBarControl_OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ChangeActiveState();
        }

        /// <summary>
        /// Collapses the selection to a caret at the end of the input, so text of length 5 gives
        /// Select(5, 5). The hint is hidden only when the suggestion menu exists, is closed, and
        /// the suggestion list lacks focus.
        /// </summary>
        private void InputText_OnLostFocus(object sender, RoutedEventArgs e)
        {
            if (_cmdLineData == null)
            {
                return; 
            }

            _cmdLineData.Select(_cmdLineData.InputText.Length, _cmdLineData.InputText.Length);

            if (this.CMD_SuggestListPopup.ContextMenu != null && !this.CMD_SuggestListPopup.ContextMenu.IsOpen &&
                !this.CMD_SuggestListPopup.IsKeyboardFocusWithin)
            {
                _cmdLineData.HintViewerVisible = false;
            }
        }

        /// <summary>
        /// While the suggestion menu is open, nothing is hidden; instead it subscribes once to
        /// Closed, so focus returns after the menu. Otherwise the hint is hidden unless focus went
        /// into the suggestion list.
        /// </summary>
        private void InputText_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (this.CMD_SuggestListPopup.ContextMenu != null && this.CMD_SuggestListPopup.ContextMenu.IsOpen)
            {
                this.CMD_SuggestListPopup.ContextMenu.Closed += CmdSuggestListPopupContextMenu_OnClosed;
                return;
            }

            if (_cmdLineData != null && !this.CMD_SuggestListPopup.IsKeyboardFocusWithin)
            {
                _cmdLineData.HintViewerVisible = false;
            }
        }

        /// <summary>
        /// Only these four message kinds reach the data source's ProcessMessages. WM_SYSKEYUP or
        /// WM_SYSCHAR, for example, do not.
        /// </summary>
        internal static bool IsNeedProcessInputMsg(ref MSG msg)
        {
            return (msg.message == WM_KEYDOWN || msg.message == WM_KEYUP || msg.message == WM_CHAR || msg.message == WM_SYSKEYDOWN);
        }

        /// <summary>
        /// Counts focus in the suggestion and history popups too, not the temporary history popup.
        /// </summary>
        private bool IsCmdLineFocus()
        {
            return (IsKeyboardFocusWithin || CMD_SuggestListPopup.IsKeyboardFocusWithin || CMD_HistoryPopup.IsKeyboardFocusWithin);
        }

        /// <summary>
        /// Bails out when disabled, unfocused, or while key tips are active. Ctrl shortcuts come
        /// first, and a handled clipboard key stops here. Input messages then go to the data
        /// source. Tab blocking runs last, whatever the data source did.
        /// </summary>
        private void ProcessKeyboardMsg(ref MSG msg,ref bool handled)
        {
            if(_cmdLineData == null || !IsEnabled)
            {
                return;
            }

            if(!IsCmdLineFocus())
            {
                return;
            }

            if (HcKeyTipService.Current.State != HcKeyTipService.KeyTipState.None)
            {
                return;
            }

            if(ProcessShortcutCtrlMsg(ref msg, ref handled))
            {
                return;
            }

            if (IsNeedProcessInputMsg(ref msg))
            {
                _cmdLineData.ProcessMessages(ref msg, ref handled);
            }

            BlockTabKey(ref msg, ref handled);
        }

        /// <summary>
        /// Entry point of the thread hook; it runs for every message of the thread, so the early
        /// returns keep it cheap.
        /// </summary>
        private void ComponentDispatcher_ThreadPreprocessMessage(ref MSG msg, ref bool handled)
        {
            if (_cmdLineData == null)
            {
                return;
            }

            if (!IsEnabled)
            {
                return;
            }

            ProcessKeyboardMsg(ref msg, ref handled);
        }

        /// <summary>
        /// For WM_KEYDOWN, wParam holds the virtual key code. Swallowing Tab while the input box
        /// has focus keeps focus navigation from moving out of the command line.
        /// </summary>
        private void BlockTabKey(ref MSG msg, ref bool handled)
        {
            if (msg.message != WM_KEYDOWN)
                return;

            var key = KeyInterop.KeyFromVirtualKey(msg.wParam.ToInt32());

            if (key == Key.Tab && CMD_InputText.IsKeyboardFocusWithin)
                handled = true;
        }

        /// <summary>
        /// Ctrl is read from WPF's current Keyboard.Modifiers, not from the message, and only for
        /// key-down messages.
        /// </summary>
        internal static bool IsHasPressCtrl(ref MSG msg)
        {
            if (msg.message != WM_KEYDOWN)
            {
                return false;
            }

            return (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
        }

        private static bool IsHasPressAlt(ref MSG msg)
        {
            if (msg.message != WM_KEYDOWN)
            {
                return false;
            }

            return (Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;
        }

        /// <summary>
        /// Ctrl+C and Ctrl+X act on the selection from GetCmdLineControlTextSelection. With nothing
        /// selected they return false, so the message goes on to ProcessMessages. Ctrl+V is always
        /// handled, and any other key returns false.
        /// </summary>
        private bool ProcessClipboardMsg(ref MSG msg, ref bool handled)
        {
            if (_cmdLineData == null)
            {
                return false;
            }

            var key = KeyInterop.KeyFromVirtualKey(msg.wParam.ToInt32());

            if (key == Key.C) //Copy
            {
                string textSelection = GetCmdLineControlTextSelection();
                if (!string.IsNullOrEmpty(textSelection))
                {
                    _cmdLineData.UpdateSelectionForMenu(textSelection);
                    _cmdLineData.DoCopy();
                    handled = true;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            if (key == Key.X)   //Cut
            {
                string textSelection = GetCmdLineControlTextSelection();
                if (!string.IsNullOrEmpty(textSelection))
                {
                    _cmdLineData.UpdateSelectionForMenu(textSelection);
                    _cmdLineData.DoCut();
                    handled = true;
                    return true;
                }
                
                return false;
            }

            if (key == Key.V)   //Paste
            {
                _cmdLineData.DoPaste();
                handled = true;
                return true;
            }
            
            return false;
        }

        //ctrl
        private bool ProcessShortcutCtrlMsg(ref MSG msg, ref bool handled)
        {
            // Runs only for a Ctrl key-down without Alt. It may close the expanded history, then
            // tries the clipboard keys.
            if(_cmdLineData == null)
            {
                return false;
            }

            if (IsHasPressAlt(ref msg))
            {
                return false;
            }

            if (!IsHasPressCtrl(ref msg))
            {
                return false;
            }

            CloseExpandHistory(ref msg);
            return ProcessClipboardMsg(ref msg,ref handled);
        }

        /// <summary>
        /// A Ctrl key press closes the expanded history unless the history popup has focus, the key
        /// is F2, or it is Enter or Space while a command runs. For example, Ctrl+C with the
        /// history open closes it.
        /// </summary>
        private void CloseExpandHistory(ref MSG msg)
        {
            if(_cmdLineData == null || !_cmdLineData.IsExpandedHistoryOpen)
            {
                return;
            }

            if(this.CMD_HistoryPopup.IsKeyboardFocusWithin)
            {
                return;
            }

            bool isCloseExpandHistory = true;
            Key key = KeyInterop.KeyFromVirtualKey(msg.wParam.ToInt32());
            if (key == Key.F2)
            {
                isCloseExpandHistory = false;
            }
            if(key == Key.Enter || key == Key.Space)
            {
                if(!string.IsNullOrEmpty(_cmdLineData.CurrentCommand))
                {
                    isCloseExpandHistory = false;
                }
            }

            if (isCloseExpandHistory)
            {
                _cmdLineData.IsExpandedHistoryOpen = false;
            }
        }

        /// <summary>
        /// Built on Loaded for the input area. The first separator binds to RecentCommands.Count
        /// without a Source, so it resolves through the separator's DataContext. The second
        /// separator uses the same IsDocked and IsOEMReadOnly binding as the config menu.
        /// </summary>
        internal ContextMenu CreateInputAreaGridContextMenu()
        {
            var cm = new ContextMenu() { Items = { CommandLineContextMenu.GetMenuItemFromHeader("RecentCommands", this._cmdLineData) } };
            // Create Menu
            Separator separator1 = new Separator();
            var binding1 = new Binding("RecentCommands.Count") { Converter = new BoolToVisibilityOr(), Mode = BindingMode.OneWay };
            BindingOperations.SetBinding(separator1, VisibilityProperty, binding1);
            cm.Items.Add(separator1);
            cm.Items.Add(CommandLineContextMenu.GetMenuItemFromHeader("InputSettings", this._cmdLineData));
            cm.Items.Add(CommandLineContextMenu.GetMenuItemFromHeader("LinesOfPromptHistory", this._cmdLineData));
            cm.Items.Add(CommandLineContextMenu.GetMenuItemFromHeader("InputSearchOptions", this._cmdLineData));
            cm.Items.Add(CommandLineContextMenu.GetMenuItemFromHeader("Cut", this._cmdLineData));
            cm.Items.Add(CommandLineContextMenu.GetMenuItemFromHeader("Copy", this._cmdLineData));
            cm.Items.Add(CommandLineContextMenu.GetMenuItemFromHeader("CopyHistory", this._cmdLineData));
            cm.Items.Add(CommandLineContextMenu.GetMenuItemFromHeader("Paste", this._cmdLineData));
            cm.Items.Add(CommandLineContextMenu.GetMenuItemFromHeader("PasteToCommandLine", this._cmdLineData));
            Separator separator2 = new Separator();
            MultiBinding visibilityBindings = new MultiBinding()
            {
                Converter = new BoolInvertVisibilityAnd(), Mode = BindingMode.OneWay,
                Bindings = { new Binding("IsDocked") { Source = this._cmdLineData }, new Binding("IsOEMReadOnly") { Source = this._cmdLineData } }
            };
            BindingOperations.SetBinding(separator2, VisibilityProperty, visibilityBindings);
            cm.Items.Add(separator2);
            var transMenuItem = CommandLineContextMenu.GetMenuItemFromHeader("Transparency", this._cmdLineData);
            transMenuItem.Click += ContextMenu_OnSetTransparency;
            cm.Items.Add(transMenuItem);
            cm.Items.Add(CommandLineContextMenu.GetMenuItemFromHeader("Options", this._cmdLineData));
            return cm;
        }

        /// <summary>
        /// Creates the input area, recent commands and suggestion menus, hooks the fade
        /// storyboard's completion, and binds the colors once the visual tree exists.
        /// </summary>
        private void CmdLineBarControl_OnLoaded(object sender, RoutedEventArgs e)
        {
            this.CMD_InputAreaGrid.ContextMenu = CreateInputAreaGridContextMenu();
            if(this.CMD_InputAreaGrid.ContextMenu != null)
            {
                this.CMD_InputAreaGrid.ContextMenu.IsVisibleChanged += InputAreaGridContextMenu_OnIsVisibleChanged;
            }
            this.CMD_RecentCommands.ContextMenu = CommandLineContextMenu.CreateRecentCommandsContextMenu(this._cmdLineData);
            this.CMD_SuggestListPopup.ContextMenu = CommandLineContextMenu.CreateSuggestListPopupContextMenu(this._cmdLineData);
            _cmdFadeStoryboard = CommandLineService.TempHistoryFadeStoryboard;
            if (_cmdFadeStoryboard != null)
            {
                _cmdFadeStoryboard.Completed += _cmdTempHistoryFadeStoryboard_Completed;
            }
            InitControlColorsBinding();
        }

        /// <summary>
        /// Binds each color one-way to a named entry of CmdLineBarVM.Instance's Colors, converted
        /// to a brush. The singleton is used here even when _cmdLineData came from DataContext.
        /// </summary>
        private void InitControlColorsBinding()
        {
            SysColorToBrushConverter sysColorToBrushConverter = new SysColorToBrushConverter();
            //historyviewer
            BindingOperations.SetBinding(CMD_HistoryViewer, Control.BackgroundProperty, CommandLineContextMenu.CreateBinding("Colors[ColorCmdLineHistoryBk].Value", CmdLineBarVM.Instance, sysColorToBrushConverter, BindingMode.OneWay));
            BindingOperations.SetBinding(CMD_HistoryViewer._historyDocument, Control.ForegroundProperty, CommandLineContextMenu.CreateBinding("Colors[ColorCmdLineHistoryFore].Value", CmdLineBarVM.Instance, sysColorToBrushConverter, BindingMode.OneWay));
            BindingOperations.SetBinding(CMD_PopupHistory, Control.BackgroundProperty, CommandLineContextMenu.CreateBinding("Colors[ColorCmdLineHistoryBk].Value", CmdLineBarVM.Instance, sysColorToBrushConverter, BindingMode.OneWay));
            BindingOperations.SetBinding(CMD_PopupHistory._historyDocument, Control.ForegroundProperty, CommandLineContextMenu.CreateBinding("Colors[ColorCmdLineHistoryFore].Value", CmdLineBarVM.Instance, sysColorToBrushConverter, BindingMode.OneWay));
            
            //command input
            BindingOperations.SetBinding(CMD_InputPromptPanel, Control.ForegroundProperty, CommandLineContextMenu.CreateBinding("Colors[ColorCmdLineInputFore].Value", CmdLineBarVM.Instance, sysColorToBrushConverter, BindingMode.OneWay));
            BindingOperations.SetBinding(CMD_InputAreaBorder, Control.BackgroundProperty, CommandLineContextMenu.CreateBinding("Colors[ColorCmdLineInputBk].Value", CmdLineBarVM.Instance, sysColorToBrushConverter, BindingMode.OneWay));
            BindingOperations.SetBinding(CMD_CommandName, Control.ForegroundProperty, CommandLineContextMenu.CreateBinding("Colors[ColorCmdLineInputFore].Value", CmdLineBarVM.Instance, sysColorToBrushConverter, BindingMode.OneWay));
            BindingOperations.SetBinding(CMD_BegPromptText, Control.ForegroundProperty, CommandLineContextMenu.CreateBinding("Colors[ColorCmdLineInputFore].Value", CmdLineBarVM.Instance, sysColorToBrushConverter, BindingMode.OneWay));
            BindingOperations.SetBinding(CMD_BegKeywordsSymbol, Control.ForegroundProperty, CommandLineContextMenu.CreateBinding("Colors[ColorCmdLineInputFore].Value", CmdLineBarVM.Instance, sysColorToBrushConverter, BindingMode.OneWay));
            BindingOperations.SetBinding(CMD_KeywordsStr, Control.ForegroundProperty, CommandLineContextMenu.CreateBinding("Colors[ColorCmdLineInputFore].Value", CmdLineBarVM.Instance, sysColorToBrushConverter, BindingMode.OneWay));
            BindingOperations.SetBinding(CMD_EndKeywordsSymbol, Control.ForegroundProperty, CommandLineContextMenu.CreateBinding("Colors[ColorCmdLineInputFore].Value", CmdLineBarVM.Instance, sysColorToBrushConverter, BindingMode.OneWay));
            BindingOperations.SetBinding(PART_EndPromptSymbol, Control.ForegroundProperty, CommandLineContextMenu.CreateBinding("Colors[ColorCmdLineInputFore].Value", CmdLineBarVM.Instance, sysColorToBrushConverter, BindingMode.OneWay));
            BindingOperations.SetBinding(CMD_InputText, Control.ForegroundProperty, CommandLineContextMenu.CreateBinding("Colors[ColorCmdLineInputFore].Value", CmdLineBarVM.Instance, sysColorToBrushConverter, BindingMode.OneWay));
        }

        /// <summary>
        /// When the input area menu appears, the current selection is pushed, the menu refreshed
        /// and the hint hidden. Hiding the menu does nothing.
        /// </summary>
        private void InputAreaGridContextMenu_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(_cmdLineData != null)
            {
                if(e.NewValue is Boolean isVisible)
                {
                    if (isVisible)
                    {
                        _cmdLineData.UpdateSelectionForMenu(GetCmdLineControlTextSelection());
                        _cmdLineData.UpdateContextMenu();
                        _cmdLineData.HintViewerVisible = false;
                    }
                }
            }
        }

        private void CmdLineBarControl_OnHistoryToggleButtonClicked(object sender, RoutedEventArgs e)
        {
            CmdInputTextFocus();
        }

        /// <summary>
        /// Keyword children live between CMD_KeywordsStr and CMD_EndKeywordsSymbol. Everything
        /// strictly between is removed first, so with indexes 3 and 6, children 4 and 5 go and
        /// repeated calls do not pile up. Text mode joins keywords with '/', as in "Yes/No". Button
        /// mode inserts one button per CmdLinePromptKeyword and skips other types. The brackets
        /// hide when the list is empty.
        /// </summary>
        private void UpdateControlKeywords(IList<IPromptKeyword> keywords, bool isTextMode)
        {
            var size = keywords != null ? keywords.Count : 0;
            int beginIndex = this.CMD_InputPromptPanel.Children.IndexOf(this.CMD_KeywordsStr);
            int endIndex = this.CMD_InputPromptPanel.Children.IndexOf(this.CMD_EndKeywordsSymbol);
            this.CMD_InputPromptPanel.Children.RemoveRange(beginIndex + 1, endIndex - beginIndex - 1);
            
            if (isTextMode)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < size; i++)
                {
                    sb.Append(keywords[i].Keyword);
                    if (i != size - 1)
                    {
                        sb.Append('/');
                    }
                }

                CMD_KeywordsStr.Text = sb.ToString();
                this.CMD_KeywordsStr.Visibility = Visibility.Visible;
            }
            else
            {
                this.CMD_KeywordsStr.Visibility = Visibility.Collapsed;
                for (int i = 0; i < size; i++)
                {
                    var keyword = keywords[i] as CmdLineBarVM.CmdLinePromptKeyword;
                    if (keyword != null)
                    {
                        var rt = new CmdKeywordButton
                        {
                            Focusable = false,CmdKeyword = keyword.Keyword,CmdShortKeywordPosition = keyword.Position,
                            CmdHighlightShortKeyword = keyword.Highlight,
                            VerticalAlignment = System.Windows.VerticalAlignment.Center
                        };
                        rt.Click += CmdKeywordButton_OnKeywordClick;
                        this.CMD_InputPromptPanel.Children.Insert(beginIndex + 1 + i, rt);
                    }
                }
            }

            var visibility = size == 0 ? Visibility.Collapsed : Visibility.Visible;
            CMD_BegKeywordsSymbol.Visibility = visibility;
            CMD_EndKeywordsSymbol.Visibility = visibility;
        }

        /// <summary>
        /// Executes the highlighted short form when set, else the full keyword. If both are empty,
        /// nothing runs.
        /// </summary>
        private void CmdKeywordButton_OnKeywordClick(object sender, RoutedEventArgs e)
        {
            if (_cmdLineData == null)
            {
                return;
            }

            if (!(sender is CmdKeywordButton btn))
            {
                return;
            }
                
            var keywordStr = btn.CmdHighlightShortKeyword;
            if (string.IsNullOrEmpty(keywordStr))
            {
                keywordStr = btn.CmdKeyword;
            }
            if (string.IsNullOrEmpty(keywordStr))
            {
                return;
            }

            _cmdLineData.ExecuteKeyword(keywordStr);
        }

        /// <summary>
        /// InputText pulls focus back from the close or config button. CurrentCommand shows or
        /// hides the command name and re-evaluates the state. PromptKeywords rebuilds the keywords,
        /// using text mode when ImprovePerformance is set. ShowTempHistoryNow opens the popup only
        /// for a visible floating panel while the application is active, and otherwise clears the
        /// temporary prompts.
        /// </summary>
        private void CommandLineData_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_cmdLineData == null)
            {
                return;
            }
            switch (e.PropertyName)
            {
                case "InputText":
                    if(this.CMD_CloseButton.IsKeyboardFocused || this.CMD_ConfigButton.IsKeyboardFocused)
                    {
                        CmdInputTextFocus();
                    }
                    break;
                case "CurrentCommand":
                    Visibility visibility1 = Visibility.Collapsed;
                    if (!string.IsNullOrEmpty(_cmdLineData.CurrentCommand))
                    {
                        visibility1 = Visibility.Visible;
                    }
                    this.CMD_CommandName.Visibility = visibility1;
                    ChangeActiveState();
                    break;
                case "PromptKeywords":
                    UpdateControlKeywords(_cmdLineData.PromptKeywords, _cmdLineData.ImprovePerformance);
                    break;
                case "SelectionRange":
                    // Caret adjustment is queued on the dispatcher, so it runs after this
                    // notification returns rather than inside it.
                    this.Dispatcher.BeginInvoke(new Action(this.CMD_InputText.AdjustCaretAndSelection));
                    break;
                case "ShowTempHistoryNow":
                    if (!_cmdLineData.IsDocked && Util.IsApplicationActive())
                    {
                        if (this.Parent is FloatingPanel parentPanel)
                        {
                            if (parentPanel.Visibility == Visibility.Visible)
                            {
                                ShowTempHistoryPopup();
                                ChangeActiveState();
                                break;
                            }
                        }
                    }
                    _cmdLineData.ClearTempPrompt(true);
                    break;
            }
        }

        internal void HideTempHistoryPopup()
        {
            CMD_TempHistoryPopup.IsOpen = false;
        }

        /// <summary>
        /// Cancels a pending close and stops any running fade, so a popup that was fading comes
        /// back in full.
        /// </summary>
        private void ShowTempHistoryPopup()
        {
            if (_cmdCloseTempHistoryPopupTimer != null && _cmdCloseTempHistoryPopupTimer.IsEnabled)
            {
                _cmdCloseTempHistoryPopupTimer.Stop();
            }
            this.CMD_TempHistoryPopup.IsOpen = true;
            _cmdFadeStoryboard?.Stop(this);
        }

        /// <summary>
        /// Starts a countdown of CmdTempHistoryKeepSeconds. A running timer is not restarted, so
        /// repeated non-active calls do not extend it. If Start throws, the timer is dropped and
        /// the next call creates a new one.
        /// </summary>
        private void PendingCloseTempHistoryPopup()
        {
            if (_cmdCloseTempHistoryPopupTimer == null)
            {
                _cmdCloseTempHistoryPopupTimer = new DispatcherTimer
                {
                    Interval = TimeSpan.FromSeconds(CommandLineService.CmdTempHistoryKeepSeconds)
                };
                _cmdCloseTempHistoryPopupTimer.Tick += CloseHistoryPopupTimerTick;
            }

            try
            {
                if (!_cmdCloseTempHistoryPopupTimer.IsEnabled)
                {
                    _cmdCloseTempHistoryPopupTimer.Start();
                }
            }
            catch 
            {
                _cmdCloseTempHistoryPopupTimer = null;
            }

        }

        /// <summary>
        /// Stops the one-shot timer. It then begins the fade as controllable, so
        /// ShowTempHistoryPopup can stop it, or closes at once when there is no storyboard.
        /// </summary>
        private void CloseHistoryPopupTimerTick(object sender, EventArgs e)
        {
            if (_cmdCloseTempHistoryPopupTimer != null && _cmdCloseTempHistoryPopupTimer.IsEnabled)
            {
                _cmdCloseTempHistoryPopupTimer.Stop();
            }
            if (_cmdFadeStoryboard == null)
            {
                _cmdTempHistoryFadeStoryboard_Completed(null, null);
            }
            else
            {
                _cmdFadeStoryboard.Begin(this, true);
            }
        }

        /// <summary>
        /// Shows Copy only for a supported file drop, otherwise None. Marking the event handled
        /// keeps child elements such as the input box from choosing their own effect.
        /// </summary>
        private void CmdLineBar_OnPreviewDragEnter(object sender, DragEventArgs e)
        {
            if (_cmdLineData == null)
            {
                return;
            }

            DragDropEffects effect = DragDropEffects.None;

            if(IsSupportDrop(e.Data as DataObject))
            {
                effect = DragDropEffects.Copy;
            }

            e.Effects = effect;
            e.Handled = true;
        }

        /// <summary>
        /// Repeats the enter check on every move, so the effect stays right while the pointer is
        /// over the bar.
        /// </summary>
        private void CmdLineBar_OnPreviewDragOver(object sender, DragEventArgs e)
        {
            if (_cmdLineData == null)
            {
                return;
            }

            DragDropEffects effect = DragDropEffects.None;

            if (IsSupportDrop(e.Data as DataObject))
            {
                effect = DragDropEffects.Copy;
            }

            e.Effects = effect;
            e.Handled = true;
        }

        /// <summary>
        /// Opens the supported files, and always marks the drop handled, so dropped data never
        /// lands as text in the input box.
        /// </summary>
        private void CmdLineBar_OnPreviewDrop(object sender, DragEventArgs e)
        {
            if (_cmdLineData == null)
            {
                return;
            }

            if (IsSupportDrop(e.Data as DataObject))
            {
                ProcessDrop(e.Data as DataObject);

                if (PanelDockManager.GetDockState(this) != DockState.DockedInESW &&
                    this.Parent is FloatingPanel)
                {
                    // After a drop on a floating bar, the main window is brought to the
                    // foreground.
                    BaseNativeMethods.SetForegroundWindow(AcadApp.MainWindow.Handle);
                }
            }

            e.Handled = true;
        }

        private void InputAreaBorder_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CmdInputTextFocus();
        }

        /// <summary>
        /// Saves both opacities first. While the dialog is open, the bar previews the general
        /// opacity and shows rollover opacity between PreviewStart and PreviewEnd. Only a true
        /// result keeps the new values; otherwise the saved ones are written back.
        /// ChangeActiveState then reapplies opacity from the config.
        /// </summary>
        private void ContextMenu_OnSetTransparency(object sender, RoutedEventArgs e)
        {
            double generalOpacityTmp = CommandLineService.CmdLineConfigData.InactiveOpacity;
            double rolloverOpacityTmp = CommandLineService.CmdLineConfigData.RolloverOpacity;
            var dlg = new TransparencyDialog(CommandLineService.CmdLineConfigData.InactiveOpacity,
                CommandLineService.CmdLineConfigData.RolloverOpacity);
            dlg.GeneralOpacityChanged += (a, m) =>
            {
                this.Opacity = dlg.GeneralOpacity;
            };
            dlg.PreviewStart += (n, o) =>
            {
                this.Opacity = dlg.RolloverOpacity;
            };
            dlg.PreviewEnd += (p, s) =>
            {
                this.Opacity = dlg.GeneralOpacity;
            };
            bool? result = dlg.ShowDialog();
            if (result != null && result == true)
            {
                CommandLineService.CmdLineConfigData.InactiveOpacity = dlg.GeneralOpacity;
                CommandLineService.CmdLineConfigData.RolloverOpacity = dlg.RolloverOpacity;
            }
            else
            {
                CommandLineService.CmdLineConfigData.InactiveOpacity = generalOpacityTmp;
                CommandLineService.CmdLineConfigData.RolloverOpacity = rolloverOpacityTmp;
            }
            ChangeActiveState();
        }

        /// <summary>
        /// Same flow as WndProc_OnPosition, with two differences: the popup is skipped while
        /// _bMovingCmdBarByActiveDoc is set, and a left-button drag clears the temporary prompts
        /// without closing the popup here.
        /// </summary>
        public void OnPanelWindowPosChanged(object sender, PanelWindowPosChangedEventArgs e)
        {
            if (_cmdLineData == null || (!e.Moved && !e.Sized))
            {
                return;
            }
            try
            {
                if (CMD_TempHistoryPopup.IsOpen && IsVisible && !_bMovingCmdBarByActiveDoc)
                {
                    if (Mouse.LeftButton == MouseButtonState.Pressed)
                    {
                        _cmdLineData.ClearTempPrompt(string.IsNullOrEmpty(_cmdLineData.CurrentCommand));
                    }
                    else
                    {
                        CMD_TempHistoryPopup.UpdatePopupPosition();
                    }
                }
            }
            catch (Exception)
            {
            }

            _cmdLineData.HintViewerVisible = false;

            if (Parent is Window parentWin && parentWin.IsVisible)
            {
                CommandLineService.CmdLineConfigData.Location = new Point(parentWin.Left, parentWin.Top);
            }
        }

        /// <summary>
        /// Calls come in pairs. Begin closes an open, visible temporary history popup and remembers
        /// that; end reopens it only if begin closed it, then resets the flag.
        /// </summary>
        internal void ActiveDocTempHistoryPopupHandle(bool bBegin)
        {
            if (bBegin)
            {
                if (CMD_TempHistoryPopup.IsOpen && IsVisible)
                {
                    CMD_TempHistoryPopup.IsOpen = false;
                    _bMovingCmdBarByActiveDoc = true;
                }
            }
            else
            {
                if (_bMovingCmdBarByActiveDoc)
                {
                    CMD_TempHistoryPopup.IsOpen = true;
                    _bMovingCmdBarByActiveDoc = false;
                }
            }
        }
    }
}
