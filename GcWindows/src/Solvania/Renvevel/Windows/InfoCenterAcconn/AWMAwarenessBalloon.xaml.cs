/*
 * Code-behind for the balloon control defined in the matching XAML. That layout is a bordered box
 * with a title text block and a message text block holding a hyperlink, plus a small pointer path
 * below the box's left edge. This constructor and both static event senders throw
 * Runtime.Exception with ErrorStatus.NotImplementedYet.
 */
using Solvania.Renvevel.Runtime;
using System;
using System.Windows.Controls;

namespace Solvania.Renvevel.Windows.InfoCenterAcconn
{
    /// <summary>
    /// Awareness Balloon UI Layout
    /// </summary>
    public partial class AWMAwarenessBalloon : UserControl
    {
        /// <summary>
        /// Values that callers pass to SendAwarenessLinkClickedEvent to name which link was
        /// clicked.
        /// </summary>
        public enum HyperlinkClicked { Web, iOS, Android } ;
        public AWMAwarenessBalloon(string messageid, string appname, string title)
        {
#warning warning 1094
            throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        #region Send Event

        /// <summary>
        /// awarenessMessage.displayed() or awarenessMessage.closed() 
        /// </summary>
        public static void SendAwarenessDisplayEvent()
        {
#warning warning 1094
            throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// awarenessMessage.linkclicked()
        /// </summary>
        public static void SendAwarenessLinkClickedEvent(HyperlinkClicked link)
        {
#warning warning 1094
            throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        #endregion
    }
}
