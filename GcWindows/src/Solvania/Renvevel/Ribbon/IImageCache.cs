/*
 * Looks up ribbon images by database ObjectId; ImageType is byte-sized, with Invalid as zero.
 */
using System.Windows.Media;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Ribbon
{
    public interface IImageCache
    {
        ImageSource GetImage(ObjectId id);
    }

    internal enum ImageType : byte
    {
        Invalid = 0,
        Svg = 1,
        Bitmap = 2,
    }
}
