/*
 * Serves vector images by name from one resource dictionary and recolours the brushes those images
 * use when the theme or colour set changes. The dictionary is static, so every instance reads and
 * recolours the same entries. InitSvgResource has to run first to install the dictionary, set
 * DefaultImg and apply the current theme's colours. The theme methods find brushes in the shared
 * dictionary by each theme key's ResourceId and copy the theme's colour and opacity into them,
 * while the indexer maps an image name to its "...DrawingImage" entry.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Solvania.Internal.Windows;


namespace Solvania.Renvevel.Ribbon
{
    internal class SvgImageSource
    {
        private static ResourceDictionary _resourceDictionary = new ResourceDictionary();
        private ImageSource _defaultImg;

        public SvgImageSource()
        {

        }

        public void InitSvgResource(ResourceDictionary resourceDictionary)
        {
            // A null or empty argument keeps the existing dictionary, so the default image and the
            // theme colours are read again from it.
            if (resourceDictionary != null && resourceDictionary.Count > 0)
            {
                _resourceDictionary.Clear();
                _resourceDictionary = resourceDictionary;
            }

            DefaultImg = _resourceDictionary["DEFAULTDrawingImage"] as ImageSource;
            // Picks the first merged dictionary of the current theme whose Source path contains
            // the theme's name; a null result is logged by SetResourceDictory, which then returns.
            var themeres = ThemeManager.Instance.Themes[ThemeManager.Instance.CurrentTheme].ThemeResource.MergedDictionaries.FirstOrDefault(mergDic => mergDic.Source.OriginalString.Contains(ThemeManager.Instance.CurrentTheme.ToString()));
            SetResourceDictory(themeres);
        }

        public void SetResourceDictory(ResourceDictionary resource)
        {
            if (resource == null)
            {
                Trace.TraceError("[Exception] ThemedImageSource.OnThemeChanged 未能获取主题资源");
                return;
            }
            // Every key is cast to ComponentResourceKey, so the dictionary must hold only such
            // keys. Only brushes already in the shared dictionary under the key's ResourceId text
            // are touched, and their Color and Opacity are changed in place rather than the entry
            // being replaced, so anything holding those brush instances sees the new colours.
            foreach (ComponentResourceKey item in resource.Keys)
            {
                var target = _resourceDictionary[item.ResourceId.ToString()] as System.Windows.Media.SolidColorBrush;
                if (target != null)
                {
                    var res = resource[item] as System.Windows.Media.SolidColorBrush;
                    if (res != null)
                    {
                        target.Color = res.Color;
                        target.Opacity = res.Opacity;
                    }
                }
            }
        }


        public bool OnThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            // The same theme id leaves nothing to recolour; the method returns true on every path.
            if (e.OldTheme.Id == e.NewTheme.Id)
                return true;

            var themeRes = e.NewTheme.ThemeResource.MergedDictionaries.FirstOrDefault(mergDic =>
                mergDic.Source.OriginalString.Contains(e.NewTheme.Id.ToString()));

            SetResourceDictory(themeRes);
            return true;
        }

        /// <summary>
        ///  主要用于切换颜色集 
        /// </summary>
        /// <param name="resource"></param>
        public void SetColorSetTheme(ResourceDictionary resource)
        {
            if (resource == null)
            {
                Trace.TraceError("[Exception] ThemedImageSource.OnThemeChanged 未能获取主题资源");
                return;
            }
            // Keys come from the merged dictionaries, but values are read through the outer
            // dictionary, whose WPF lookup also searches its merged dictionaries.
            foreach (ResourceDictionary resDic in resource.MergedDictionaries)
                foreach (ComponentResourceKey item in resDic.Keys)
                {
                    var target = _resourceDictionary[item.ResourceId.ToString()] as System.Windows.Media.SolidColorBrush;
                    if (target != null)
                    {
                        var res = resource[item] as System.Windows.Media.SolidColorBrush;
                        if (res != null)
                        {
                            target.Color = res.Color;
                            target.Opacity = res.Opacity;
                        }
                    }
                }
        }


        public ImageSource this[string value]
        {
            get
            {
                // Returns null in the designer instead of touching resources.
                if (Util.IsInDesignMode)
                    return null;

                DrawingImage img = null;
                try
                {
                    // A name containing '$' keeps only its last '/' segment with the surrounding
                    // '$' removed: "Images/$Save$" becomes "Save" and then "SaveDrawingImage". A
                    // missing key gives null, and an exception, for example from a null name, is
                    // logged and also yields null.
                    string key = value.Contains('$') ? value.Split('/').Last().Trim('$') : value;
                    key += "DrawingImage";
                    img = _resourceDictionary[key] as DrawingImage;
                    return img;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.TraceError(ex.Message);
                }
                return img;
            }
        }

        public System.Windows.Media.ImageSource DefaultImg
        {
            get { return _defaultImg; }
            set { _defaultImg = value; }
        }
    }
}
