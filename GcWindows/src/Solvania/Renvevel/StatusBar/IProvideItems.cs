/*
 * Status bar types: why a bubble window closed, which icon it shows, a provider that lists items
 * and sets highlight by Id, and single or multiple selection.
 */
using System.Collections;
using Solvania.Internal.Windows;

namespace Solvania.Renvevel.StatusBar
{
    public enum BubbleWindowClosedReason
    {
        /// <summary>
        /// NotCreated is zero, so a reason that was never set reads as NotCreated.
        /// </summary>
        NotCreated = 0,
        NoIcons = 1,
        NoNotifications = 2,
        Close = 3,
        TimeOut = 4,
        HyperlinkClick = 5,
        DocumentDeactivated = 6,
    }

    public enum BubbleWindowIconType
    {
        None = 0,
        Information = 1,
        Critical = 2,
        Warning = 3,
    }

    public interface IProvideItems
    {
        IList GetItems();

        bool SetItemHighlight(int Id, HighlightMode mode);
    }

    public enum SelectionMode
    {
        Single = 0,
        Multiple = 1,
    }
}
