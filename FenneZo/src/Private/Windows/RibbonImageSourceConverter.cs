/*
 * Converts an image path or URI, as written in XAML, into the ImageSource of an item or tooltip.
 */
using System.Windows.Media;

namespace Solvania.Private.Windows
{
    public class RibbonImageSourceConverter : ImageSourceConverter
    {
    }
}
