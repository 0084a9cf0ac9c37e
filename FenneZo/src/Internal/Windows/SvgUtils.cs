/*
 * Static helper that takes a file path, width and height and returns a nullable ImageSource.
 */
using System.Windows.Media;

namespace Solvania.Internal.Windows
{
    internal class SvgUtils
    {
        internal static ImageSource? ConvertSvgToPng(string path, int width, int height)
        {
            return null;
        }
    }
}
