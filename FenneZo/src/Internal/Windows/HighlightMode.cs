/*
 * Gives the highlight states for ribbon items and other widgets.
 */
namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Specifies highlight mode of a RibbonControl and other UI widgets.
    /// Highlighting draws user attention to the highlighted item.
    /// For example, a RibbonControl may display an 'N' icon
    /// in the upper right corner to indicate a new feature or a 'star'
    /// icon to indicate that a feature was updated.
    /// </summary>
    public enum HighlightMode
    {
        /// <summary>
        /// None is 0, so an unset or default value means no highlight. New is 1 and Updated is 2.
        /// </summary>
        None = 0,
        New,
        Updated
    };
}
