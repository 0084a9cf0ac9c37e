/*
 * Combines the SVG source with a bitmap source to resolve ribbon images, preferring vectors. Theme
 * changes go to both sources, but colour set changes go only to the SVG one. GetImage tries the
 * named SVG, then a bitmap through BitImageSoure, then falls back to the default or a placeholder
 * SVG, and reports which kind it returned.
 */
using Solvania.Internal.Windows;
using System.Windows.Media;
using System.Windows;

namespace Solvania.Renvevel.Ribbon
{
    internal class ThemedImageSource
    {
        private SvgImageSource _svgImageSource = new SvgImageSource();
        public BitImageSoure _bitImageSoure = new BitImageSoure();

        public ThemedImageSource()
        {
        }

        public void OnThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            _svgImageSource.OnThemeChanged(sender, e);
            _bitImageSoure.OnThemeChanged(sender, e);
        }

        public void SetColorSetTheme(ResourceDictionary resource)
        {
            _svgImageSource.SetColorSetTheme(resource);
        }

        /// <summary>
        /// Falls back to DefaultImg when the SVG lookup returns null.
        /// </summary>
        public ImageSource this[string value]
        {
            get
            {
                ImageSource result = _svgImageSource[value];
                if (result == null)
                    return _svgImageSource.DefaultImg;
                return result;
            }
        }

        /// <summary>
        /// Example: for a name with no SVG entry and no bitmap, im is null, so the default-image
        /// check fails unless DefaultImg is also null. The placeholder name for the requested size
        /// is then tried, and if that also fails, Invalid is returned with retImage null.
        /// </summary>
        public ImageType GetImage(string fileName, string imgName, bool isSmallImage, out object retImage)
        {
            if (string.IsNullOrEmpty(imgName))
            {
                if (isSmallImage)
                    imgName = "RCDATA_16_DALVIVO";
                else
                    imgName = "RCDATA_32_DALVIVO";
            }
            var im = _svgImageSource[imgName] as DrawingImage;
            if ((im != _svgImageSource.DefaultImg) && (im != null))
            {
                retImage = im;
                return ImageType.Svg;
            }
            ImageInfo info = new ImageInfo() { ImgName = imgName, FileName = fileName, IsSamall = isSmallImage };
            object mm = _bitImageSoure.GetImgProxy(info);
            if (mm != null)
            {
                retImage = mm;
                return ImageType.Bitmap;
            }
            retImage = im;
            // True when the SVG lookup returned DefaultImg itself or when both are null; the
            // default is then reported as an SVG.
            if ( im == _svgImageSource.DefaultImg )
                return ImageType.Svg;

            if (isSmallImage)
                imgName = "RCDATA_16_DALVIVO";
            else
                imgName = "RCDATA_32_DALVIVO";

            im = _svgImageSource[imgName] as DrawingImage;
            if ((im != _svgImageSource.DefaultImg) && (im != null))
            {
                retImage = im;
                return ImageType.Svg;
            }

            return ImageType.Invalid;
        }


        public SvgImageSource SvgSource
        {
            get { return _svgImageSource; }
        }
    }
}
