/*
 * Base control for ribbon items that takes a RibbonItem from its DataContext, builds a default
 * tooltip for it and controls when and where that tooltip appears. OnInitialized calls Initialize
 * on the item, sets a fallback tooltip and attaches the mouse-leave and tooltip-opening handlers.
 * Each time a tooltip opens, the handler places it at the cursor using a rectangle scaled by the
 * display DPI. It then wraps the item's tooltip content in a styled UserSetStyleToolTip, or
 * cancels the opening. The DPI is read from the display once and cached in the static _dpix, which
 * all instances share.
 */
using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Solvania.Private.Windows;

namespace Solvania.Windows
{
    /// <summary>
    /// 工具条用户控件基类
    /// </summary>
    [PublicApi]
    public class RibbonItemControlBase : ContentControl
    {
        /// <summary>
        /// <seealso cref="Solvania.Internal.Windows.NativeMethods.GetDeviceCaps"/> LOGPIXELSX.
        /// </summary>
        private const int LOGPIXELSX = 88;

        /// <summary>
        /// 当前DPI（一定正确，>0）.
        /// </summary>
        internal static int DPI
        {
            // The value is computed on first use only. _dpix holds -1 until then, and afterwards
            // the cached number is returned, so a DPI change made while the process runs is not
            // picked up.
            get
            {
                if (_dpix != -1)
                {
                    return _dpix;
                }

                // The fallback is stored before the native call, so if CreateDC returns a null
                // handle the property still yields 96 and stays above zero.
                _dpix = 96;
                var hdc = Solvania.Internal.Windows.NativeMethods.CreateDC("DISPLAY", null, null, IntPtr.Zero);
                if (hdc != IntPtr.Zero)
                {
                    _dpix = Solvania.Internal.Windows.NativeMethods.GetDeviceCaps(hdc, LOGPIXELSX);

                    // A zero result would make the cursor-sized placement rectangle zero wide and
                    // high, so it is replaced with the 96 baseline.
                    if (_dpix == 0)
                    {
                        _dpix = 96;
                    }

                    // The display DC is released only after GetDeviceCaps has read from it; the
                    // value it returned is kept.
                    Solvania.Internal.Windows.NativeMethods.DeleteDC(hdc);
                }

                return _dpix;
            }
        }

        /// <summary>
        /// 对控件进行初始化处理。
        /// </summary>
        /// <param name="e">显示数据。</param>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // A control without a RibbonItem DataContext gets no default tooltip and none of the
            // handlers below.
            var item = DataContext as RibbonItem;
            if (item == null)
            {
                return;
            }

            item.Initialize();
            // The item's own tooltip object takes priority. Otherwise a RibbonToolTip is built
            // from the item's fields, using the small image and falling back to the large one.
            var toolTip = ToolTip = item.ToolTip == null ? new RibbonToolTip
            {
                Image = item.Image ?? item.LargeImage,
                HelpTopic = item.HelpTopic,
                Title = item.Text,
            } : item.ToolTip;

            Unloaded += RibbonItemControlBase_Unloaded;
            ToolTipOpening += RibbonItemControlBase_ToolTipOpening;
            MouseLeave += RibbonItemControlBase_MouseLeave;
        }

        /// <summary>
        /// 鼠标离开时工具提示关闭
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">鼠标事件数据。</param>
        private void RibbonItemControlBase_MouseLeave(object sender, MouseEventArgs e)
        {
            // The tooltip is closed only when the opening handler has already replaced ToolTip
            // with a UserSetStyleToolTip and that tooltip is showing.
            if (e.OriginalSource is RibbonItemControlBase item && item.ToolTip is UserSetStyleToolTip toolTip && toolTip.IsOpen)
            {
                toolTip.IsOpen = false;
            }
        }

        private bool IsMouseWithin(UIElement element)
        {
            // The position is relative to the element, so the edges count as inside. Example: for
            // an 80×30 element, (80, 30) returns true and (85, 10) returns false.
            Point mouse = Mouse.GetPosition(element);

            if (mouse.X < 0 || mouse.Y < 0)
            {
                return false;
            }

            if (mouse.X > element.RenderSize.Width || mouse.Y > element.RenderSize.Height)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 相应工具提示打开事件：设置工具提示显示位置为鼠标位置,不显示RibbonMenuButton。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">工具提示事件数据。</param>
        private void RibbonItemControlBase_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            // The placement rectangle sits at the cursor and is sized like the cursor, scaled from
            // 96 DPI. Example: a cursor width of 32 at 144 DPI gives (int)(32 × 144 / 96) = 48.
            var point = RibbonUtil.GetCursorPosition();

            // DPI变化时调整工具提示的大小
            ToolTipService.SetPlacementRectangle(
                this,
                new Rect(
                    point.X,
                    point.Y,
                    (int)(SystemParameters.CursorWidth * DPI / 96d),
                    (int)(SystemParameters.CursorHeight * DPI / 96d)));
            ToolTipService.SetPlacement(this, PlacementMode.Absolute);
            // Offsets are reset to zero so the absolute placement lands exactly on the computed
            // rectangle.
            ToolTipService.SetHorizontalOffset(this, 0d);
            ToolTipService.SetVerticalOffset(this, 0d);
            // A new wrapper is created on every opening. If the "UserSetStyleToolTip" resource is
            // not found, Style ends up null.
            var toolTip = new UserSetStyleToolTip
            {
                Style = TryFindResource("UserSetStyleToolTipStyle") as Style,
            };

            // 鼠标选中项工具提示绑定
            if (DataContext is RibbonItem item)
            {
                // The opening is cancelled when the pointer is not really over the control,
                // tooltips are disabled for the item, or a split button or combo drop-down is
                // open.
                if (!IsMouseOver || !IsMouseWithin(this) || !item.IsToolTipEnabled
                    || (DataContext as RibbonSplitButton)?.IsDropDown == true
                    || (DataContext as RibbonCombo)?.IsDropDown == true)
                {
                    e.Handled = true;
                    return;
                }

                if (item.ToolTip is RibbonToolTip toolTip1)
                {
                    toolTip.Content = item.ToolTip;
                    ToolTip = toolTip;
                }
                else if (item.ToolTip is string toolTipText)
                {
                    var rt = new RibbonToolTip { Title = toolTipText };
                    toolTip.Content = rt;
                }
                else if (item.ToolTip == null && ToolTip is RibbonToolTip defaultToolTip)
                {
                    toolTip.Content = defaultToolTip;
                }
                else if (item.ToolTip == null && ToolTip is UserSetStyleToolTip currentToolTip)
                {
                    toolTip = currentToolTip;
                }

                ToolTip = toolTip;
            }

            // 原始出发项工具提示绑定
            if (e.OriginalSource is RibbonItemControlBase itemBase)
            {
                // A nested RibbonItemControlBase that raised the event overrides the choice above.
                // When the source is this control, ToolTip is already a UserSetStyleToolTip by
                // now, so neither case matches.
                switch (itemBase.ToolTip)
                {
                    case RibbonToolTip toolTip1:
                        toolTip.Content = toolTip1;
                        ToolTip = toolTip;
                        break;
                    case string toolTipText:
                        var rt = new RibbonToolTip { Title = toolTipText };
                        toolTip.Content = rt;
                        ToolTip = toolTip;
                        break;
                }
            }
        }

        /// <summary>
        /// 控件被卸载。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">事件数据。</param>
        private void RibbonItemControlBase_Unloaded(object sender, RoutedEventArgs e)
        {
            // Only this handler is detached; the tooltip-opening and mouse-leave handlers stay
            // attached.
            Unloaded -= RibbonItemControlBase_Unloaded;
        }

        /// <summary>
        /// 提供自动化对象。
        /// </summary>
        /// <returns>Automation 对象。</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return base.OnCreateAutomationPeer();
        }

        /// <summary>
        /// -1 marks the DPI as not yet read; see DPI.
        /// </summary>
        private static int _dpix = -1;
    }
}
