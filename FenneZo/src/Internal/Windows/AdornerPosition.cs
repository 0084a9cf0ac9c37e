/*
 * Lists where an adorner may be placed. Default is 0, so an unset value means Default.
 */
namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Specifies the position of various adorners – F4 hint, CommandAdorners etc.
    /// </summary>
    public enum AdornerPosition
    {
        Default = 0,
        CenterTopLeft,
        CenterTopRight,
        CenterBottomLeft,
        CenterBottomRight,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
