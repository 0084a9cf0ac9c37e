/*
 * Event data for a closed bubble window. The internal constructor stores a close reason, which
 * CloseReason returns unchanged, so only this assembly creates instances.
 */
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows
{
    public sealed class TrayItemBubbleWindowClosedEventArgs : EventArgs
    {
        TrayItemBubbleWindowCloseReason m_closereason;
        internal TrayItemBubbleWindowClosedEventArgs(TrayItemBubbleWindowCloseReason closereason)
        {
            m_closereason = closereason;
        }
        public TrayItemBubbleWindowCloseReason CloseReason
        {
            get
            {
                return m_closereason;
            }
        }
    }
}
