/*
 * Owns the single print-preview toolbar and shows or hides it. EnablePrintPreview(true) creates
 * the control on first use, sets which buttons are visible, wraps the control in a new container
 * panel and shows that panel as a modeless document window. It then docks the panel at the top,
 * picking the anchor controller by whether the current document window floats.
 * EnablePrintPreview(false) closes the panel and drops the control, so the next enable builds a
 * fresh control and view model.
 */
using System.Windows;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Windows.Layout;

namespace Solvania.Renvevel.ViewModel.PrintPreview
{
    internal static class PrintPreviewService
    {
        #region private_data

        private static PrintPreviewControl _printPreviewControl;

        #endregion

        private static PrintPreviewControl PrintPreviewControl
        {
            get
            {
                // The control is created on first access and stays until EnablePrintPreview(false)
                // clears the field.
                if (_printPreviewControl == null)
                {
                    CreatePrintPreviewControl();
                }
                return _printPreviewControl;
            }
        }

        private static void CreatePrintPreviewControl()
        {
            _printPreviewControl = new PrintPreviewControl();
        }

        private static void InitPanelLocation(FloatingPanel panel)
        {
            if (InternalUtils.IsCurDocWindowFloating())
            {
                // 悬浮
                PrintPreviewAnchorMTopController.Instance.DockPanel(panel, OrientationEnum.EnTop);
            }
            else
            {
                PrintPreviewAnchorController.Instance.DockPanel(panel, OrientationEnum.EnTop);
            }
        }

        public static void EnablePrintPreview(bool enable, bool showPlot, bool showPreviousSheet, bool showNextSheet)
        {
            if (enable)
            {
                if (PrintPreviewControl == null)
                {
                    return;
                }
                _printPreviewControl.UpdateBtnVisible(showPlot, showPreviousSheet, showNextSheet);
                var panel = PanelDockManager.CreateContainerPanel();
                panel.Content = _printPreviewControl;
                ThisExpand.ShowModelessWindowDocWnd(panel);
                InitPanelLocation(panel);
            }
            else
            {
                if (_printPreviewControl != null)
                {
                    PanelDockManager.ClosePanel(_printPreviewControl);
                    _printPreviewControl = null;
                }
            }
        }
    }
}
