/*
 * Hosts content in a borderless, transparent, non-activating WPF window and intercepts its Win32
 * messages. Once the handle exists, it adds WS_POPUP, removes WS_SYSMENU and installs OnWndProc.
 * StartResize and EndResize bubble up from a PanelResizerControl inside the content and set or
 * clear _resizeDirection. During a top or left drag, WM_WINDOWPOSCHANGING then pins the opposite
 * edge. SizeChanging and LocationChanging subscribers may rewrite the proposed position and size
 * before the struct is written back into the message. Content implementing the panel interfaces is
 * told about position changes, completed moves and application activation, and unhandled messages
 * go to MessageHostDispatcher.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Windows.Layout;
using static Solvania.Renvevel.Internal.Windows.NativeMethods;

namespace Solvania.Renvevel.Windows
{
    /// <summary>
    /// FloatingPanel
    /// </summary>
    internal class FloatingPanel : System.Windows.Window, IResizePanel
    {
        /// <summary>
        /// Win32 values: the style index, two style bits, the SWP no-size and no-move bits read
        /// from WINDOWPOS.flags, and the message ids OnWndProc switches on.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const long WS_POPUP = 0x80000000L;
        private const long WS_SYSMENU = 0x00080000L;
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_WINDOWPOSCHANGING = 0x0046;
        private const int WM_WINDOWPOSCHANGED = 0x0047;
        private const int WM_QUERYCENTERWND = 0x036B;

        /// <summary>
        /// Edge being dragged by a PanelResizerControl, set on StartResize and reset to None on
        /// EndResize; PanelResizeDirection reads it on each size change.
        /// </summary>
        private OrientationEnum _resizeDirection;

        public FloatingPanel()
        {
            InitFloatingPanel();
            // Both events bubble, so handlers on the window receive them from a resizer at any
            // depth inside Content.
            AddHandler(PanelResizerControl.StartResizeEvent, new PanelResizerControl.StartResizeEventHandler(FloatingPanel_OnStartResize));
            AddHandler(PanelResizerControl.EndResizeEvent, new RoutedEventHandler(FloatingPanel_OnEndResize));
        }

        /// <summary>
        /// 初始化 并 设置 窗口属性
        /// </summary>
        private void InitFloatingPanel()
        {
            Background = null;
            ShowInTaskbar = false;
            // ShowActivated false keeps the panel from taking activation when it is shown.
            ShowActivated = false;
            //窗口透明需要将 AllowsTransparency 设置为 true，
            //WPF里将 AllowsTransparency 设置为 true 时会禁用硬件加速。
            AllowsTransparency = true;
            IsHitTestVisible = true;
            SizeToContent = SizeToContent.WidthAndHeight;
            //WindowStyle 和 AllowsTransparency 两个属性配合使用，可以制作任意形状的窗口
            WindowStyle = WindowStyle.None; //去除标题栏的文字  //Window 工作区之外的标准非工作区部分的样式。
            // NoResize removes native sizing; size changes come from PanelResizerControl setting
            // the content's Width and Height.
            ResizeMode = ResizeMode.NoResize;
        }

        private void FloatingPanel_OnStartResize(object sender, PanelResizerControl.StartResizeEventArgs e)
        {
            _resizeDirection = e.ResizeDirection;
        }

        private void FloatingPanel_OnEndResize(object sender, RoutedEventArgs e)
        {
            _resizeDirection = OrientationEnum.None;
        }

        /// <summary>
        /// 窗口绑定的资源  initialized
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The HWND exists only from this point, so the style change and message hook cannot be
            // done in the constructor.
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            //移除窗口边框
            ModifyPanelStyle(hwnd);
            //添加窗口消息回调
            HwndSource source = HwndSource.FromHwnd(hwnd);
            // OnWndProc is static; it finds the panel again from the HWND on each message.
            source.AddHook(OnWndProc);
        }

        private void ModifyPanelStyle(IntPtr handle)
        {
            // With no handle there is no style to change.
            if (handle == IntPtr.Zero)
            {
                return;
            }

            // The style is read as a 32-bit value, WS_POPUP is or-ed in and WS_SYSMENU cleared,
            // and the result is written back.
            long val = NativeMethods.GetWindowLong(handle, GWL_STYLE).ToInt32();
            val |= WS_POPUP;
            val &= ~WS_SYSMENU;
            NativeMethods.SetWindowLong(handle, GWL_STYLE, new IntPtr(val));
        }

        //更改悬浮窗的拖拽以及缩放的方向
        private NativeMethods.WINDOWPOS PanelResizeDirection(NativeMethods.RECT rect, NativeMethods.WINDOWPOS pos)
        {
            //如果 IsWindowMove 置为true 意味着左键点击拖动，所以需要将top和left存储进去
            if ((pos.flags & SWP_NOMOVE) != 0)
            {
                // With SWP_NOMOVE set, pos.x and pos.y carry no position, so they are filled from
                // the current rect before the edge math below.
                pos.x = rect.Left;
                pos.y = rect.Top;
            }
            //如果resizeDirection是top则top不变（bottom改变）
            if (((OrientationEnum)_resizeDirection).HasFlag(OrientationEnum.EnTop))
            {
                // This keeps the bottom edge still during a top drag. For example, with
                // rect.Bottom 500 and new cy 300, y becomes 200. Clearing SWP_NOMOVE makes Windows
                // apply this y.
                pos.y = rect.Bottom - pos.cy;
                pos.flags &= ~SWP_NOMOVE;//改变窗口的尺寸或位置时，设置的标记
            }
            //如果resizeDirection是left则left不变（right改变）
            if (((OrientationEnum)_resizeDirection).HasFlag(OrientationEnum.EnLeft))
            {
                // Same for the left edge, with the right edge held: rect.Right 800 and cx 250
                // gives x 550.
                pos.x = rect.Right - pos.cx;
                pos.flags &= ~SWP_NOMOVE;
            }
            return pos;
        }

        /// <summary>
        /// 悬浮窗大小变化触发
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <param name="floatingPanel">悬浮窗</param>
        /// <param name="pos">悬浮窗原始尺寸与位置信息</param>
        /// <returns>悬浮窗最终的尺寸与位置信息</returns>
        private NativeMethods.WINDOWPOS PanelSizeResize(IntPtr hWnd, FloatingPanel floatingPanel, NativeMethods.WINDOWPOS pos)
        {
            // The current window rect is in screen pixels and is the reference for pinning the
            // opposite edge.
            NativeMethods.GetWindowRect(hWnd, out NativeMethods.RECT rect);
            pos = floatingPanel.PanelResizeDirection(rect, pos);

            // With no SizeChanging subscriber, the edge-corrected pos is returned unchanged.
            if (floatingPanel.SizeChanging is null)
            {
                return pos;
            }
            // The args are built from the raw WINDOWPOS numbers, and whatever a handler puts in
            // NewLocation or NewSize is passed through ThisExpand.DIP2Pixel before being stored.
            SizeChangingEventArgs args = new(new System.Windows.Point(pos.x, pos.y), new Size(pos.cx, pos.cy));
            floatingPanel.SizeChanging(floatingPanel, args);
            if (args.NewLocation is not null)
            {
                var newLocation = ThisExpand.DIP2Pixel(args.NewLocation.Value);
                // The no-move bit must be cleared or Windows would ignore the new x and y.
                pos.flags &= ~SWP_NOMOVE;
                pos.x = (int)newLocation.X;
                pos.y = (int)newLocation.Y;
            }
            if (args.NewSize is not null)
            {
                var newSize = ThisExpand.DIP2Pixel(args.NewSize.Value);
                // Casts truncate fractional values toward zero.
                pos.cx = (int)newSize.Width;
                pos.cy = (int)newSize.Height;
            }
            return pos;
        }

        /// <summary>
        /// 悬浮窗位置变化触发
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <param name="pos">悬浮窗原始尺寸与位置信息</param>
        /// <returns>悬浮窗最终的尺寸与位置信息</returns>
        private NativeMethods.WINDOWPOS PanelLocationChangeResize(IntPtr hWnd, FloatingPanel floatingPanel, NativeMethods.WINDOWPOS pos)
        {
            LocationChangingEventArgs args = new(new Point(pos.x, pos.y));
            // Invoked directly; the caller only reaches here after checking that LocationChanging
            // has subscribers.
            floatingPanel.LocationChanging(floatingPanel, args);
            if (args.NewLocation is not null)
            {
                var newLocation = ThisExpand.DIP2Pixel(args.NewLocation.Value);
                pos.x = (int)newLocation.X;
                pos.y = (int)newLocation.Y;
            }
            return pos;
        }

        /// <summary>
        /// 窗口回调  重要
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <param name="message">消息类型  均为int型标识</param>
        /// <param name="wParam">消息附带的标识数据 32位</param>
        /// <param name="lParam">消息附带的标识数据 32位</param>
        /// <param name="handled">事件处理完成标识</param>
        /// <returns>事件处理完成后的返回值</returns>
        private static IntPtr OnWndProc(IntPtr hWnd, int message, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (message)
            {
                case WM_WINDOWPOSCHANGING://正在改变大小和位置消息
                {
                    // If the root visual is not a FloatingPanel, 0 is returned at once and the
                    // message is not forwarded to MessageHostDispatcher.
                    if (HwndSource.FromHwnd(hWnd).RootVisual is not FloatingPanel floatingPanel)
                    {
                        return IntPtr.Zero;
                    }

                    // The struct is a copy; changes take effect only through the StructureToPtr
                    // writes back into lParam.
                    NativeMethods.WINDOWPOS pos = (NativeMethods.WINDOWPOS)Marshal.PtrToStructure(lParam, typeof(NativeMethods.WINDOWPOS));
                    bool hasChanged = false;
                    // 处理大小变化
                    if ((pos.flags & SWP_NOSIZE) == 0)  //调整窗口大小，指出窗口的标志位
                    {
                        hasChanged = true;
                        // Size runs first because PanelSizeResize may clear SWP_NOMOVE, which lets
                        // the location branch below run on the updated pos.
                        pos = floatingPanel.PanelSizeResize(hWnd, floatingPanel, pos);//调整窗口大小以及位置
                        Marshal.StructureToPtr(pos, lParam, false);
                    }

                    // 处理位置变化
                    if ((pos.flags & SWP_NOMOVE) == 0 && floatingPanel.LocationChanging is not null)
                    {
                        hasChanged = true;
                        pos = floatingPanel.PanelLocationChangeResize(hWnd, floatingPanel, pos);//调整窗口位置
                        Marshal.StructureToPtr(pos, lParam, false);
                    }

                    // 应用位置改变
                    if (hasChanged)//如果此处调整过窗口的位置 则
                    {
                        // Content is notified once, after both adjustments, with the final x and
                        // y.
                        if (floatingPanel.Content is IPanelLocationChanging panel)
                        {
                            panel.OnLocationChanging(floatingPanel, new LocationChangingEventArgs(new Point(pos.x, pos.y)));
                        }
                    }
                    // handled stays false, so the message also goes to MessageHostDispatcher
                    // below.
                    break;
                }
                case WM_WINDOWPOSCHANGED://改变大小和位置后消息
                {
                    //窗口标题大小、位置改变时触发消息
                    if (HwndSource.FromHwnd(hWnd).RootVisual is FloatingPanel floatingPanel)
                    {
                        if (floatingPanel.Content is IPanelWindowPosChanged panel)
                        {
                            NativeMethods.WINDOWPOS pos = (NativeMethods.WINDOWPOS)Marshal.PtrToStructure(lParam, typeof(NativeMethods.WINDOWPOS));
                            // Both flags are inverted: a clear no-move bit means the window moved,
                            // and a clear no-size bit means it was resized.
                            bool moved = (pos.flags & SWP_NOMOVE) == 0; // NOMOVE
                            bool sized = (pos.flags & SWP_NOSIZE) == 0; // NOSIZE
                            panel.OnPanelWindowPosChanged(floatingPanel, new PanelWindowPosChangedEventArgs(moved, sized));
                        }
                    }
                    break;
                }
                //用于判断程序是否是激活状态
                case WM_ACTIVATEAPP:
                {
                    if (HwndSource.FromHwnd(hWnd).RootVisual is FloatingPanel floatingPanel)
                    {
                        if (floatingPanel.Content is IEventAppActived panel)
                        {
                            // Activation is reported as true only when wParam equals exactly 1.
                            panel.OnAppActived(floatingPanel, new AppActivedEventArgs(wParam.ToInt32() == 1));
                        }
                    }
                    break;
                }
                case WM_QUERYCENTERWND:
                {
                    // The parent is asked first; a zero reply falls back to the parent handle
                    // itself.
                    IntPtr parent = GetParent(hWnd);
                    IntPtr res = SendMessage(parent, (uint)WM_QUERYCENTERWND,
                        IntPtr.Zero, IntPtr.Zero);
                    if (res == IntPtr.Zero)
                    {
                        res = parent;
                    }

                    // Marked handled and returned directly, so it skips MessageHostDispatcher.
                    handled = true;
                    return res;
                }
            }

            // handled may already be true from an earlier hook in the chain, in which case nothing
            // is forwarded.
            if (!handled)
            {
                MessageHostDispatcher.RaiseWin32Message(hWnd, message, wParam, lParam, ref handled);
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// 面板大小变化事件（在主窗口大小变化时）
        /// </summary>
        public void Panel_OnSize(double width, double height)
        {
            // Content implementing IResizePanel decides its own size. Otherwise a negative value
            // keeps the current dimension, for example Panel_OnSize(-1, 200) changes only Height.
            if (Content is IResizePanel resizePanel)
            {
                resizePanel.Panel_OnSize(width, height);
            }
            else
            {
                Width = width >= 0 ? width : Width;
                Height = height >= 0 ? height : Height;
            }
        }

        /// <summary>
        /// 窗口实际尺寸和位置变化事件
        /// </summary>
        public void WndProc_OnPosition(object sender, WndProcOnPositionEventArgs e)
        {
        }

        /// <summary>
        /// 窗口位置大小变化相关事件
        /// </summary>
        /// 
        public event EventHandler<LocationChangingEventArgs> LocationChanging;
        /// <summary>
        /// LocationChanging and SizeChanging are raised from inside WM_WINDOWPOSCHANGING, and
        /// handlers change the outcome only through the args' NewLocation and NewSize.
        /// </summary>
        public event EventHandler<SizeChangingEventArgs> SizeChanging;

        /// <summary>
        /// 窗口实际大小
        /// </summary>
        /// <returns>窗口实际大小</returns>
        public Size GetPanelSize() => ActualWidth == 0 && ActualHeight == 0 ? 
            new Size(Width, Height) : new Size(ActualWidth, ActualHeight);
    }
}
