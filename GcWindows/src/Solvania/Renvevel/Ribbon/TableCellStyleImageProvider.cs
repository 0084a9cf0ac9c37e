/*
 * Derives from GalleryNamedImage, so gallery items are looked up by object name rather than by
 * object id. Its CreateImage throws a Runtime.Exception with ErrorStatus.NotImplementedYet for any
 * name, size or colour, so a caller gets that exception instead of an image.
 */
using System;
using System.Windows;
using System.Windows.Media;

using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel.Runtime;
using Color = System.Windows.Media.Color;

namespace Solvania.Renvevel.Ribbon
{
    /// <summary>
    /// Provides interface for returning image of an object 
    /// to the ribbon gallery
    /// </summary>
    public class TableCellStyleImageProvider : GalleryNamedImage
    {
        protected override ImageSource CreateImage(string objectName, int imageWidth, int imageHeight, Color backgroundColor)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

    }
}
