/*
 * Static entry points the host calls on window events: switching print preview, and moving,
 * docking, floating or destroying the main and floating windows. EnablePrintPreview first raises
 * EnablePrintPreviewEvent with only the enable flag, then passes all four flags to
 * PrintPreviewService. Every other method forwards to one PanelDockManager handler and keeps no
 * state of its own.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Forms;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Windows;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Ribbon;
using ObjectId = Solvania.Renvevel.DatabaseServices.ObjectId;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.ViewModel.PrintPreview;
using Solvania.Renvevel.Windows.Layout;
using Solvania.Renvevel.Windows.Data;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal
{
    internal static class GcWindowsService
    {
        /// <summary>
        /// 打印预览位置变化使用
        /// </summary>
        /// <param name="enable"></param>
        public delegate void PrintPreviewEvent(bool enable);
        /// <summary>
        /// Static event, so subscribers stay attached for the life of the process unless they
        /// unsubscribe.
        /// </summary>
        public static event PrintPreviewEvent EnablePrintPreviewEvent;
        static GcWindowsService()
        {
            
        }

        /// <summary>
        /// Subscribers hear of the change before PrintPreviewService switches, and they receive
        /// only the enable flag. The plot and sheet flags go only to the service.
        /// </summary>
        public static void EnablePrintPreview(bool enable, bool showPlot, bool showPreviousSheet, bool showNextSheet)
        {
            if (EnablePrintPreviewEvent != null)
            {
                EnablePrintPreviewEvent(enable);
            }
            // This runs whether or not anyone subscribed to the event.
            PrintPreviewService.EnablePrintPreview(enable, showPlot, showPreviousSheet, showNextSheet);
        }

        /// <summary>
        /// 当主框架(Ribbon上的面板)重新布局时(如显示隐藏面板指定位置等)
        /// 触发此方法(激活层叠窗口触发)
        /// </summary>
        public static void MainFrameWindowDockLayoutChange()
        {
            PanelDockManager.OnMainWindoDockLayoutChange();
        }

        /// <summary>
        /// 当浮动窗口移动时触发此方法
        /// </summary>
        public static void FloatingWindowMove()
        {
            PanelDockManager.OnFloatingWindowMove();
        }

        /// <summary>
        /// Called when the main window moves. Floating-window moves go through FloatingWindowMove
        /// instead.
        /// </summary>
        public static void MainFrmWindowMove()
        {
            PanelDockManager.OnMainWindowMove();
        }

        public static void FloatingWindowDocked()
        {
            PanelDockManager.OnFloatingWindowDocked();
        }

        public static void MainWindowToFloat()
        {
            PanelDockManager.OnMainWindowToFloat();
        }

        public static void FloatingWindowDestroy()
        {
            PanelDockManager.OnFloatingWindowDestroy();
        }
    }
}
