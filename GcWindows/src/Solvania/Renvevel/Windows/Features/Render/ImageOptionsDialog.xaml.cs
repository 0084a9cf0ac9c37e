/*
 * Gives a WPF dialog one dependency property holding a BitmapImage, which starts null.
 */
using Solvania.Renvevel.Windows.Features;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Solvania.Renvevel.Windows.Features.Render
{
    /// <summary>
    /// Interaction logic for ImageOptionsDialog.xaml
    /// </summary>
    public partial class ImageOptionsDialog : Window
    {
        /// <summary>
        /// Registered as "ImageSourceProperty", not "ImageSource", so bindings must use that full
        /// name.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSourceProperty", typeof(BitmapImage), typeof(ImageOptionsDialog), new UIPropertyMetadata());
    }
}
