/*
 * Bundles ribbon layout settings with a large set of brushes and images, so that one object can be
 * pushed onto a FrameworkElement and passed down to everything beneath it. Five layout values
 * (text visibility, item size, collapsed size, collapsed flag and orientation) live in this
 * object's own auto-properties. Every brush, image, gallery mode and the starting-width flag is
 * forwarded to one ItemStyleProperties instance held in PItemStyleProperties. Apply copies the
 * five layout values into the static dependency properties on a target element, makes that element
 * its own host control and hands it the ItemStyleProperties instance. All seven of those
 * properties inherit down the element tree, and the five layout ones also invalidate measure and
 * arrange of the element and its parent.
 */
namespace Solvania.Internal.Windows
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using Solvania.Windows;

    /// <summary>Represents a collection of properties that are shared amongst a group of ribbon controls.</summary>
    /// <exclude/>
    /// <internalonly/>
    [InternalUseOnly]
    public class RibbonItemStyle
    {
        /// <summary>
        /// Sole backing store for every forwarding accessor in the class. It starts as a fresh
        /// instance, so those accessors work on a newly constructed style before anything is
        /// assigned. It must stay non-null, because each forwarding getter and setter dereferences
        /// it without a check. Apply hands this same reference to the element, so it is the object
        /// shared between the style and every element the style was applied to.
        /// </summary>
        private ItemStyleProperties PItemStyleProperties { get; set; } = new ItemStyleProperties();

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public static readonly DependencyProperty CollapsedSizeProperty =
            DependencyProperty.Register("CollapsedSize", typeof(RibbonItemSize?), typeof(FrameworkElement),
                new FrameworkPropertyMetadata((RibbonItemSize?)null, FrameworkPropertyMetadataOptions.Inherits |
                    FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange |
                    FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange));

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public static readonly DependencyProperty HostControlProperty =
            DependencyProperty.Register("HostControl", typeof(FrameworkElement), typeof(FrameworkElement),
                new FrameworkPropertyMetadata((FrameworkElement?)null,
                    FrameworkPropertyMetadataOptions.Inherits));

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public static readonly DependencyProperty IsItemTextVisibleProperty =
            DependencyProperty.Register("IsItemTextVisible", typeof(bool?), typeof(FrameworkElement),
                new FrameworkPropertyMetadata((bool?)null, FrameworkPropertyMetadataOptions.Inherits |
                    FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange |
                    FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange));

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public static readonly DependencyProperty ItemSizeProperty =
            DependencyProperty.Register("ItemSize", typeof(RibbonItemSize?), typeof(FrameworkElement),
                new FrameworkPropertyMetadata((RibbonItemSize?)null, FrameworkPropertyMetadataOptions.Inherits |
                    FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange |
                    FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange));

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public static readonly DependencyProperty ItemOrientationProperty =
            DependencyProperty.Register("ItemOrientation", typeof(Orientation?), typeof(FrameworkElement),
                new FrameworkPropertyMetadata((Orientation?)null, FrameworkPropertyMetadataOptions.Inherits |
                    FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange |
                    FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange));

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public static readonly DependencyProperty IsCollapsedProperty =
            DependencyProperty.Register("IsCollapsed", typeof(bool), typeof(FrameworkElement),
                new FrameworkPropertyMetadata(false,
                    FrameworkPropertyMetadataOptions.Inherits | FrameworkPropertyMetadataOptions.AffectsMeasure |
                    FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                    FrameworkPropertyMetadataOptions.AffectsParentArrange));

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public static readonly DependencyProperty IsPreviewingProperty =
            DependencyProperty.Register("IsPreviewing", typeof(bool), typeof(FrameworkElement),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure));

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public static readonly DependencyProperty ItemStylePropertiesProperty = DependencyProperty.Register(
            "ItemStyleProperties", typeof(ItemStyleProperties), typeof(FrameworkElement),
            new FrameworkPropertyMetadata((ItemStyleProperties?)null,
                FrameworkPropertyMetadataOptions.Inherits |
                FrameworkPropertyMetadataOptions.AffectsRender));

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public bool? IsItemTextVisible { get; set; }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public RibbonItemSize? ItemSize { get; set; }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public RibbonItemSize? CollapsedSize { get; set; }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public bool IsCollapsed { get; set; }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Orientation? ItemOrientation { get; set; }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public GalleryDisplayMode? GalleryDisplayMode
        {
            // Reads from whichever instance PItemStyleProperties holds at the moment of the call,
            // and no default is filled in here. A null comes back as null, meaning the instance
            // records no mode.
            get => PItemStyleProperties.GalleryDisplayMode;
            // Writes into the shared instance, not onto any element. An element that already got
            // this instance through Apply sees the new mode the next time it reads it. The
            // element's dependency property still holds the same reference, though, so WPF raises
            // no change notification and no AffectsRender invalidation, and nothing repaints on
            // its own.
            set => PItemStyleProperties.GalleryDisplayMode = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public bool UseMinWidthAsStartingWidth
        {
            // Unlike the nullable layout values, this is a plain bool. False and never-set
            // therefore look the same through this accessor.
            get => PItemStyleProperties.UseMinWidthAsStartingWidth;
            // Like every forwarding setter, this changes no dependency property, so a value
            // written after Apply starts no measure pass. Even replacing the whole instance would
            // only invalidate rendering, because ItemStylePropertiesProperty carries AffectsRender
            // and Inherits but no measure or arrange flag.
            set => PItemStyleProperties.UseMinWidthAsStartingWidth = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush RibbonTextBoxPromptForeground
        {
            // Each brush accessor pair maps one to one onto the ItemStyleProperties member of the
            // same name. Adding a brush here therefore means adding that member there first. This
            // class keeps no copy of its own and returns whatever the instance currently reports.
            get => PItemStyleProperties.RibbonTextBoxPromptForeground;
            set => PItemStyleProperties.RibbonTextBoxPromptForeground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush TextForeground
        {
            // Worked case of replacing the store. Set TextForeground to brush A, then assign a new
            // ItemStyleProperties through the public property of that name. This getter now
            // returns the new instance's value. A remains only in the old instance and on any
            // element that received the old instance through Apply.
            get => PItemStyleProperties.TextForeground;
            set => PItemStyleProperties.TextForeground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush DisabledTextForeground
        {
            // No fallback applies here. The getter never looks at inherited dependency property
            // values on any element, so it reports only what was written into the instance, not
            // what a control shows.
            get => PItemStyleProperties.DisabledTextForeground;
            set => PItemStyleProperties.DisabledTextForeground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush LoginTextForeground
        {
            get => PItemStyleProperties.LoginTextForeground;
            set => PItemStyleProperties.LoginTextForeground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush QatTextForeground
        {
            get => PItemStyleProperties.QatTextForeground;
            set => PItemStyleProperties.QatTextForeground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush StandardButtonBorderBrush
        {
            // When two styles are given the same ItemStyleProperties instance, a brush set through
            // one is read back through the other, because neither keeps the value itself. The five
            // layout values are not shared this way, since each style stores them in its own
            // auto-properties.
            get => PItemStyleProperties.StandardButtonBorderBrush;
            set => PItemStyleProperties.StandardButtonBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush StandardButtonWithTextBorderBrush
        {
            get => PItemStyleProperties.StandardButtonWithTextBorderBrush;
            set => PItemStyleProperties.StandardButtonWithTextBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush StandardButtonBackground
        {
            // The setter does no validation of its own. Whatever the instance member accepts, null
            // included, is passed straight through.
            get => PItemStyleProperties.StandardButtonBackground;
            set => PItemStyleProperties.StandardButtonBackground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush LargeButtonBorderBrush
        {
            get => PItemStyleProperties.LargeButtonBorderBrush;
            set => PItemStyleProperties.LargeButtonBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ComboBoxBackgroundBrush
        {
            get => PItemStyleProperties.ComboBoxBackgroundBrush;
            set => PItemStyleProperties.ComboBoxBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ComboBoxBorderBrush
        {
            get => PItemStyleProperties.ComboBoxBorderBrush;
            set => PItemStyleProperties.ComboBoxBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ComboBoxRollOverBackgroundBrush
        {
            get => PItemStyleProperties.ComboBoxRollOverBackgroundBrush;
            set => PItemStyleProperties.ComboBoxRollOverBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ComboBoxRollOverBorderBrush
        {
            get => PItemStyleProperties.ComboBoxRollOverBorderBrush;
            set => PItemStyleProperties.ComboBoxRollOverBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ComboBoxSelectBackgroundBrush
        {
            // A brush set before Apply and one set after Apply both reach the element, because
            // Apply passes the instance itself to SetValue rather than a snapshot of its members.
            // Only replacing the instance after Apply leaves an element holding the old one.
            get => PItemStyleProperties.ComboBoxSelectBackgroundBrush;
            set => PItemStyleProperties.ComboBoxSelectBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ComboBoxSelectBorderBrush
        {
            get => PItemStyleProperties.ComboBoxSelectBorderBrush;
            set => PItemStyleProperties.ComboBoxSelectBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ComboBoxButtonRollOverBackgroundBrush
        {
            get => PItemStyleProperties.ComboBoxButtonRollOverBackgroundBrush;
            set => PItemStyleProperties.ComboBoxButtonRollOverBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ComboBoxButtonRollOverBorderBrush
        {
            get => PItemStyleProperties.ComboBoxButtonRollOverBorderBrush;
            set => PItemStyleProperties.ComboBoxButtonRollOverBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ComboBoxButtonPressedBackgroundBrush
        {
            get => PItemStyleProperties.ComboBoxButtonPressedBackgroundBrush;
            set => PItemStyleProperties.ComboBoxButtonPressedBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ComboBoxButtonPressedBorderBrush
        {
            get => PItemStyleProperties.ComboBoxButtonPressedBorderBrush;
            set => PItemStyleProperties.ComboBoxButtonPressedBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonPressedBorderBrush
        {
            // A frozen Brush cannot be edited in place. To change a colour later, assign a
            // different brush through a setter such as this one rather than modifying the brush
            // already returned.
            get => PItemStyleProperties.ToggleButtonPressedBorderBrush;
            set => PItemStyleProperties.ToggleButtonPressedBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonPressedBackgroundBrush
        {
            get => PItemStyleProperties.ToggleButtonPressedBackgroundBrush;
            set => PItemStyleProperties.ToggleButtonPressedBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonRollOverBorderBrush
        {
            get => PItemStyleProperties.ToggleButtonRollOverBorderBrush;
            set => PItemStyleProperties.ToggleButtonRollOverBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonRollOverBackgroundBrush
        {
            get => PItemStyleProperties.ToggleButtonRollOverBackgroundBrush;
            set => PItemStyleProperties.ToggleButtonRollOverBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonCheckedBorderBrush
        {
            // No code links related brushes. Setting a border brush leaves the matching background
            // as it was, so a state shows one new brush beside one old brush unless both setters
            // are called.
            get => PItemStyleProperties.ToggleButtonCheckedBorderBrush;
            set => PItemStyleProperties.ToggleButtonCheckedBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonCheckedBackgroundBrush
        {
            get => PItemStyleProperties.ToggleButtonCheckedBackgroundBrush;
            set => PItemStyleProperties.ToggleButtonCheckedBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonCheckedPressedBorderBrush
        {
            get => PItemStyleProperties.ToggleButtonCheckedPressedBorderBrush;
            set => PItemStyleProperties.ToggleButtonCheckedPressedBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonCheckedPressedBackgroundBrush
        {
            get => PItemStyleProperties.ToggleButtonCheckedPressedBackgroundBrush;
            set => PItemStyleProperties.ToggleButtonCheckedPressedBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonCheckedRollOverBorderBrush
        {
            get => PItemStyleProperties.ToggleButtonCheckedRollOverBorderBrush;
            set => PItemStyleProperties.ToggleButtonCheckedRollOverBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonCheckedRollOverBackgroundBrush
        {
            get => PItemStyleProperties.ToggleButtonCheckedRollOverBackgroundBrush;
            set => PItemStyleProperties.ToggleButtonCheckedRollOverBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonIndeterminateBorderBrush
        {
            // Read before anything is set, this returns whatever the instance created in the
            // PItemStyleProperties initializer holds. This class seeds no value of its own.
            get => PItemStyleProperties.ToggleButtonIndeterminateBorderBrush;
            set => PItemStyleProperties.ToggleButtonIndeterminateBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonIndeterminateBackgroundBrush
        {
            get => PItemStyleProperties.ToggleButtonIndeterminateBackgroundBrush;
            set => PItemStyleProperties.ToggleButtonIndeterminateBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonIndeterminatePressedBorderBrush
        {
            get => PItemStyleProperties.ToggleButtonIndeterminatePressedBorderBrush;
            set => PItemStyleProperties.ToggleButtonIndeterminatePressedBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonIndeterminatePressedBackgroundBrush
        {
            get => PItemStyleProperties.ToggleButtonIndeterminatePressedBackgroundBrush;
            set => PItemStyleProperties.ToggleButtonIndeterminatePressedBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonIndeterminateRollOverBorderBrush
        {
            get => PItemStyleProperties.ToggleButtonIndeterminateRollOverBorderBrush;
            set => PItemStyleProperties.ToggleButtonIndeterminateRollOverBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonIndeterminateRollOverBackgroundBrush
        {
            get => PItemStyleProperties.ToggleButtonIndeterminateRollOverBackgroundBrush;
            set => PItemStyleProperties.ToggleButtonIndeterminateRollOverBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonIndeterminateMiddleBorderBrush
        {
            get => PItemStyleProperties.ToggleButtonIndeterminateMiddleBorderBrush;
            set => PItemStyleProperties.ToggleButtonIndeterminateMiddleBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToggleButtonIndeterminateInnerBorderBrush
        {
            get => PItemStyleProperties.ToggleButtonIndeterminateInnerBorderBrush;
            set => PItemStyleProperties.ToggleButtonIndeterminateInnerBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush PressedButtonBorderBrush
        {
            get => PItemStyleProperties.PressedButtonBorderBrush;
            set => PItemStyleProperties.PressedButtonBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush PressedButtonBackgroundBrush
        {
            get => PItemStyleProperties.PressedButtonBackgroundBrush;
            set => PItemStyleProperties.PressedButtonBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush RollOverButtonBorderBrush
        {
            get => PItemStyleProperties.RollOverButtonBorderBrush;
            set => PItemStyleProperties.RollOverButtonBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush RollOverButtonBackgroundBrush
        {
            get => PItemStyleProperties.RollOverButtonBackgroundBrush;
            set => PItemStyleProperties.RollOverButtonBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush RollOverListButtonBackgroundBrush
        {
            get => PItemStyleProperties.RollOverListButtonBackgroundBrush;
            set => PItemStyleProperties.RollOverListButtonBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ActiveButtonBorderBrush
        {
            get => PItemStyleProperties.ActiveButtonBorderBrush;
            set => PItemStyleProperties.ActiveButtonBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ActiveButtonBackgroundBrush
        {
            get => PItemStyleProperties.ActiveButtonBackgroundBrush;
            set => PItemStyleProperties.ActiveButtonBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush RollOverActiveButtonBorderBrush
        {
            get => PItemStyleProperties.RollOverActiveButtonBorderBrush;
            set => PItemStyleProperties.RollOverActiveButtonBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush RollOverActiveButtonBackgroundBrush
        {
            get => PItemStyleProperties.RollOverActiveButtonBackgroundBrush;
            set => PItemStyleProperties.RollOverActiveButtonBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush VerticalScrollbarThumbFillBrush
        {
            // An element applied before the instance was replaced still holds the old instance in
            // ItemStylePropertiesProperty. A scrollbar brush set now therefore reaches only
            // elements applied after the replacement, or elements on which Apply is called again.
            get => PItemStyleProperties.VerticalScrollbarThumbFillBrush;
            set => PItemStyleProperties.VerticalScrollbarThumbFillBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush VerticalScrollbarTrackBackgroundBrush
        {
            get => PItemStyleProperties.VerticalScrollbarTrackBackgroundBrush;
            set => PItemStyleProperties.VerticalScrollbarTrackBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush VerticalScrollbarTrackBorderBrush
        {
            get => PItemStyleProperties.VerticalScrollbarTrackBorderBrush;
            set => PItemStyleProperties.VerticalScrollbarTrackBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush CheckBoxBorderBrush
        {
            get => PItemStyleProperties.CheckBoxBorderBrush;
            set => PItemStyleProperties.CheckBoxBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush CheckBoxBackGroundBrush
        {
            get => PItemStyleProperties.CheckBoxBackGroundBrush;
            set => PItemStyleProperties.CheckBoxBackGroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush CheckBoxRollOverBorderBrush
        {
            get => PItemStyleProperties.CheckBoxRollOverBorderBrush;
            set => PItemStyleProperties.CheckBoxRollOverBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush CheckBoxRollOverBackgroundBrush
        {
            get => PItemStyleProperties.CheckBoxRollOverBackgroundBrush;
            set => PItemStyleProperties.CheckBoxRollOverBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush CheckBoxPressedBorderBrush
        {
            get => PItemStyleProperties.CheckBoxPressedBorderBrush;
            set => PItemStyleProperties.CheckBoxPressedBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush CheckBoxPressedBackgroundBrush
        {
            get => PItemStyleProperties.CheckBoxPressedBackgroundBrush;
            set => PItemStyleProperties.CheckBoxPressedBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush VerticalScrollbarThumbRolloverGradientBrush
        {
            get => PItemStyleProperties.VerticalScrollbarThumbRolloverGradientBrush;
            set => PItemStyleProperties.VerticalScrollbarThumbRolloverGradientBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush VerticalScrollbarThumbRolloverBorderBrush
        {
            get => PItemStyleProperties.VerticalScrollbarThumbRolloverBorderBrush;
            set => PItemStyleProperties.VerticalScrollbarThumbRolloverBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush SeparatorBrush
        {
            // Nothing is cached between calls. Each access goes through PItemStyleProperties
            // again, so a read always sees the latest value in the current instance.
            get => PItemStyleProperties.SeparatorBrush;
            set => PItemStyleProperties.SeparatorBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ListBoxSeparatorBrush
        {
            get => PItemStyleProperties.ListBoxSeparatorBrush;
            set => PItemStyleProperties.ListBoxSeparatorBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ArrowBrush
        {
            get => PItemStyleProperties.ArrowBrush;
            set => PItemStyleProperties.ArrowBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ComboBoxArrowBrush
        {
            get => PItemStyleProperties.ComboBoxArrowBrush;
            set => PItemStyleProperties.ComboBoxArrowBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush GalleryBackgroundFillBrush
        {
            get => PItemStyleProperties.GalleryBackgroundFillBrush;
            set => PItemStyleProperties.GalleryBackgroundFillBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ListHeaderBackgroundBrush
        {
            get => PItemStyleProperties.ListHeaderBackgroundBrush;
            set => PItemStyleProperties.ListHeaderBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush SliderTickBrush
        {
            get => PItemStyleProperties.SliderTickBrush;
            set => PItemStyleProperties.SliderTickBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush SliderThumbBrush
        {
            get => PItemStyleProperties.SliderThumbBrush;
            set => PItemStyleProperties.SliderThumbBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush SliderTrackDecreaseBackgroundBrush
        {
            get => PItemStyleProperties.SliderTrackDecreaseBackgroundBrush;
            set => PItemStyleProperties.SliderTrackDecreaseBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush SliderThumbInactiveBrush
        {
            get => PItemStyleProperties.SliderThumbInactiveBrush;
            set => PItemStyleProperties.SliderThumbInactiveBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush SliderTextForegroundBrush
        {
            get => PItemStyleProperties.SliderTextForegroundBrush;
            set => PItemStyleProperties.SliderTextForegroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush SliderTextBoxBorderBrush
        {
            get => PItemStyleProperties.SliderTextBoxBorderBrush;
            set => PItemStyleProperties.SliderTextBoxBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush SliderTextBoxBackgroundBrush
        {
            get => PItemStyleProperties.SliderTextBoxBackgroundBrush;
            set => PItemStyleProperties.SliderTextBoxBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush SliderBorderBrush
        {
            get => PItemStyleProperties.SliderBorderBrush;
            set => PItemStyleProperties.SliderBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush SliderBackground
        {
            get => PItemStyleProperties.SliderBackground;
            set => PItemStyleProperties.SliderBackground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush SpinnerBorderBrush
        {
            get => PItemStyleProperties.SpinnerBorderBrush;
            set => PItemStyleProperties.SpinnerBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush SpinnerBackgroundBrush
        {
            get => PItemStyleProperties.SpinnerBackgroundBrush;
            set => PItemStyleProperties.SpinnerBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush SpinnerButtonArrowBrush
        {
            get => PItemStyleProperties.SpinnerButtonArrowBrush;
            set => PItemStyleProperties.SpinnerButtonArrowBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ComboBoxDropDownBorderBrush
        {
            get => PItemStyleProperties.ComboBoxDropDownBorderBrush;
            set => PItemStyleProperties.ComboBoxDropDownBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ComboBoxDropDownBackgroundBrush
        {
            get => PItemStyleProperties.ComboBoxDropDownBackgroundBrush;
            set => PItemStyleProperties.ComboBoxDropDownBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ResizeControlBorderBrush
        {
            get => PItemStyleProperties.ResizeControlBorderBrush;
            set => PItemStyleProperties.ResizeControlBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ResizeControlBackgroundBrush
        {
            get => PItemStyleProperties.ResizeControlBackgroundBrush;
            set => PItemStyleProperties.ResizeControlBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush MenuItemListBoxBorderBrush
        {
            get => PItemStyleProperties.MenuItemListBoxBorderBrush;
            set => PItemStyleProperties.MenuItemListBoxBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush MenuItemListBoxBackgroundBrush
        {
            get => PItemStyleProperties.MenuItemListBoxBackgroundBrush;
            set => PItemStyleProperties.MenuItemListBoxBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush MenuItemListBoxRollOverBorderBrush
        {
            get => PItemStyleProperties.MenuItemListBoxRollOverBorderBrush;
            set => PItemStyleProperties.MenuItemListBoxRollOverBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush MenuItemListBoxRollOverBackgroundBrush
        {
            get => PItemStyleProperties.MenuItemListBoxRollOverBackgroundBrush;
            set => PItemStyleProperties.MenuItemListBoxRollOverBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush GalleryOutermostBorderBrush
        {
            get => PItemStyleProperties.GalleryOutermostBorderBrush;
            set => PItemStyleProperties.GalleryOutermostBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush DropDownListBoxBorderBrush
        {
            get => PItemStyleProperties.DropDownListBoxBorderBrush;
            set => PItemStyleProperties.DropDownListBoxBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush DropDownListBoxBackgroundBrush
        {
            get => PItemStyleProperties.DropDownListBoxBackgroundBrush;
            set => PItemStyleProperties.DropDownListBoxBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush TextBoxForeground
        {
            // TextBoxForeground and TextForeground forward to separate members of the instance.
            // Setting one never updates the other.
            get => PItemStyleProperties.TextBoxForeground;
            set => PItemStyleProperties.TextBoxForeground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush TextBoxBackground
        {
            get => PItemStyleProperties.TextBoxBackground;
            set => PItemStyleProperties.TextBoxBackground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush DisabledTextBoxBackground
        {
            get => PItemStyleProperties.DisabledTextBoxBackground;
            set => PItemStyleProperties.DisabledTextBoxBackground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush TextBoxBorderBrush
        {
            get => PItemStyleProperties.TextBoxBorderBrush;
            set => PItemStyleProperties.TextBoxBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush TextBoxRollOverBorderBrush
        {
            get => PItemStyleProperties.TextBoxRollOverBorderBrush;
            set => PItemStyleProperties.TextBoxRollOverBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public ImageSource CheckBoxCheckedImage
        {
            // The ImageSource accessors forward exactly like the brush ones, with no conversion or
            // caching, reading and writing whichever instance is current.
            get => PItemStyleProperties.CheckBoxCheckedImage;
            set => PItemStyleProperties.CheckBoxCheckedImage = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public ImageSource CheckBoxIndeterminateImage
        {
            get => PItemStyleProperties.CheckBoxIndeterminateImage;
            set => PItemStyleProperties.CheckBoxIndeterminateImage = value;
        }

        /// <exclude/>
        /// <privateuseonly/>
        [PrivateUseOnly]
        public ItemStyleProperties ItemStyleProperties
        {
            // Returns the live instance, not a copy. Writing to a member of the returned object
            // has the same effect as the matching forwarding setter on this class, and any element
            // holding the same instance sees the change too.
            get => PItemStyleProperties;
            // Swaps the target of every forwarding accessor at once. Elements already applied keep
            // the previous instance until Apply runs again. The setter accepts null, but the next
            // forwarding getter or setter would then throw a NullReferenceException, so callers
            // must supply an instance.
            set => PItemStyleProperties = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ListBoxRollOverBackgroundBrush
        {
            // Forwards through the private PItemStyleProperties property rather than through the
            // public ItemStyleProperties accessor. Both resolve to the same instance, so the two
            // paths always agree.
            get => PItemStyleProperties.ListBoxRollOverBackgroundBrush;
            set => PItemStyleProperties.ListBoxRollOverBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ListBoxRollOverBorderBrush
        {
            get => PItemStyleProperties.ListBoxRollOverBorderBrush;
            set => PItemStyleProperties.ListBoxRollOverBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ListBoxSelectBackgroundBrush
        {
            get => PItemStyleProperties.ListBoxSelectBackgroundBrush;
            set => PItemStyleProperties.ListBoxSelectBackgroundBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ListBoxSelectBorderBrush
        {
            get => PItemStyleProperties.ListBoxSelectBorderBrush;
            set => PItemStyleProperties.ListBoxSelectBorderBrush = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToolBarStyleButtonListBoxBackground
        {
            get => PItemStyleProperties.ToolBarStyleButtonListBoxBackground;
            set => PItemStyleProperties.ToolBarStyleButtonListBoxBackground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ToolBarStyleMenuTextBlockBackground
        {
            get => PItemStyleProperties.ToolBarStyleMenuTextBlockBackground;
            set => PItemStyleProperties.ToolBarStyleMenuTextBlockBackground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ContextMenuItemRollOverBackground
        {
            get => PItemStyleProperties.ContextMenuItemRollOverBackground;
            set => PItemStyleProperties.ContextMenuItemRollOverBackground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ContextMenuItemRollOverBorder
        {
            get => PItemStyleProperties.ContextMenuItemRollOverBorder;
            set => PItemStyleProperties.ContextMenuItemRollOverBorder = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ContextMenuDisabledItemRollOverBackground
        {
            get => PItemStyleProperties.ContextMenuDisabledItemRollOverBackground;
            set => PItemStyleProperties.ContextMenuDisabledItemRollOverBackground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ContextMenuDisabledItemRollOverBorder
        {
            get => PItemStyleProperties.ContextMenuDisabledItemRollOverBorder;
            set => PItemStyleProperties.ContextMenuDisabledItemRollOverBorder = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ContextMenuItemGlyphFill
        {
            // Enabled and disabled glyph fills are separate members. This class never falls back
            // from a disabled variant that was left unset to the enabled one.
            get => PItemStyleProperties.ContextMenuItemGlyphFill;
            set => PItemStyleProperties.ContextMenuItemGlyphFill = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ContextMenuDisabledItemGlyphFill
        {
            get => PItemStyleProperties.ContextMenuDisabledItemGlyphFill;
            set => PItemStyleProperties.ContextMenuDisabledItemGlyphFill = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ContextMenuItemGlyphPanelBackground
        {
            get => PItemStyleProperties.ContextMenuItemGlyphPanelBackground;
            set => PItemStyleProperties.ContextMenuItemGlyphPanelBackground = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public Brush ContextMenuItemGlyphPanelBorder
        {
            get => PItemStyleProperties.ContextMenuItemGlyphPanelBorder;
            set => PItemStyleProperties.ContextMenuItemGlyphPanelBorder = value;
        }

        /// <exclude/>
        /// <internalonly/>
        [InternalUseOnly]
        public ImageSource ToolBarStyleButtonListCheckedItemImage
        {
            // Apply never reads this or any other forwarded member individually. The image reaches
            // an element only as part of the instance passed through ItemStylePropertiesProperty.
            get => PItemStyleProperties.ToolBarStyleButtonListCheckedItemImage;
            set => PItemStyleProperties.ToolBarStyleButtonListCheckedItemImage = value;
        }

        /// <exclude/>
        public void Apply(FrameworkElement elem)
        {
            // Copies the current values as local values on elem. elem must be non-null, or this
            // first call throws and nothing is applied, and Apply must run on elem's dispatcher
            // thread, since SetValue checks access. A null here is set as a local value, not
            // cleared. Example: an ancestor has IsItemTextVisible true and this style has null.
            // Elem then reads null instead of inheriting true, and its descendants inherit that
            // null.
            elem.SetValue(IsItemTextVisibleProperty, IsItemTextVisible);
            // CollapsedSize is set even when it is null, so a collapsed size given further up the
            // tree stops at elem in the same way as the text-visibility value.
            elem.SetValue(CollapsedSizeProperty, CollapsedSize);
            // IsCollapsed is a plain bool, so Apply always writes a definite value. Example: a
            // fresh style has false, so applying it to an element under a collapsed ancestor sets
            // false locally. That element and its descendants then read false, not the inherited
            // true.
            elem.SetValue(IsCollapsedProperty, IsCollapsed);
            // Each of these layout properties queues measure and arrange invalidation for elem and
            // its parent. WPF handles the queued work together on the next layout pass, so setting
            // the five values in sequence does not lay out the element five times.
            elem.SetValue(ItemSizeProperty, ItemSize);
            // These are snapshots of plain auto-properties. Changing ItemSize, ItemOrientation or
            // the other layout values on the style afterwards does not reach elem until Apply is
            // called again. IsPreviewingProperty is never set here, and it neither inherits nor
            // affects anything but measure.
            elem.SetValue(ItemOrientationProperty, ItemOrientation);
            // Elem records itself as host, and through inheritance each descendant reads elem as
            // its HostControl. A nested element that receives its own Apply becomes the host for
            // its subtree instead. Elements outside any applied subtree read the registered
            // default, null.
            elem.SetValue(HostControlProperty, elem);
            // Passes the shared instance itself, so every element this style is applied to holds
            // the same object. Brush changes made later through this style show up in all of them
            // when next read, but only a change of reference makes WPF raise a change and the
            // AffectsRender invalidation.
            elem.SetValue(ItemStylePropertiesProperty, PItemStyleProperties);
        }
    }
}
