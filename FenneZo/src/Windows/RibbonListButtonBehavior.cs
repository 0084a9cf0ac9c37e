/*
 * How a list button reacts to its drop-down: whether clicking drops the list down, and whether
 * the button follows the item last chosen. The shell names three of the behaviours differently
 * (DropDownFollowsCurrentItem, AlwaysExecuteAndSelectCurrentAsLastExecute, ExecuteCommand); those
 * names stand for the same values.
 */
namespace Solvania.Windows
{
    [PublicApi]
    public enum RibbonListButtonBehavior
    {
        /// <summary>The whole button drops the list down; the button follows the chosen item.</summary>
        DropDownFollow,
        /// <summary>Split button; the button follows the chosen item.</summary>
        SplitFollow,
        /// <summary>Split button; the button keeps its own item.</summary>
        SplitNoFollow,
        /// <summary>Split button; the button follows the chosen item's image but keeps its text.</summary>
        SplitFollowStaticText,
        /// <summary>The whole button drops the list down; the button keeps its own item.</summary>
        AlwaysDropsDown,
        /// <summary>The whole button drops the list down; the list closes once an item is chosen.</summary>
        DropsDownOnSelection,
        DropDownFollowsCurrentItem = DropDownFollow,
        AlwaysExecuteAndSelectCurrentAsLastExecute = SplitFollow,
        ExecuteCommand = SplitNoFollow
    }
}
