/*
 * Anchors the print preview panel when the document window floats: the anchor area is the preview
 * view rectangle, or the MTop window rectangle when that is empty. Floating window moves
 * reposition the anchored window, but only while the document window floats and print preview is
 * on.
 */
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Windows;
using System;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Solvania.Renvevel.Windows.Layout
{
    /// <summary>
    /// 交互视图锚点控制器
    /// </summary>
    internal class PrintPreviewAnchorMTopController : AnchorControllerBase
    {
        #region variables and properties

        private static PrintPreviewAnchorMTopController _instance = null;

        /// <summary>
        /// singleton implementation
        /// </summary>
        public static PrintPreviewAnchorMTopController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PrintPreviewAnchorMTopController();
                }

                return _instance;
            }
        }

        #endregion

        #region constructors

        private PrintPreviewAnchorMTopController()
        {
            // Subscribed once, when the singleton is first created.
            PanelDockManager.FloatingWindowMoveEvent += PanelDockManager_FloatingWindowMoveEvent;
        }

        private void PanelDockManager_FloatingWindowMoveEvent(object? sender, EventArgs e)
        {
            // CheckValid limits this controller to a floating document window.
            if (CheckValid())
            {
                OnFloatingWindowMove();
            }
        }

        #endregion

        #region override methods

        protected override bool CheckValid()
        {
            return InternalUtils.IsCurDocWindowFloating();
        }

        protected override Rect GetAnchorRect()
        {
            Rect rect = Solvania.Renvevel.Util.GetPreviewViewRect();
            // With no preview view rectangle, the MTop window bounds are used.
            if (rect.IsEmpty == true)
                rect = Solvania.Renvevel.Util.GetMTopWindowRect();

            return rect;
        }

        #endregion

        #region private methods

        private void OnFloatingWindowMove()
        {
            // Repositions only while print preview is active.
            if (PanelDockManager.IsPrintPreview)
            {
                UpdateAnchorWndPos();
            }
        }


        #endregion
    }
}
