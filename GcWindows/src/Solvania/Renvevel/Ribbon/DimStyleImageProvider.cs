/*
 * Overrides GalleryNonCacheableImage.CreateImage for a ribbon gallery. The override ignores the
 * object id, the requested width and height and the background colour, and always returns null, so
 * any caller must cope with getting no image back for every item.
 */
using System.Windows;
using System.Windows.Media;

using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.GraphicsInterface;

namespace Solvania.Renvevel.Ribbon
{
    /// <summary>
    /// Provides interface for returning image of an object 
    /// to the ribbon gallery
    /// </summary>
    public class DimStyleImageProvider : GalleryNonCacheableImage
    {
        protected override System.Windows.Media.ImageSource CreateImage(Solvania.Renvevel.DatabaseServices.ObjectId id, int imageWidth, int imageHeight, System.Windows.Media.Color backgroundColor)
        {
            return null;
        }
    }
}
