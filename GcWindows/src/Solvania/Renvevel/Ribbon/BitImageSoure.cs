/*
 * Bitmap images of customization files that have no SVG image of the same name. The image name is
 * a file, found as given or beside the customization file, with the extensions .png, .bmp and .ico
 * tried when it has none. A proxy per file, name and size is kept; a theme change asks the
 * proxies' bindings to read their image again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Solvania.Internal.Windows;

namespace Solvania.Renvevel.Ribbon
{
    /// <summary>A bitmap image that bindings read through Image.</summary>
    internal class BitImgProxy : INotifyPropertyChanged
    {
        private readonly string _path;
        private ImageSource _image;

        public BitImgProxy(string path)
        {
            _path = path;
        }

        public ImageSource Image
        {
            get
            {
                if (_image == null)
                {
                    var image = new BitmapImage();
                    image.BeginInit();
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.UriSource = new Uri(_path, UriKind.Absolute);
                    image.EndInit();
                    image.Freeze();
                    _image = image;
                }
                return _image;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void Refresh()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Image)));
        }
    }

    internal class BitImageSoure
    {
        private static readonly string[] Extensions = { ".png", ".bmp", ".ico" };
        private readonly Dictionary<string, BitImgProxy> _proxies = new Dictionary<string, BitImgProxy>();

        /// <summary>The proxy of the image, or null when no such file exists.</summary>
        public object GetImgProxy(ImageInfo info)
        {
            if (_proxies.TryGetValue(info.Key, out BitImgProxy proxy))
                return proxy;
            string path = FindImageFile(info.FileName, info.ImgName);
            if (path == null)
                return null;
            proxy = new BitImgProxy(path);
            _proxies[info.Key] = proxy;
            return proxy;
        }

        public void OnThemeChanged(object sender, ThemeChangedEventArgs e)
        {
            foreach (BitImgProxy proxy in _proxies.Values)
                proxy.Refresh();
        }

        private static string FindImageFile(string fileName, string imgName)
        {
            if (string.IsNullOrEmpty(imgName))
                return null;
            var candidates = new List<string> { imgName };
            if (!string.IsNullOrEmpty(fileName) && !Path.IsPathRooted(imgName))
                candidates.Add(Path.Combine(Path.GetDirectoryName(fileName) ?? string.Empty, imgName));
            foreach (string candidate in candidates.ToArray())
                if (!Path.HasExtension(candidate))
                    foreach (string extension in Extensions)
                        candidates.Add(candidate + extension);
            foreach (string candidate in candidates)
                if (Path.IsPathRooted(candidate) && File.Exists(candidate))
                    return candidate;
            return null;
        }
    }
}
