/*
 * Hosts a WPF toolbar inside a native parent window and connects it to the toolbar logic, a
 * Windows Forms panel and a native search box. CreateHwndSource must be called first: it builds
 * the child HwndSource, makes this control its root visual and hooks the LayoutUpdated and
 * Disposed handlers. The first completed layout pass does the one-time setup. It positions and
 * shows the panel, hands the search box input handle to the control host and loads the toolbar
 * data, then unhooks itself. After that, callers keep the toolbar current through Refresh and
 * Moved, and clicks reach clients through the events raised by the On… methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Solvania.Private.Windows.ToolBars;
using Solvania.Windows;
using Grid = System.Windows.Controls.Grid;

namespace Solvania.Internal.InfoCenter
{
    /// <summary>
    /// Interaction logic for InfoToolbar.xaml.
    /// </summary>
    [System.ComponentModel.DesignerCategory( "code" )]
    [InternalUseOnly] public partial class InfoToolbar : ToolBarControl, ICommand {
        /// <summary>
        /// Internal, so only code in the same assembly can create the toolbar; InitializeComponent
        /// builds the XAML-defined children that the rest of the class uses.
        /// </summary>
        internal InfoToolbar( ) {
            InitializeComponent( );
        }

        #region " Public Implementations "

        /// <summary> This method is invoked whenever this control needs to refreshed.
        /// </summary>
        [InternalUseOnly] public void Refresh( ) {
            // The logic refreshes first, then the panel is invalidated so it repaints with the new
            // state.
            _toolbarLogic.Refresh( );
            m_ribbonPanelContainer.InvalidateVisual( );
            // A minimized ribbon tab does not learn of this change by itself, so the parent tab is
            // told only when it is a RibbonTabItem; any other parent, or none, gets no notice.
            var tabItem = Parent as RibbonTabItem;
            if( tabItem != null ) {
                // Have to manually notify the parent to update
                tabItem.NotifyMinimizedContentChanged( this );
            }
        }

        /// <summary>
        /// This method is invoked when the infotool bar has moved within the host window.
        /// </summary>
        [InternalUseOnly] public void Moved( ) {
            // Only forwards to the toolbar logic; this control keeps no position state of its own.
            _toolbarLogic.Moved( );
        }

        /// <summary>
        /// This method is invoked by the WPF framework when the underlying Win32 Window is being created.
        /// </summary>
        private void m_hwndSource_LayoutUpdated( object sender, EventArgs e ) {
            // Runs on every layout pass until the unsubscribe at the end succeeds, which makes the
            // setup one-shot; if any step before that throws, the handler stays attached and the
            // whole setup is tried again on the next pass.
            if( m_hwndSource != null && m_hwndSource.ContentHwnd == IntPtr.Zero ) {
                IntPtr hwnd = m_ribbonPanelContainer.Handle;

                // All four stored bounds being zero means no size was given, and the window is
                // then left where it was created; any single non-zero value applies all four.
                if( m_windowLeft != 0 || m_windowTop != 0 || m_windowWidth != 0 || m_windowHeight != 0 ) {
                    hwnd = m_hwndSource.Handle;
                    // The doubles are truncated, not rounded, so a left of 12.9 moves the window
                    // to x = 12; the move passes false for repaint, and the Show call below brings
                    // up the panel.
                    MoveWindow( hwnd, ( int )m_windowLeft, ( int )m_windowTop, ( int )m_windowWidth, ( int )m_windowHeight, false );
                    m_ribbonPanelContainer.Width = m_windowWidth;
                    m_ribbonPanelContainer.Height = m_windowHeight;
                    m_ribbonPanelContainer.Show( );
                }

                // The native search box is adopted by the control host, and its height is 8 pixels
                // less than the WPF text box, so a height of 30 gives a native control 22 pixels
                // high.
                m_textBoxCtrlHost.Win32Control = m_searchTextBox.InputHandle;
                m_textBoxCtrlHost.SetWin32ControlSize( ( int )m_searchTextBox.ActualWidth, ( int )m_searchTextBox.Height - 8 );
                // Subscribing here is safe from duplicates only because the handler is removed
                // below and never reattached.
                m_textBoxCtrlHost.EventPost += m_pHelper_TextBoxEventPost;
                // The width of the toolbar not taken by the panel, such as an ActualWidth of 400
                // with a panel width of 250 giving 150.
                m_relativeTotalWidth = ActualWidth - m_windowWidth;
                // The template must contain a RibbonTabItem named m_DummyRibbonTab; if it does
                // not, the as-cast yields null and the next line throws.
                var miniControlRibbonTab = m_userControl.Template.FindName( "m_DummyRibbonTab", m_userControl ) as RibbonTabItem;
                // Label and group are given to the logic before LoadData, so loading already sees
                // them.
                _toolbarLogic.LeftRibbonTabLabel = miniControlRibbonTab.Header as string;
                _toolbarLogic.LeftRibbonTabGroup = miniControlRibbonTab.Name;
                _toolbarLogic.LoadData( );
                // Detaching here ends the one-time setup, so later layout passes leave the handle,
                // size and data alone.
                m_hwndSource.LayoutUpdated -= m_hwndSource_LayoutUpdated;
            }
        }

        /// <summary>
        /// This method is invoked by the WPF framework when the underlying Win32 window is being disposed
        /// </summary>
        private void m_hwndSource_Disposed( object sender, EventArgs e ) {
            // Raises the help notification with the application help file and a null topic, and
            // only when the palette exists and reports itself initialized.
            if( __palette != null && __palette.Initialized ) {
                PaletteMgr.OnHelpClicked( new HelpEventArgs( apphelp.ChmFile, null ) );
            }
        }

        /// <summary>
        /// This method is invokes to create the host window and to attach the handler to WM_PAINT message
        /// </summary>
        /// <param name="parentHwnd">The Win32 handle of the parent </param>
        /// <returns>The hwnd source object</returns>
        [PrivateUseOnly] public HwndSource CreateHwndSource( IntPtr parentHwnd ) {
            // A visible child of parentHwnd at the parent's origin; CS_DBLCLKS lets the window
            // receive double-click messages, and the clip styles keep it from painting over its
            // siblings and children.
            m_hwndSource = new HwndSource( new HwndSourceParameters( ) {
                WindowClassStyle = ( int )NativeWin32.CS_DBLCLKS,
                WindowStyle = ( int )NativeWin32.WS_CHILD | ( int )NativeWin32.WS_VISIBLE | ( int )NativeWin32.WS_CLIPSIBLINGS | ( int )NativeWin32.WS_CLIPCHILDREN,
                ExtendedWindowStyle = ( int )NativeWin32.WS_EX_LEFT | ( int )NativeWin32.WS_EX_LTRREADING,
                PositionX = 0,
                PositionY = 0,
                ParentWindow = parentHwnd,
                UsesPerPixelOpacity = true
            } );
            m_hwndSource.RootVisual = this;
            // These handlers are what later do the layout setup and the disposal notice, so the
            // returned source must be kept alive by the caller for them to run.
            m_hwndSource.LayoutUpdated += m_hwndSource_LayoutUpdated;
            m_hwndSource.Disposed += m_hwndSource_Disposed;

            return m_hwndSource;
        }

        #endregion

        #region " Framework Overrides "

        /// <summary>
        /// This method is invoked by the WPF framework to notify us that the location of
        /// ourselves within the host window has changed.
        /// </summary>
        /// <param name="e">the event arguments, not used by this method</param>
        protected void OnLocationChanged( EventArgs e ) {
            // Left and Top are truncated to whole pixels for the Windows Forms panel, so a Left of
            // 10.7 places the panel at x = 10.
            m_ribbonPanelContainer.Location = new System.Drawing.Point( ( int )( Left ), ( int )Top );
        }
        #endregion

        #region " InfoToolbar Events "

        /// <summary>
        /// This event is raised when the toolbar losses or gains focus
        /// </summary>
        [InternalUseOnly] public event EventHandler<EventArgs> ToolbarFocusChanged;

        /// <summary>
        /// This event is used to send notifications from the toolbar to its clients
        /// when a button on the toolbar has been selected 
        /// </summary>
        [InternalUseOnly] public event EventHandler<InfoToolbarItemClickedEventArgs> InfoToolbarButtonClicked;


        /// <summary>
        /// This event is used to send notifications from the toolbar to its clients
        /// when a control (including buttons) on the toolbar has been selected 
        /// </summary>
        [InternalUseOnly] public event EventHandler<InfoToolbarItemEventArgs> InfoToolbarControlClicked;

        /// <summary>
        /// This event is raised when one of the web services login button menu item is clicked
        /// </summary>
        [InternalUseOnly] public event EventHandler<EventArgs> WebServicesLoginButtonMenuItemClicked;

        /// <summary>
        /// This event is raised when exchange label button link update is requested
        /// </summary>
        [InternalUseOnly] public event EventHandler<RequestExchangeButtonUrlEventArgs> RequestExchangeUrl;

        /// <summary>
        /// This method is invoked by this control to raise the InfoToolbarButtonClicked event. We simply
        /// redirect the event notification to our own event handler.
        /// </summary>
        /// <param name="e">the event arguments containing info about the selection</param>
        [InternalUseOnly] public void OnInfoToolbarButtonClicked( InfoToolbarItemClickedEventArgs e ) {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot cause a NullReferenceException.
            EventHandler<InfoToolbarItemClickedEventArgs> handler = InfoToolbarButtonClicked;

            if( handler != null ) {
                handler( this, e );
            }
        }

        /// <summary>
        /// This method is invoked by this control to raise the InfoToolbarControlClicked event. We simply
        /// redirect the event notification to our own event handler.
        /// </summary>
        /// <param name="e">the event arguments containing info about the selection</param>
        private void OnInfoToolbarControlClicked( InfoToolbarItemEventArgs e ) {
            // Same copy-then-invoke pattern as the public raiser, but private, so only this
            // control raises the control-clicked event.
            EventHandler<InfoToolbarItemEventArgs> handler = InfoToolbarControlClicked;

            if( handler != null ) {
                handler( this, e );
            }
        }

        #endregion

        #region " Private Table "
        /// <summary>
        /// Static, so a single table is shared by every toolbar instance.
        /// </summary>
        private static Dictionary<Type, int> s_topItemReducedRank;
        #endregion

        #region " Internal Properties/Atributes "

        /// <summary>
        /// This property returns true if the toolbar should not lose focus
        /// </summary>
        [InternalUseOnly] public bool KeepFocus => m_searchTextBox.IsFocused || _sicon_dropdownMenu.IsOpen || m_allSearchDefaultMenu.IsOpen || _userMenu.IsOpen || m_commandMenu.IsOpen || _toolbarLogic.KeepFocus || IsLiveUpdateVisibleOnStayConnectedButton;

        /// <summary>
        /// This property returns true if the compnanion window should only has help tab
        /// </summary>
        [PrivateUseOnly] public bool HelpOnly => m_copilotMode == CopilotMode.HelpOnly;

        /// <summary>
        /// This property is used to determine whether the tooltip should use the component manager theme
        /// </summary>
        [PrivateUseOnly] override public bool UseComponentManagerTheme => m_useComponentManagerTheme;

        /// <summary>
        /// This property returns the web services login button
        /// </summary>
        [PrivateUseOnly] public WebServicesLoginButton WebServicesLoginButton => m_btnWebServicesDropdown;

        /// <summary>
        /// Acessor to the <c>StayConnectedButton.AdditionalItems</c>.
        /// </summary>
        [InternalUseOnly] public RibbonItemCollection StayConnectedButtonItems => m_stayConnectedButton.AdditionalItems;

        /// <summary>
        /// Get/Set whether the StayConnectedButton has a LiveUpdate item.
        /// </summary>
        [InternalUseOnly] public bool IsLiveUpdateVisibleOnStayConnectedButton {
            get { return m_isLiveUpdateVisibleOnStayConnectedButton; }
            // The field and the button are set together, so KeepFocus, which reads this property,
            // always matches what the button shows.
            set {
                m_isLiveUpdateVisibleOnStayConnectedButton = value;
                m_stayConnectedButton.IsLiveUpdateItemVisible = value;
            }
        }

        /// <summary>
        /// Gets/Sets the exchange button tooltip.
        /// </summary>
        [InternalUseOnly] public object ExchangeButtonTooltip {
            get { return m_exchangeButton.ToolTip; }
            // A null tooltip also clears the automation ID; any other value uses its ToString text
            // as the ID.
            set {
                m_exchangeButton.ToolTip = value;
                m_exchangeButton.AutomationID = value?.ToString( );
                var balloon = m_exchangeButton.ToolTip as SlidingBalloon;
                if( balloon != null ) {
                    // Removing before adding means setting the same balloon twice still leaves
                    // each handler attached once.
                    balloon.Clicked -= ExchangeBalloon_Clicked;
                    balloon.Clicked += ExchangeBalloon_Clicked;
                    balloon.RawHyperLinkClicked -= ExchangeBalloon_RawHyperLinkClicked;
                    balloon.RawHyperLinkClicked += ExchangeBalloon_RawHyperLinkClicked;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the support assistant button tooltip.
        /// </summary>
        [InternalUseOnly] public object SupportAssistantButtonTooltip {
            get { return _supportAssistantControl.ToolTip; }
            // Same rule as the exchange tooltip: the automation ID follows the ToString text, or
            // null.
            set {
                _supportAssistantControl.ToolTip = value;
                _supportAssistantControl.AutomationID = value?.ToString( );
            }
        }

        /// <summary>
        /// Gets/Sets the exchange button visible.
        /// </summary>
        [InternalUseOnly] public bool IsExchangeButtonVisible {
            // Only Visible counts as true; Hidden and Collapsed both read as false.
            get { return m_exchangeButton.Visibility == Visibility.Visible; }
            // False collapses the button, so it takes no layout space, rather than hiding it in
            // place.
            set { m_exchangeButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        [PrivateUseOnly] public StayConnectedButton StayConnectedButton => m_stayConnectedButton;

        #endregion

        #region " ICommand "

        /// <summary>
        /// This function is invoked to determine if this command is enabled.
        /// </summary>
        [PrivateUseOnly] public bool CanExecute( object parameter ) {
            // Only an OpenInfoCenterParam enables the command; null or any other parameter gives
            // false.
            if( parameter is HelpCommand.OpenInfoCenterParam ) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This method is invoked by the WPF framework to determine 
        /// if it should re-query CanExecute.
        /// </summary>
        [PrivateUseOnly] public event EventHandler CanExecuteChanged;

        /// <summary>
        /// This function is invoked to execute this command.
        /// </summary>
        [PrivateUseOnly] public void Execute( object parameter ) {
            // Parameters that CanExecute rejects are ignored here instead of throwing.
            if( parameter is HelpCommand.OpenInfoCenterParam ) {
                RaiseCoPilotLaunchWithCommandParam( parameter as HelpCommand.OpenInfoCenterParam );
            }
        }

        #endregion
    }

    /// <summary>
    /// Event arguments for InfoToolbarButtonClicked event
    /// </summary>
    [InternalUseOnly] public class InfoToolbarItemClickedEventArgs : EventArgs {
        /// <summary>
        /// Constructor for class InfoToolbarButtonClickedEventArgs
        /// </summary>
        /// <param name="queryText"> The query text</param>
        /// <param name="showsubmenu">bool value indicating if the palette needs to be opened</param>
        [InternalUseOnly] public InfoToolbarItemClickedEventArgs( string queryText, bool showsubmenu ) {
            // PaletteIndex, DidYouMean and TemporaryRollout keep their defaults (0, false, false)
            // unless set later or by the three-argument constructor.
            QueryText = queryText;
        }

        /// <summary>
        /// Constructor for class InfoToolbarButtonClickedEventArgs
        /// </summary>
        /// <param name="queryText"> The query text</param>
        /// <param name="showsubmenu">bool value indicating if the palette needs to be opened</param>
        /// <param name="temporaryRollout">flag indicating if an TemporaryRollout has occured</param>
        [InternalUseOnly] public InfoToolbarItemClickedEventArgs( string queryText, bool showsubmenu,
            bool temporaryRollout )
            : this(queryText, showsubmenu) { TemporaryRollout = temporaryRollout; }

        /// <summary>
        /// Gets/Sets the query text 
        /// </summary>
        [InternalUseOnly] public string QueryText { get; set; }

        /// <summary>
        /// Gets/Sets the palette index to which this buttomn corresponds
        /// </summary>
        [InternalUseOnly] public int PaletteIndex { get; set; }

        /// <summary>
        /// Gets/Sets the DidYouMean state
        /// </summary>
        [InternalUseOnly] public bool DidYouMean { get; set; }

        /// <summary>
        /// Gets/Sets the TemporaryRollout state
        /// </summary>
        [InternalUseOnly] public bool TemporaryRollout { get; set; }
    }

    /// <summary>
    /// Event arguments for InfoToolbarControlClicked event
    /// </summary>
    [InternalUseOnly] public class InfoToolbarItemEventArgs : EventArgs {
        /// <summary>
        /// Constructor for class InfoToolbarItemEventArgs
        /// </summary>
        /// <param name="item">The InfoToolbar Item that has been clicked</param>
        [InternalUseOnly] public InfoToolbarItemEventArgs( InfoToolbarControls item ) {
            // Built from an item alone, so QueryText stays null and ShowSubMenu is false.
            ToolbarItem = item;
        }

        /// <summary>
        /// Constructor for class InfoToolbarItemEventArgs
        /// </summary>
        /// <param name="queryText"> The query text</param>
        /// <param name="showsubmenu">bool value indicating if the palette needs to be opened</param>
        [InternalUseOnly] public InfoToolbarItemEventArgs( string queryText, bool showsubmenu ) {
            // Built from text alone, so ToolbarItem keeps the default value of its enum.
            QueryText = queryText;
            ShowSubMenu = showsubmenu;
        }

        /// <summary>
        /// Constructor for class InfoToolbarItemEventArgs
        /// </summary>
        /// <param name="queryText"> The query text</param>
        /// <param name="showsubmenu">bool value indicating if the palette needs to be opened</param>
        /// <param name="temporaryRollout">flag indicating if an TemporaryRollout has occured</param>
        [InternalUseOnly] public InfoToolbarItemEventArgs( string queryText, bool showsubmenu,
            bool temporaryRollout )
            : this(queryText, showsubmenu) { TemporaryRollout = temporaryRollout; }

        /// <summary>
        /// Gets/Sets the query text 
        /// </summary>
        [InternalUseOnly] public string QueryText { get; set; }

        /// <summary>
        /// Gets/Sets The InfoToolbar Item that has been clicked
        /// </summary>
        [InternalUseOnly] public InfoToolbarControls ToolbarItem { get; set; }

        /// <summary>
        /// Gets/Sets the DidYouMean state
        /// </summary>
        [InternalUseOnly] public bool DidYouMean { get; set; }

        /// <summary>
        /// Gets/Sets whether an information palette should be shown as a result of this click
        /// </summary>
        internal bool ShowSubMenu { get; set; }

        /// <summary>
        /// Gets/Sets the TemporaryRollout state
        /// </summary>
        [InternalUseOnly] public bool TemporaryRollout { get; set; }


    }
}
