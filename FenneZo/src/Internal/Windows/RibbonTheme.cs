/*
 * Holds the visual settings for a ribbon (styles, brushes and icon images) as dependency
 * properties on a Freezable, so one theme object can be cloned, frozen and shared. Every property
 * is registered with the Inherits option, so a value set higher in the element tree flows down to
 * descendants that read the same property. The brush, style and tab properties default to null.
 * The six image properties take their default from ComponentManager.Resource<T>, called once per
 * property when the static fields are initialized. The CLR properties only wrap GetValue and
 * SetValue, so anything that sets values through the DependencyProperty objects skips their null
 * checks.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// As a Freezable, an instance becomes read-only once frozen, and any later SetValue then
    /// throws; clones come from CreateInstanceCore plus the base class copying the property values.
    /// </summary>
    [InternalUseOnly]
    public class RibbonTheme : Freezable
    {
        /// <summary>
        /// The properties registered in full here share the same metadata: a null default,
        /// inheritance enabled, and no change callback, so setting a value has no side effect
        /// beyond storing it.
        /// </summary>
        [InternalUseOnly]
        public static readonly DependencyProperty ItemStyleProperty =
            DependencyProperty.Register("ItemStyle", typeof(RibbonItemStyle), typeof(RibbonTheme),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, null));

        [InternalUseOnly]
        public static readonly DependencyProperty MinimizeButtonArrowBrushProperty =
            DependencyProperty.Register("MinimizeButtonArrowBrush", typeof(Brush), typeof(RibbonTheme),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, null));

        [InternalUseOnly]
        public static readonly DependencyProperty MainTabProperty =
            DependencyProperty.Register("MainTab", typeof(TabTheme), typeof(RibbonTheme),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, null));

        [InternalUseOnly]
        public static readonly DependencyProperty PanelBarBackgroundProperty =
            DependencyProperty.Register("PanelBarBackground", typeof(Brush), typeof(RibbonTheme),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, null));

        [InternalUseOnly]
        public static readonly DependencyProperty PanelOuterBorderProperty =
            DependencyProperty.Register("PanelOuterBorder", typeof(Brush), typeof(RibbonTheme),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, null));

        [InternalUseOnly]
        public static readonly DependencyProperty TabOverflowArrowIdleBrushProperty =
            DependencyProperty.Register("TabOverflowArrowIdleBrush", typeof(Brush), typeof(RibbonTheme),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, null));

        [InternalUseOnly]
        public static readonly DependencyProperty TabOverflowArrowHighlightBrushProperty =
            DependencyProperty.Register("TabOverflowArrowHighlightBrush", typeof(Brush), typeof(RibbonTheme),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, null));

        [InternalUseOnly]
        public static readonly DependencyProperty TabBarBorderProperty =
            DependencyProperty.Register("TabBarBorder", typeof(Brush), typeof(RibbonTheme),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, null));

        [InternalUseOnly]
        public static readonly DependencyProperty TabBarBackgroundProperty =
            DependencyProperty.Register("TabBarBackground", typeof(Brush), typeof(RibbonTheme),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, null));

        [InternalUseOnly]
        public static readonly DependencyProperty TabBarBackgroundFloatingProperty =
            DependencyProperty.Register("TabBarBackgroundFloating", typeof(Brush), typeof(RibbonTheme),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, null));

        /// <summary>
        /// The image properties go through the Register&lt;T&gt; helper, so their defaults are
        /// resource-based rather than null.
        /// </summary>
        public static readonly DependencyProperty MinimizeDownImageProperty =
            Register<ImageSource>("MinimizeDownImage", "RibbonMinimizeDownIcon");

        public static readonly DependencyProperty MinimizeUpImageProperty =
            Register<ImageSource>("MinimizeUpImage", "RibbonMinimizeUpIcon");

        public static readonly DependencyProperty PanelPinImageProperty =
            Register<ImageSource>("PanelPinImage", "RibbonPinIcon");

        public static readonly DependencyProperty PanelUnpinImageProperty =
            Register<ImageSource>("PanelUnpinImage", "RibbonUnpinIcon");

        public static readonly DependencyProperty SlimPanelPinImageProperty =
            Register<ImageSource>("SlimPanelPinImage", "SlimRibbonPinIcon");

        public static readonly DependencyProperty SlimPanelUnpinImageProperty =
            Register<ImageSource>("SlimPanelUnpinImage", "SlimRibbonUnpinIcon");

        /// <summary>
        /// Wraps DependencyProperty.Register with this class as owner and T as the property type,
        /// so each image property is declared in one line. The default is computed here, once per
        /// registration, so every RibbonTheme instance reads the same default object until a local
        /// value is set. Example: MinimizeDownImageProperty gets
        /// Resource&lt;ImageSource&gt;("RibbonMinimizeDownIcon") as its default. The options
        /// parameter defaults to Inherits, and no caller in this class overrides it.
        /// </summary>
        private static DependencyProperty Register<T>(string name, string resource,
            FrameworkPropertyMetadataOptions options = FrameworkPropertyMetadataOptions.Inherits)
        {
            return DependencyProperty.Register(name, typeof(T), typeof(RibbonTheme),
                new FrameworkPropertyMetadata(ComponentManager.Resource<T>(resource), options));
        }

        /// <summary>
        /// Freezable requires this override; cloning creates the new empty instance here and then
        /// copies the property values into it, so it must return this exact type.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new RibbonTheme();
        }

        /// <summary>
        /// DefaultValue only informs designers and serializers; the real default is the null given
        /// in the registration metadata.
        /// </summary>
        [DefaultValue(null)]
        [InternalUseOnly]
        public RibbonItemStyle ItemStyle
        {
            get => (RibbonItemStyle)GetValue(ItemStyleProperty);

            set
            {
                // Null is rejected here even though the registered default is null, so once a
                // style is set, this setter cannot put the unset state back; ClearValue can.
                ArgumentNullException.ThrowIfNull(value, "value");
                SetValue(ItemStyleProperty, value);
            }
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public Brush MinimizeButtonArrowBrush
        {
            // The brush wrappers below add no checks, so null is accepted and simply stored as the
            // local value.
            get => (Brush)GetValue(MinimizeButtonArrowBrushProperty);
            set => SetValue(MinimizeButtonArrowBrushProperty, value);
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public TabTheme MainTab
        {
            get => (TabTheme)GetValue(MainTabProperty);

            set
            {
                // Same rule as ItemStyle: a TabTheme can be replaced but not set to null through
                // this setter.
                ArgumentNullException.ThrowIfNull(value, "value");
                SetValue(MainTabProperty, value);
            }
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public Brush PanelBarBackground
        {
            get => (Brush)GetValue(PanelBarBackgroundProperty);
            set => SetValue(PanelBarBackgroundProperty, value);
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public Brush PanelOuterBorder
        {
            get => (Brush)GetValue(PanelOuterBorderProperty);
            set => SetValue(PanelOuterBorderProperty, value);
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public Brush TabBarBorder
        {
            get => (Brush)GetValue(TabBarBorderProperty);
            set => SetValue(TabBarBorderProperty, value);
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public Brush TabBarBackground
        {
            get => (Brush)GetValue(TabBarBackgroundProperty);
            set => SetValue(TabBarBackgroundProperty, value);
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public Brush TabBarBackgroundFloating
        {
            get => (Brush)GetValue(TabBarBackgroundFloatingProperty);
            set => SetValue(TabBarBackgroundFloatingProperty, value);
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public Brush TabOverflowArrowHighlightBrush
        {
            get => (Brush)GetValue(TabOverflowArrowHighlightBrushProperty);
            set => SetValue(TabOverflowArrowHighlightBrushProperty, value);
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public Brush TabOverflowArrowIdleBrush
        {
            get => (Brush)GetValue(TabOverflowArrowIdleBrushProperty);
            set => SetValue(TabOverflowArrowIdleBrushProperty, value);
        }

        public ImageSource MinimizeDownImage
        {
            // Returns the resource-based default unless a local, inherited or styled value has
            // replaced it.
            get => (ImageSource)GetValue(MinimizeDownImageProperty);
            set => SetValue(MinimizeDownImageProperty, value);
        }

        public ImageSource MinimizeUpImage
        {
            get => (ImageSource)GetValue(MinimizeUpImageProperty);
            set => SetValue(MinimizeUpImageProperty, value);
        }

        public ImageSource PanelPinImage
        {
            // The pin and unpin images come in pairs, regular and slim, each pair with its own
            // resource key and its own default.
            get => (ImageSource)GetValue(PanelPinImageProperty);
            set => SetValue(PanelPinImageProperty, value);
        }

        public ImageSource PanelUnpinImage
        {
            get => (ImageSource)GetValue(PanelUnpinImageProperty);
            set => SetValue(PanelUnpinImageProperty, value);
        }

        public ImageSource SlimPanelPinImage
        {
            get => (ImageSource)GetValue(SlimPanelPinImageProperty);
            set => SetValue(SlimPanelPinImageProperty, value);
        }

        public ImageSource SlimPanelUnpinImage
        {
            // Like the other image setters, this one accepts null, which overrides the resource
            // default with no image.
            get => (ImageSource)GetValue(SlimPanelUnpinImageProperty);
            set => SetValue(SlimPanelUnpinImageProperty, value);
        }
    }
}
