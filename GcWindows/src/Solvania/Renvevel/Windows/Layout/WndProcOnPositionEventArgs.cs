/*
 * Carries whether a window moved and whether it was resized; both flags are fixed at construction
 * and read-only afterwards.
 */
using System;

namespace Solvania.Renvevel.Windows.Layout
{
    /// <summary>
    /// 窗口位置变化的事件参数
    /// </summary>
    internal class WndProcOnPositionEventArgs : EventArgs
    {
        /// <summary>
        /// 是否移动
        /// </summary>
        public bool Moved { get; private set; }

        /// <summary>
        /// 是否改变大小
        /// </summary>
        public bool Sized { get; private set; }

        public WndProcOnPositionEventArgs(bool moved, bool sized)
        {
            Moved = moved;
            Sized = sized;
        }
    }
}
