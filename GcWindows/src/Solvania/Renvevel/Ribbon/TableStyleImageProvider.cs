/*
 * Overrides GalleryNonCacheableImage.CreateImage for a ribbon gallery, working on an object id.
 * The override disregards all four arguments and returns null each time, so the gallery always
 * receives no image from this provider.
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
    public class TableStyleImageProvider : GalleryNonCacheableImage
    {
        protected override ImageSource CreateImage(Solvania.Renvevel.DatabaseServices.ObjectId id, int imageWidth, int imageHeight, System.Windows.Media.Color backgroundColor)
        {
            return null;
        }
    }
}
