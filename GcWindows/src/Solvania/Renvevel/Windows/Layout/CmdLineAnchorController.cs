/*
 * Handles the command-line bar's anchoring to the main window as a lazily created singleton. Main
 * window moves call UpdateAnchorWndPos only while the current document window is docked, and a
 * committed move of a command-line panel calls DeleteContextInfo. ConstructAnchor marks every
 * anchor it builds with IsWidthScale.
 */
namespace Solvania.Renvevel.Windows.Layout
{
    using System;
    using System.Windows;

    internal class CmdLineAnchorController : AnchorControllerBase
    {
        #region Constructors

        public CmdLineAnchorController() : base()
        {
            PanelDockManager.CommitMoveEvent += PanelDockManager_CommitMoveEvent;
            PanelDockManager.MainWindowMoveEvent += PanelDockManager_MainWindowMoveEvent;
        }

        private void PanelDockManager_MainWindowMoveEvent(object sender, EventArgs e)
        {
            if (!Solvania.Renvevel.Internal.InternalUtils.IsCurDocWindowFloating())
                this.UpdateAnchorWndPos();
        }

        #endregion Constructors

        protected override AnchorContext ConstructAnchor(Point point, OrientationEnum dir, double hPos, double vPos, double wRatio, double hRatio)
        {
            return new AnchorContext(point, dir, hPos, vPos, wRatio, hRatio) { IsWidthScale = true };
        }

        /// <summary>
        /// Moves of other panel types leave the stored context alone, and a null sender is ignored.
        /// </summary>
        private void PanelDockManager_CommitMoveEvent(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            if (PanelDockManager.GetPanelType(sender) == PanelDockManager.PanelType.CommandLine)
                this.DeleteContextInfo();
        }

        #region Instance

        private static CmdLineAnchorController _instance;

        public static CmdLineAnchorController Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new CmdLineAnchorController();
                return _instance;
            }
        }

        #endregion Instance
    }
}
