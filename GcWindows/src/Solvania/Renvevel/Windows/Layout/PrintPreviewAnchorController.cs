/*
 * Anchors the print preview panel over the preview view: it is an AnchorControllerBase singleton
 * whose anchor area is the preview view rectangle, or the base rectangle when that is empty. While
 * print preview is on and the document window is not floating, a main window move repositions the
 * anchored window. A print preview drag that ends without docking deletes the stored anchor
 * context.
 */
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows;
using System;
using System.Windows;

namespace Solvania.Renvevel.Windows.Layout
{
    internal class PrintPreviewAnchorController : AnchorControllerBase
    {
        private static PrintPreviewAnchorController _instance = null;

        /// <summary>
        /// singleton implementation
        /// </summary>
        public static PrintPreviewAnchorController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PrintPreviewAnchorController();
                }

                return _instance;
            }
        }
        public PrintPreviewAnchorController()
        {
            // The subscriptions live as long as the static events keep this instance referenced;
            // they are never removed.
            PanelDockManager.CommitMoveEvent += PanelDockManager_CommitMoveEvent;
            PanelDockManager.MainWindowMoveEvent += PanelDockManager_MainWindowMoveEvent;
        }

        private void PanelDockManager_MainWindowMoveEvent(object? sender, EventArgs e)
        {
            // Main window moves matter only in print preview with a docked document window; the
            // MTop controller covers the floating case.
            if (PanelDockManager.IsPrintPreview && (InternalUtils.IsCurDocWindowFloating() == false))
            {
                UpdateAnchorWndPos();
            }
        }

        private void PanelDockManager_CommitMoveEvent(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (PanelDockManager.IsPrintPreview == false)
                return;

            // CommitMoveEvent's sender is the dragged element, so only print preview drags clear
            // the context.
            if (PanelDockManager.GetPanelType(sender) == PanelDockManager.PanelType.PrintPreview)
            {
                DeleteContextInfo();
            }
        }


        #region override methods

        protected override Rect GetAnchorRect()
        {
            Rect rect = Solvania.Renvevel.Util.GetPreviewViewRect();
            // An empty preview rectangle falls back to the base class anchor area.
            if (rect.IsEmpty == true)
                rect = base.GetAnchorRect();

            return rect;
        }

        #endregion

    }
}
