/*
 * Repositions the full-screen tip's anchor when the main window moves, but only while
 * PanelDockManager reports full screen. The instance is a lazily created singleton built on
 * AnchorControllerBase.
 */
namespace Solvania.Renvevel.Windows.Layout
{
    using System;
    using System.Windows;

    internal class FullScreenTipAnchorController : AnchorControllerBase
    {
        #region Constructors

        public FullScreenTipAnchorController() : base()
        {
            PanelDockManager.MainWindowMoveEvent += PanelDockManager_MainWindowMoveEvent;
        }

        private void PanelDockManager_MainWindowMoveEvent(object sender, EventArgs e)
        {
            if (PanelDockManager.IsFullScreen)
                this.UpdateAnchorWndPos();
        }

        #endregion Constructors

        #region Instance

        private static FullScreenTipAnchorController _instance;

        public static FullScreenTipAnchorController Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new FullScreenTipAnchorController();
                return _instance;
            }
        }

        #endregion Instance
    }
}
