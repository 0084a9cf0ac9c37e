/*
 * Holds the images and the quick-access item style that a ribbon theme supplies, as dependency
 * properties on a Freezable, so one theme object can be shared, cloned or frozen and its values
 * bound from XAML. Each image property is registered through the private Register<T> helper. That
 * helper takes the default from ComponentManager.Resource<T> with the given resource key, so an
 * unset image falls back to that resource. The item style has no resource default and starts as
 * null until a caller assigns one.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Derives from Freezable, so WPF copies it through CreateInstanceCore when it is cloned, and
    /// once it is frozen every setter below throws InvalidOperationException.
    /// </summary>
    [InternalUseOnly]
    public class ToolBarItemTheme : Freezable
    {
        /// <summary>
        /// Static initializers run once per type, so each resource lookup happens once. The object
        /// it returns is the default shared by every instance, and a value set on one instance
        /// replaces it only there.
        /// </summary>
        public static readonly DependencyProperty InfoCenterSearchImageProperty =
            Register<ImageSource>("InfoCenterSearchImage", "IC_SearchImage");
        public static readonly DependencyProperty InfoCenterSubscriptionImageProperty =
            Register<ImageSource>("InfoCenterSubscriptionImage", "IC_SubscriptionImage");
        public static readonly DependencyProperty InfoCenterCommCenterImageProperty =
            Register<ImageSource>("InfoCenterCommCenterImage", "IC_CommCenterImage");
        public static readonly DependencyProperty InfoCenterFavoritesImageProperty =
            Register<ImageSource>("InfoCenterFavoritesImage", "IC_FavoritesImage");
        public static readonly DependencyProperty InfoCenterExchangeImageProperty =
            Register<ImageSource>("InfoCenterExchangeImage", "IC_ExchangeImage");
        public static readonly DependencyProperty InfoCenterSupportAssistantImageProperty =
            Register<ImageSource>("InfoCenterSupportAssistantImage", "IC_SupportAssistant");
        public static readonly DependencyProperty InfoCenterStayConnectedImageProperty =
            Register<ImageSource>("InfoCenterStayConnectedImage", "IC_StayConnected");
        public static readonly DependencyProperty InfoCenterUserNotLoginImageProperty =
            Register<ImageSource>("InfoCenterUserNotLoginImage", "IC_UserNotLogin");
        public static readonly DependencyProperty InfoCenterUserLoginImageProperty =
            Register<ImageSource>("InfoCenterUserLoginImage", "IC_UserLogin");
        public static readonly DependencyProperty InfoCenterUploadingImageProperty =
            Register<ImageSource>("InfoCenterUploadingImage", "IC_Uploading");
        public static readonly DependencyProperty InfoCenterHelpImageProperty =
            Register<ImageSource>("InfoCenterHelpImage", "IC_HelpImage");

        /// <summary>
        /// Registered under the name QuickAccessToolBarItemStyle, the same name as the CLR wrapper
        /// below, although the field is named ItemStyleProperty. Its default is null rather than a
        /// resource lookup.
        /// </summary>
        [InternalUseOnly]
        public static readonly DependencyProperty ItemStyleProperty =
            DependencyProperty.Register("QuickAccessToolBarItemStyle", typeof(RibbonItemStyle), typeof(ToolBarItemTheme), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Freezable requires this override: Clone and CloneCurrentValue call it to get a fresh
        /// empty instance and then copy the property values onto it.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new ToolBarItemTheme();
        }

        /// <summary>
        /// Every call above uses the default AffectsRender option. The resource key is resolved
        /// here at registration time, not when the property is first read.
        /// </summary>
        private static DependencyProperty Register<T>(string name, string resource, FrameworkPropertyMetadataOptions options = FrameworkPropertyMetadataOptions.AffectsRender)
        {
            return DependencyProperty.Register(name, typeof(T), typeof(ToolBarItemTheme), new FrameworkPropertyMetadata(ComponentManager.Resource<T>(resource), options));
        }

        /// <summary>
        /// Each image wrapper only forwards to GetValue and SetValue. A style, binding or direct
        /// SetValue bypasses the wrapper yet yields the same stored value.
        /// </summary>
        public ImageSource InfoCenterSearchImage
        {
            get => (ImageSource)GetValue(InfoCenterSearchImageProperty);
            set => SetValue(InfoCenterSearchImageProperty, value);
        }

        public ImageSource InfoCenterSubscriptionImage
        {
            get => (ImageSource)GetValue(InfoCenterSubscriptionImageProperty);
            set => SetValue(InfoCenterSubscriptionImageProperty, value);
        }

        public ImageSource InfoCenterCommCenterImage
        {
            get => (ImageSource)GetValue(InfoCenterCommCenterImageProperty);
            set => SetValue(InfoCenterCommCenterImageProperty, value);
        }

        public ImageSource InfoCenterFavoritesImage
        {
            get => (ImageSource)GetValue(InfoCenterFavoritesImageProperty);
            set => SetValue(InfoCenterFavoritesImageProperty, value);
        }

        public ImageSource InfoCenterExchangeImage
        {
            get => (ImageSource)GetValue(InfoCenterExchangeImageProperty);
            set => SetValue(InfoCenterExchangeImageProperty, value);
        }

        public ImageSource InfoCenterSupportAssistantImage
        {
            get => (ImageSource)GetValue(InfoCenterSupportAssistantImageProperty);
            set => SetValue(InfoCenterSupportAssistantImageProperty, value);
        }

        public ImageSource InfoCenterStayConnectedImage
        {
            get => (ImageSource)GetValue(InfoCenterStayConnectedImageProperty);
            set => SetValue(InfoCenterStayConnectedImageProperty, value);
        }

        public ImageSource InfoCenterUserNotLoginImage
        {
            get => (ImageSource)GetValue(InfoCenterUserNotLoginImageProperty);
            set => SetValue(InfoCenterUserNotLoginImageProperty, value);
        }

        public ImageSource InfoCenterUserLoginImage
        {
            get => (ImageSource)GetValue(InfoCenterUserLoginImageProperty);
            set => SetValue(InfoCenterUserLoginImageProperty, value);
        }

        public ImageSource InfoCenterUploadingImage
        {
            get => (ImageSource)GetValue(InfoCenterUploadingImageProperty);
            set => SetValue(InfoCenterUploadingImageProperty, value);
        }

        public ImageSource InfoCenterHelpImage
        {
            get => (ImageSource)GetValue(InfoCenterHelpImageProperty);
            set => SetValue(InfoCenterHelpImageProperty, value);
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public RibbonItemStyle QuickAccessToolBarItemStyle
        {
            get => (RibbonItemStyle)GetValue(ItemStyleProperty);
            set
            {
                // Null is rejected here, yet the registered default is null. The property
                // therefore starts null and can only become null again through ClearValue or a
                // direct SetValue, not through this setter.
                ArgumentNullException.ThrowIfNull(value, nameof(value));
                SetValue(ItemStyleProperty, value);
            }
        }
    }
}
