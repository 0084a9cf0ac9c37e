/*
 * How a list button reacts to its drop-down: whether clicking drops the list down, and whether
 * the button follows the item last chosen.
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
        SplitFollowStaticText
    }
}
