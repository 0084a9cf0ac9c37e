/*
 * Defines a top-level frame built on InteropWindow that offers custom title-bar buttons, an
 * expand-on-hover setting and property-change notification. Derived classes customise it through
 * virtual hooks: OnFrameButtonCommand for button clicks, BeginDrag for dragging, Expand and
 * Contract for hover sizing, and IsShowable to gate display. State changes reach listeners when
 * NotifyPropertyChanged is called, which raises PropertyChanged. Cleanup follows the dispose
 * pattern, with the finalizer going into Dispose(bool) with false.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Solvania.Private.Windows;
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// 表示 UI 框架的顶级窗口（和 WPF 的 <see cref="Window"/> 没有任何关系，请不要混淆）
    /// </summary>
    [InternalUseOnly]
    public class FloatingFrame : InteropWindow, INotifyPropertyChanged, IDisposable
    {
        #region Event and data definition
        /// <summary>
        /// 窗口状态属性改变事件处理程序
        /// </summary>
        [PrivateUseOnly]
        [field: NonSerialized]
        public event PropertyChangedEventHandler? PropertyChanged;
        #endregion

        #region Constructors and destructors
        /// <summary>
        /// 初始化 <see cref="FloatingFrame"/> 类的新实例
        /// </summary>
        [InternalUseOnly]
        public FloatingFrame()
        {
            throw new Exception("NotImplementedYet");
        }

        ///<summary>
        /// 析构函数
        ///</summary>
        [PrivateUseOnly]
        public void Dispose()
        {
            throw new Exception("NotImplementedYet");
        }

        ///<inheritdoc/>
        ~FloatingFrame()
        {
            // Passing false tells Dispose(bool) it runs from the finalizer, where other managed
            // objects may already be finalized, so only unmanaged resources belong on this path.
            // An exception escaping a finalizer would end the process, so none is let through.
            try
            {
                Dispose(false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 从内存中释放一个 Framework 对象（一个子窗口）
        /// </summary>
        /// <param name="disposing">指示是否执行清除托管和非托管资源的操作</param>
        [PrivateUseOnly]
        protected virtual void Dispose(bool disposing)
        {
            throw new Exception("NotImplementedYet");
        }
        #endregion

        #region Properties

        /// <summary>
        /// 获取 Frame 上作为自定义按钮的集合，这些按钮会出现在 Frame 对应标题栏的右侧
        /// </summary>
        [InternalUseOnly]
        public RibbonCommandItemCollection FrameButtons => throw new Exception("NotImplementedYet");

        /// <summary>
        /// 获取表示当前控件所使用 Frame 上自定义按钮的命令
        /// </summary>
        [PrivateUseOnly]
        public static RoutedCommand FrameButtonCommand => throw new Exception("NotImplementedYet");

        /// <summary>
        /// 获取或设置一个值，判断是否当鼠标停留在工具栏上时显式 Frame
        /// </summary>
        [DefaultValue(false)]
        [InternalUseOnly]
        public bool ExpandOnMouseOver { get => throw new Exception("NotImplementedYet"); set => throw new Exception("NotImplementedYet"); }

        /// <summary>
        /// 获取是否允许显示窗口的标识
        /// </summary>
        [PrivateUseOnly]
        protected virtual bool IsShowable => true;

        #endregion

        #region Methods

        /// <summary>
        /// 按钮点击回调方法
        /// </summary>
        [InternalUseOnly]
        protected virtual void OnFrameButtonCommand(object parameter)
        {
        }

        /// <summary>
        /// 当窗口开始拖动时触发，会让父窗口开始拖动
        /// <para>虚方法，派生类可以定制自己的拖动行为</para>
        /// </summary>
        /// <param name="startPt">基于屏幕的坐标</param>
        /// <returns>指示调用是否成功</returns>
        [InternalUseOnly]
        protected virtual bool BeginDrag(Point startPt)
        {
            // The base returns false, the default for bool, so unless a derived class overrides
            // this, callers are told the drag did not start.
            return default;
        }

        /// <summary>
        /// 展开窗口（虚函数）
        /// </summary>
        protected virtual void Expand()
        {
        }

        /// <summary>
        /// 收缩窗口（虚函数）
        /// </summary>
        protected virtual void Contract()
        {
        }

        /// <summary>
        /// 显式窗口
        /// </summary>
        [InternalUseOnly]
        public void ShowWindow()
        {
            // Forwards to the inherited Show, giving internal callers a public entry point for
            // displaying the frame.
            Show();
        }

        ///<inheritdoc/>
        [PrivateUseOnly]
        public override void OnApplyTemplate()
        {
            // Calling the base keeps the inherited template handling, and overrides in derived
            // classes should chain to this method the same way.
            base.OnApplyTemplate();
        }

        ///<inheritdoc/>
        [PrivateUseOnly]
        protected override void OnSourceInitialized(EventArgs e)
        {
            // Chaining to the base keeps whatever source-initialization work InteropWindow
            // performs.
            base.OnSourceInitialized(e);
        }

        ///<inheritdoc/>
        [PrivateUseOnly]
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            // Only forwards to the base, so entering the frame does not by itself call Expand,
            // whatever ExpandOnMouseOver holds.
            base.OnMouseEnter(e);
        }

        ///<inheritdoc/>
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            // Likewise only forwards, so leaving the frame does not by itself call Contract.
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// 通知客户状态改变了
        /// </summary>
        protected void NotifyPropertyChanged(string info)
        {
            // With no subscribers the event field is null, and invoking it would throw
            // NullReferenceException, so the raise is skipped.
            if (PropertyChanged != null)
            {
                // The sender is this frame and info is the property name. For example,
                // NotifyPropertyChanged("ExpandOnMouseOver") lets bound listeners re-read just
                // that property, while an empty name is by convention read as all properties
                // changed.
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
