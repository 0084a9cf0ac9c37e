/*
 * Button with an image source and an active flag as dependency properties, both available to
 * styles, templates and bindings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Solvania.Windows;

namespace Solvania.Private.InfoCenter
{
    [PrivateUseOnly]
    public class ImageButton : Button
    {
        /// <summary>
        /// Defaults to null; changing it sets no layout or render flags in the metadata.
        /// </summary>
        public static readonly DependencyProperty ImageProperty =DependencyProperty.Register("Image", typeof(ImageSource), typeof(ImageButton), new FrameworkPropertyMetadata(null));

        #region Constructors
        public ImageButton()
            : base()
        { }


        public ImageSource Image
        {
            get { return ((ImageSource)(GetValue(ImageProperty))); }
            set { SetValue(ImageProperty, value); }
        }
        #endregion

        #region Properities

        /// <summary>
        /// Defaults to false; this class only stores the flag and never reads it.
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(ImageButton), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Gets or sets a value indicating whether the button is active.
        /// </summary>
        public bool IsActive
        {
            get { return ((bool)(GetValue(IsActiveProperty))); }
            set { SetValue(IsActiveProperty, value); }
        }
        #endregion
    }
}
