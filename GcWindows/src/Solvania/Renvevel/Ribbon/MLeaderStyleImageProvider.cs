/*
 * Overrides GalleryNonCacheableImage.CreateImage for a ribbon gallery. Whatever object id, size or
 * background colour it is given, the override returns null, so the gallery never gets an image
 * from this provider.
 */
using System.Windows.Media;

using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.GraphicsInterface;

namespace Solvania.Renvevel.Ribbon
{
    //Provides interface for returning image of an object 
    //to the ribbon gallery
    public class MLeaderStyleImageProvider: GalleryNonCacheableImage
    {
        protected override System.Windows.Media.ImageSource CreateImage(Solvania.Renvevel.DatabaseServices.ObjectId id, int imageWidth, int imageHeight, System.Windows.Media.Color backgroundColor)
        {
            return null;
        }
    }
}
