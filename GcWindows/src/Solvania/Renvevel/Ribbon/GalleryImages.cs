/*
 * Bases of the ribbon gallery image providers: a provider draws the image of one entry, found by
 * its object id or by its name, at the size and on the background the gallery asks for.
 */
using System.Windows.Media;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Ribbon
{
    public abstract class GalleryNonCacheableImage
    {
        protected abstract ImageSource CreateImage(ObjectId id, int imageWidth, int imageHeight, Color backgroundColor);
    }

    public abstract class GalleryNamedImage
    {
        protected abstract ImageSource CreateImage(string objectName, int imageWidth, int imageHeight, Color backgroundColor);
    }
}
