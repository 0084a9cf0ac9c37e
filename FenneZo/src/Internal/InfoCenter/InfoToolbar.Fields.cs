/*
 * The other half of InfoToolbar: the state its setup and events work with (the native host
 * window, the window beside the toolbar, the control host of the search box's input
 * window, the toolbar logic and the palette), the Win32 call that places the host window, and the
 * handlers of the search box, the exchange balloon and the command that opens the info center.
 * Its elements (search box, buttons, menus) come from InfoToolbar.xaml.
 */
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace Solvania.Internal.InfoCenter
{
    public partial class InfoToolbar
    {
        private InfoToolbarHwndSource m_hwndSource;
        private readonly InfoToolbarLogic _toolbarLogic = new InfoToolbarLogic();
        private readonly RibbonPanelContainer m_ribbonPanelContainer = new RibbonPanelContainer();
        private readonly ControlHost m_textBoxCtrlHost = new ControlHost(22, 160);
        private PaletteMgr __palette;

        /// <summary>Where the host window is placed in its parent; all zero leaves it where it is.</summary>
        private double m_windowLeft;
        private double m_windowTop;
        private double m_windowWidth;
        private double m_windowHeight;

        /// <summary>The width of the toolbar beside the panel.</summary>
        private double m_relativeTotalWidth;

        private CopilotMode m_copilotMode = CopilotMode.Full;
        private bool m_useComponentManagerTheme = true;
        private bool m_isLiveUpdateVisibleOnStayConnectedButton;

        /// <summary>The toolbar's position in its host window.</summary>
        public double Left { get; set; }

        public double Top { get; set; }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

        /// <summary>Input of the search box's native window: the search text is queried.</summary>
        private void m_pHelper_TextBoxEventPost(object sender, EventArgs e)
        {
            OnInfoToolbarControlClicked(new InfoToolbarItemEventArgs(m_searchTextBox.Text, false));
        }

        private void ExchangeBalloon_Clicked(object sender, EventArgs e)
        {
            OnInfoToolbarControlClicked(new InfoToolbarItemEventArgs(InfoToolbarControls.ExchangeButton));
        }

        /// <summary>A link in the exchange balloon asks the host for the address to open.</summary>
        private void ExchangeBalloon_RawHyperLinkClicked(object sender, EventArgs e)
        {
            RequestExchangeUrl?.Invoke(this, new RequestExchangeButtonUrlEventArgs());
        }

        /// <summary>Opens the info center with the parameter's query, as a click on the search button does.</summary>
        private void RaiseCoPilotLaunchWithCommandParam(HelpCommand.OpenInfoCenterParam param)
        {
            OnInfoToolbarButtonClicked(new InfoToolbarItemClickedEventArgs(param.QueryText, true));
        }
    }
}
