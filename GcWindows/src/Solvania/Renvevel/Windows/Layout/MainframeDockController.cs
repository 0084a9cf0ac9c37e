/*
 * Docks the command line panel into the main frame. During a command line drag, it asks a
 * PaletteSetDockSite whether the cursor position can dock. If it can, a gray outline window is
 * shown near the resulting rectangle, and a context is returned that PanelDockManager later passes
 * back to DockPanel. The singleton creates one command line PaletteSet, with its Border host,
 * through CommandLineService and then reuses it; a child in that border means the command line is
 * docked here. The dock site is built on the first OnMoving of a drag. EndMove tears it down
 * together with the outline, so within one drag OnMoving must run before DockPanel.
 */
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.ViewModel.CommandLine;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Windows.Layout
{
    /// <summary>
    /// Mainframe控制器，主要是用于处理命令行区域的拖拽功能
    /// </summary>
    internal class MainframeDockController : IDockController
    {
        #region variables

        /// <summary>
        /// 单例实例
        /// </summary>
        static MainframeDockController _instance;

        /// <summary>
        /// CmdLine区域容器，用于响应区域拖拽等操作
        /// </summary>
        PaletteSetDockSite _paletteSetDockSite;

        /// <summary>
        /// 拖拽预览窗口
        /// </summary>
        System.Windows.Window _previewWindow;

        /// <summary>
        /// 命令行
        /// </summary>
        Border _commandLineBorder = null;

        /// <summary>
        /// CmdLine区域容器
        /// </summary>
        PaletteSet _commandLinePaletteSet = null;

        //鼠标距离吸附窗口top的距离
        static readonly int _nMouseSpace = 10;

        #endregion

        #region properties

        /// <summary>
        /// 单例实例
        /// </summary>
        public static MainframeDockController Instance
        {
            // Created on first read, with no locking.
            get
            {
                if (null == _instance)
                {
                    _instance = new MainframeDockController();
                }

                return _instance;
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// 构造函数
        /// </summary>
        private MainframeDockController()
        {

        }

        #endregion

        #region IDockController
        /// <summary>
        /// 初始化拖拽数据
        /// </summary>
        /// <param name="targetObj"></param>
        public bool InitDockDate(object targetObj)
        {
            //拖拽不启动
            if (BorderChildValid())
            {
                //拖拽不启动则需要还原边框栏位置
                Recover(true);
                // Reached when the border already holds a child: Recover has just shown the
                // existing palette set again, and false reports that no drag setup took place.
                return false;
            }

            // With createNew true, the first call creates the palette set and fills
            // _commandLineBorder through the out parameter; null means no palette set could be
            // made.
            if (GetDockPaletteSet(targetObj, true) == null)
            {
                return false;
            }
            // _commandLineBorder is only assigned by the creation call above, so the target can be
            // placed in it only after that call.
            _commandLineBorder.Child = (UIElement)targetObj;
            //显示命令行
            this._commandLinePaletteSet.Visible = true;
            return true;
        }
        /// <summary>
        /// 移动过程中处理方法
        /// </summary>
        /// <param name="curPosInfo">当前拖拽信息</param>
        /// <returns>是否可以停靠</returns>
        public DockContext OnMoving(DragingInfo curPosInfo)
        {

            //浮动时不能停靠
            if (InternalUtils.IsCurDocWindowFloating())
            {
                // While the document window floats this controller offers nothing; null lets
                // PanelDockManager ask the next registered controller.
                return null;
            }

            // The dock site is built once per drag and discarded by DestroyPreviewWnd at EndMove,
            // so each drag reads the docked size from the current config.
            if (_paletteSetDockSite == null)
            {
                //初始化数据
                _paletteSetDockSite = new PaletteSetDockSite();
                // The configured docked size is in DIPs and is converted to pixels because the
                // dock site works in screen pixels.
                Size dockedSize = CommandLineService.CmdLineConfigData.DockedSize;
                PaletteSet dockSite = GetDockPaletteSet(curPosInfo.Target, true);
                if (dockSite == null)
                {
                    return null;
                }
                _paletteSetDockSite.Initialize(dockSite, dockedSize.DIP2Pixel(), 40960);
            }

            // check whether we can dock at the current cursor position
            // and get the resulting docking location (in screen coordinates)

            Rect rc = _paletteSetDockSite.CanDock((curPosInfo.CursorPosition).DIP2Pixel()).Value;
            // A 0×0 rectangle means this cursor position cannot dock; the outline is hidden and
            // null lets later controllers be tried.
            if (rc.Width == 0 && rc.Height == 0)
            {
                HidePreviewWnd();
                return null;
            }

            // Converted back to DIPs for WPF window placement and for the context that DockPanel
            // will check.
            Rect displayRect = rc.Pixel2DIP();
            ShowPreviewWnd(displayRect);
            // The context's Display is Hidden, so PanelDockManager drops the drag window's opacity
            // to 1/255 and only the outline stays visible.
            return new MainframeDockContext(displayRect);
        }

        /// <summary>
        /// 停靠面板
        /// </summary>
        /// <param name="targetObj"></param>
        /// <returns></returns>
        public bool DockPanel(object targetObj, DockContext dockContext)
        {
            // FinshDrag commits before it calls EndMove, so a drag that reached OnMoving still has
            // its dock site here; a null site means no dock was offered.
            if (_paletteSetDockSite == null)
                return false;

            // Only contexts created by this controller's OnMoving are accepted.
            if (!(dockContext is MainframeDockContext))
                return false;

            PaletteSet ps = GetDockPaletteSet(targetObj, true);
            if (ps == null)
                return false;
            bool dockEnable = ps.DockEnabled != DockSides.None;
            // Leaves the palette set hidden before Dock runs; it is shown again only on success.
            InitPaletteSetDockVisibleState(ps);

            bool bDocked = this._paletteSetDockSite.Dock(ps);
            if (bDocked)
            {
                // The element joins the border only after a successful dock; on failure the border
                // and the palette set's visibility are left as Dock left them.
                _commandLineBorder.Child = (UIElement)targetObj;
                //增加初始化是固定状态
                ps.Visible = true;
            }

            return bDocked;
        }

        /// <summary>
        /// 取消停靠
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public bool UndockPanel(object target)
        {
            // The border exists only after the palette set was created, so a null border means
            // nothing was ever docked here.
            if (null == _commandLineBorder)
            {
                return false;
            }

            // Only the element currently hosted is undocked; other panels passed by ClosePanel or
            // a new drag are ignored with false.
            if (_commandLineBorder.Child != target)
            {
                return false;
            }

            // createNew is false so undocking never creates a palette set.
            PaletteSet ps = GetDockPaletteSet(target, false);
            if (ps == null)
                return false;
            ps.Visible = false;
            // Clearing the child frees the element to be parented by a drag window and makes
            // BorderChildValid return false.
            _commandLineBorder.Child = null;
            return true;
        }

        /// <summary>
        /// 拖拽方法结束，销毁预览窗口
        /// 拖拽方法结束，判断是否可以停靠，如果可以，则处理停靠问题
        /// </summary>
        public void EndMove()
        {
            // Also discards the dock site, so every drag starts from fresh dock-site state.
            DestroyPreviewWnd();
        }

        /// <summary>
        /// 隐藏面板
        /// </summary>
        /// <returns></returns>
        public bool HidePanel()
        {
            // Acts only when the palette set has a native window and is currently shown; the
            // result tells whether it was hidden.
            if (PaletteSetWndValid() && _commandLinePaletteSet.Visible)
            {
                _commandLinePaletteSet.Visible = false;
                return true;
            }

            return false;
        }
        /// <summary>
        /// 提交移动
        /// </summary>
        public void CommitMove()
        {

        }
        /// <summary>
        /// 初始拖拽现场
        /// </summary>
        public void Recover(bool flag)
        {
            // No-op until the palette set exists with a native window handle; with flag false
            // nothing changes either.
            if (_commandLinePaletteSet == null || _commandLinePaletteSet.UnmanagedWindow == IntPtr.Zero)
            {
                return;
            }

            if (flag)
                _commandLinePaletteSet.Visible = true;
        }
        #endregion

        #region private functions
        /// <summary>
        /// 初始化命令行状态
        /// </summary>
        /// <param name="dockPaletteSet"></param>
        private void InitPaletteSetDockVisibleState(PaletteSet dockPaletteSet)
        {
            if (dockPaletteSet == null)
                return;
            // 该方法里面会更新大小
            dockPaletteSet.Visible = true;
            dockPaletteSet.Visible = false;
        }
        /// <summary>
        /// 获取停靠容器
        /// </summary>
        /// <param name="target"></param>
        /// <param name="createNew"></param>
        /// <returns></returns>
        private PaletteSet GetDockPaletteSet(object target, bool createNew)
        {
            // One palette set per controller: later calls return the same instance whatever the
            // argument, and with createNew false the result may still be null.
            if (_commandLinePaletteSet == null && createNew)
            {
                _commandLinePaletteSet = CommandLineService.CreateCmdLinePaletteSet(out _commandLineBorder);
            }
            return _commandLinePaletteSet;
        }

        //窗口是否有效
        private bool PaletteSetWndValid()
        {
            if (_commandLinePaletteSet == null || _commandLinePaletteSet.UnmanagedWindow == IntPtr.Zero)
            {
                return false;
            }

            return true;
        }
        private bool BorderChildValid()
        {
            // True means a panel is currently docked in the command line border.
            if ((_commandLineBorder != null) && (_commandLineBorder.Child != null))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 创建预览窗口
        /// </summary>
        private void CreatePreviewWnd()
        {
            // Built once and reused on every OnMoving until DestroyPreviewWnd; ShowActivated false
            // keeps focus with the drag window, and Topmost keeps the outline above the frame.
            if (_previewWindow == null)
            {
                _previewWindow = new FloatingPanel();
                _previewWindow.SizeToContent = SizeToContent.Manual;
                _previewWindow.WindowStartupLocation = WindowStartupLocation.Manual;
                _previewWindow.ShowActivated = false;
                _previewWindow.Topmost = true;
                _previewWindow.Content = new Border();
                _previewWindow.BorderBrush = Brushes.Gray;
                _previewWindow.BorderThickness = new Thickness(1);
            }
        }

        /// <summary>
        /// 销毁预览窗口
        /// </summary>
        void DestroyPreviewWnd()
        {
            if (_previewWindow != null)
            {
                _previewWindow.Close();
                _previewWindow = null;
            }

            if (_paletteSetDockSite != null)
            {

                _paletteSetDockSite.Uninitialize();
                _paletteSetDockSite = null;
            }
        }

        /// <summary>
        /// 隐藏预览窗口
        /// </summary>
        void HidePreviewWnd()
        {
            if (_previewWindow == null)
                return;

            // Hidden rather than closed so the next position that can dock shows it again without
            // rebuilding.
            _previewWindow.Hide();
        }
        /// <summary>
        /// 锚点状态下显示吸附窗口
        /// </summary>
        /// <param name="dockRect"></param>
        void ShowPreviewWnd(Rect dockRect)
        {
            CreatePreviewWnd();

            Point pos = getCurMousePos();
            var mainwindowrect = Util.GetDockRect();
            double top = 0;
            // Vertical placement follows the cursor, not the dock rectangle. With cursor Y 800 and
            // docked height 120, a dock rectangle at or below the main dock area's top gives top
            // 690 and bottom 810, just under the cursor. Otherwise top is 790, just above the
            // cursor.
            if (mainwindowrect.Y <= dockRect.Y)//鼠标在mainwindow上时
            {
                top = pos.Y - CommandLineService.CmdLineConfigData.DockedSize.Height + _nMouseSpace;
            }
            else
            {
                top = pos.Y - _nMouseSpace;
            }
            _previewWindow.Top = top;
            _previewWindow.Left = dockRect.X;
            _previewWindow.Height = CommandLineService.CmdLineConfigData.DockedSize.Height;
            _previewWindow.Width = dockRect.Width;
            _previewWindow.Show();
        }

        private Point getCurMousePos()
        {
            // The cursor is read in pixels and converted to DIPs so it matches WPF window
            // coordinates.
            return Util.GetCursorPos(false).Pixel2DIP();
        }
        #endregion

        /// <summary>
        /// Inner Class:MainframeDockContext
        /// </summary>
        private class MainframeDockContext : DockContext
        {
            /// <summary>
            /// constructors
            /// </summary>
            /// <param name="locationRect"></param>
            public MainframeDockContext(Rect locationRect)
            {
                // Location keeps the dock rectangle in DIPs.
                Location = locationRect;
                Display = EnumDockDisplay.Hidden;
            }

            /// <summary>
            /// 拖拽的点位
            /// </summary>
            public Rect Location { get; private set; }

        }
    }
}
