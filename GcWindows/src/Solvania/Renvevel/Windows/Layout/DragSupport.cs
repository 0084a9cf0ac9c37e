/*
 * Turns mouse capture on a UIElement into start, change and finish drag events. StartDrag succeeds
 * only if capture is obtained, then raises OnStartDrag and hooks the element's mouse events, and
 * every move raises OnDragChanged. Releasing the left button only releases capture; the drag ends
 * solely through LostMouseCapture, so capture taken away by the system also ends it. The sender of
 * every event is the dragged element.
 */
namespace Solvania.Renvevel.Windows.Layout
{
    #region Namespaces

    using System;
    using System.Windows;
    using System.Windows.Input;

    #endregion Namespaces

    /// <summary>
    /// 拖动时的事件通知
    /// </summary>
    internal class DragSupport
    {
        #region Events

        public event EventHandler OnStartDrag;

        public event EventHandler OnDragChanged;

        public event EventHandler OnFinishDrag;

        #endregion Events

        #region Constructors

        public DragSupport(UIElement target)
        {
            _dragElement = target;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Returns false without raising anything when there is no element or capture is refused.
        /// </summary>
        public bool StartDrag()
        {
            if (_dragElement == null)
                return false;
            if (!_dragElement.CaptureMouse())
            {
                return false;
            }

            if (OnStartDrag != null)
                OnStartDrag(_dragElement, EventArgs.Empty);
            _dragElement.MouseLeftButtonUp += new MouseButtonEventHandler(DragElement_MouseLeftButtonUp);
            _dragElement.MouseMove += new MouseEventHandler(DragElement_MouseMove);
            _dragElement.LostMouseCapture += new MouseEventHandler(DragElement_LostMouseCapture);
            return true;
        }

        /// <summary>
        /// Handlers are unhooked before the notification, so a handler of OnFinishDrag can start a
        /// new drag without duplicate subscriptions.
        /// </summary>
        private void FinishDrag()
        {
            if (_dragElement == null)
                return;
            _dragElement.MouseLeftButtonUp -= new MouseButtonEventHandler(DragElement_MouseLeftButtonUp);
            _dragElement.MouseMove -= new MouseEventHandler(DragElement_MouseMove);
            _dragElement.LostMouseCapture -= new MouseEventHandler(DragElement_LostMouseCapture);
            if (OnFinishDrag != null)
                OnFinishDrag(_dragElement, EventArgs.Empty);
        }

        #endregion Public Methods

        private readonly UIElement _dragElement;

        private void DragElement_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragElement == null)
                return;
            if (OnDragChanged == null)
                return;
            OnDragChanged(_dragElement, EventArgs.Empty);
        }

        private void DragElement_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_dragElement == null)
                return;
            _dragElement.ReleaseMouseCapture();
        }

        /// <summary>
        /// 事件转发，不增加业务逻辑
        /// 使用FinishDrag方法处理到事件本身
        /// </summary>
        private void DragElement_LostMouseCapture(object sender, MouseEventArgs e)
        {
            FinishDrag();
        }
    }
}
