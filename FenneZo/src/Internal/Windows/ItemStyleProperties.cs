#pragma warning disable 1591
namespace Solvania.Internal.Windows
{
    using System;
    using System.ComponentModel;
    using System.Resources;
    using Solvania.Windows;
    using System.Windows;
    using System.Windows.Media;


    /// <summary>
    /// As an INotifyPropertyChanged source, an instance can stand behind WPF bindings without being
    /// a DependencyObject. The binding engine subscribes to PropertyChanged and refreshes the
    /// bindings whose path matches the name raised.
    /// </summary>
    [PrivateUseOnly]
    public class ItemStyleProperties : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts empty, meaning no mode has been chosen. The setter's lifted equality treats two
        /// empty values as equal, so clearing an already-empty mode raises nothing.
        /// </summary>
        Nullable<GalleryDisplayMode> _nGalleryDisplayMode;
        /// <summary>
        /// Starts false, the default for a Boolean field, and only an actual flip of the value
        /// raises a notification.
        /// </summary>
        Boolean _bUseMinWidthAsStartingWidth;
        /// <summary>
        /// Text brushes. Like every reference field below, each starts null, so a binding reads
        /// null until some caller assigns a brush.
        /// </summary>
        Brush _ribbonTextBoxPromptForeground;
        Brush _textForeground;
        Brush _disabledTextForeground;
        Brush _loginTextForeground;
        Brush _qatTextForeground;

        /// <summary>
        /// Button and combo box brushes, split by visual state (normal, roll-over, select, pressed)
        /// and by part (background versus border). Each entry of a state pair is stored and
        /// announced on its own.
        /// </summary>
        Brush _standardButtonBorderBrush;
        Brush _standardButtonWithTextBorderBrush;
        Brush _standardButtonBackground;
        Brush _largeButtonBorderBrush;
        Brush _comboBoxBackgroundBrush;
        Brush _comboBoxBorderBrush;
        Brush _comboBoxRollOverBackgroundBrush;
        Brush _comboBoxRollOverBorderBrush;
        Brush _comboBoxSelectBackgroundBrush;
        Brush _comboBoxSelectBorderBrush;
        Brush _comboBoxButtonRollOverBackgroundBrush;
        Brush _comboBoxButtonRollOverBorderBrush;
        Brush _comboBoxButtonPressedBackgroundBrush;
        Brush _comboBoxButtonPressedBorderBrush;

        /// <summary>
        /// Toggle button brushes for the pressed, roll-over, checked, indeterminate and combined
        /// states, each as a background and border pair; the indeterminate state also has middle
        /// and inner border brushes. The plain button pressed and roll-over brushes follow.
        /// </summary>
        Brush _toggleButtonPressedBackgroundBrush;
        Brush _toggleButtonPressedBorderBrush;
        Brush _toggleButtonRollOverBackgroundBrush;
        Brush _toggleButtonRollOverBorderBrush;
        Brush _toggleButtonCheckedBackgroundBrush;
        Brush _toggleButtonCheckedBorderBrush;
        Brush _toggleButtonCheckedPressedBackgroundBrush;
        Brush _toggleButtonCheckedPressedBorderBrush;
        Brush _toggleButtonCheckedRollOverBackgroundBrush;
        Brush _toggleButtonCheckedRollOverBorderBrush;
        Brush _toggleButtonIndeterminateBackgroundBrush;
        Brush _toggleButtonIndeterminateBorderBrush;
        Brush _toggleButtonIndeterminatePressedBackgroundBrush;
        Brush _toggleButtonIndeterminatePressedBorderBrush;
        Brush _toggleButtonIndeterminateRollOverBackgroundBrush;
        Brush _toggleButtonIndeterminateRollOverBorderBrush;
        Brush _toggleButtonIndeterminateMiddleBorderBrush;
        Brush _toggleButtonIndeterminateInnerBorderBrush;
        Brush _pressedButtonBorderBrush;
        Brush _pressedButtonBackgroundBrush;
        Brush _rollOverButtonBorderBrush;
        Brush _rollOverButtonBackgroundBrush;
        Brush _rollOverListButtonBackgroundBrush;

        /// <summary>
        /// Active button, vertical scrollbar track and thumb fill, and check box brushes. No field
        /// here is derived from another, so setting one never changes a neighbour.
        /// </summary>
        Brush _activeButtonBorderBrush;
        Brush _activeButtonBackgroundBrush;
        Brush _rollOverActiveButtonBorderBrush;
        Brush _rollOverActiveButtonBackgroundBrush;
        Brush _verticalScrollbarThumbFillBrush;
        Brush _verticalScrollbarTrackBackgroundBrush;
        Brush _verticalScrollbarTrackBorderBrush;
        Brush _checkBoxBorderBrush;
        Brush _checkBoxBackGroundBrush;
        Brush _checkBoxRollOverBorderBrush;
        Brush _checkBoxRollOverBackgroundBrush;
        Brush _checkBoxPressedBorderBrush;
        Brush _checkBoxPressedBackgroundBrush;

        /// <summary>
        /// Scrollbar thumb roll-over, separators, arrows, gallery fill and list header brushes.
        /// </summary>
        Brush _verticalScrollbarThumbRolloverGradientBrush;
        Brush _verticalScrollbarThumbRolloverBorderBrush;
        Brush _separatorBrush;
        Brush _listBoxSeparatorBrush;
        Brush _arrowBrush;
        Brush _comboBoxArrowBrush;
        Brush _galleryBackgroundFillBrush;
        Brush _listHeaderBackgroundBrush;

        /// <summary>
        /// Slider parts: tick marks, the thumb in active and inactive form, the track's decrease
        /// side, the value text box's text, border and background, and the slider's own border and
        /// background.
        /// </summary>
        Brush _sliderTickBrush;
        Brush _sliderThumbBrush;
        Brush _sliderTrackDecreaseBackgroundBrush;
        Brush _sliderThumbInactiveBrush;
        Brush _sliderTextForegroundBrush;
        Brush _sliderTextBoxBorderBrush;
        Brush _sliderTextBoxBackgroundBrush;
        Brush _sliderBorderBrush;
        Brush _sliderBackground;

        /// <summary>
        /// Spinner border, background and arrow brushes, independent of the slider's brushes of
        /// similar role.
        /// </summary>
        Brush _spinnerBorderBrush;
        Brush _spinnerBackgroundBrush;
        Brush _spinnerButtonArrowBrush;

        /// <summary>
        /// Brushes for the combo box's drop-down part, held apart from the closed combo box brushes
        /// above.
        /// </summary>
        Brush _comboBoxDropDownBorderBrush;
        Brush _comboBoxDropDownBackgroundBrush;

        /// <summary>
        /// Border and background brushes for the resize control.
        /// </summary>
        Brush _resizeControlBorderBrush;
        Brush _resizeControlBackgroundBrush;

        /// <summary>
        /// Menu item list box brushes in normal and roll-over form, plus the gallery's outermost
        /// border and the drop-down list box brushes.
        /// </summary>
        Brush _menuItemListBoxBorderBrush;
        Brush _menuItemListBoxBackgroundBrush;
        Brush _menuItemListBoxRollOverBorderBrush;
        Brush _menuItemListBoxRollOverBackgroundBrush;
        Brush _galleryOutermostBorderBrush;
        Brush _dropDownListBoxBorderBrush;
        Brush _dropDownListBoxBackgroundBrush;

        /// <summary>
        /// Text box brushes, including a separate background for the disabled state, so disabling a
        /// box can change its fill without touching TextBoxBackground.
        /// </summary>
        Brush _textBoxForeground;
        Brush _textBoxBackground;
        Brush _disabledTextBoxBackground;
        Brush _textBoxBorderBrush;
        Brush _textBoxRollOverBorderBrush;
        /// <summary>
        /// These two hold ImageSource rather than Brush but follow the same reference comparison
        /// and notification path; the list box roll-over and select brushes follow them.
        /// </summary>
        ImageSource _checkBoxCheckedImage;
        ImageSource _checkBoxIndeterminateImage;
        Brush _listBoxRollOverBackgroundBrush;
        Brush _listBoxRollOverBorderBrush;
        Brush _listBoxSelectBackgroundBrush;
        Brush _listBoxSelectBorderBrush;

        /// <summary>
        /// Tool bar style brushes and the image shown for a checked item in a tool bar style button
        /// list.
        /// </summary>
        Brush _toolBarStyleButtonListBoxBackground;
        Brush _toolBarStyleMenuTextBlockBackground;
        ImageSource _toolBarStyleButtonListCheckedItemImage;

        /// <summary>
        /// Context menu roll-over brushes, with separate values for disabled items so hovering a
        /// disabled entry can look different.
        /// </summary>
        Brush _contextMenuItemRollOverBackground;
        Brush _contextMenuItemRollOverBorder;
        Brush _contextMenuDisabledItemRollOverBackground;
        Brush _contextMenuDisabledItemRollOverBorder;

        /// <summary>
        /// Context menu glyph fill for enabled and disabled items, and the brushes for the panel
        /// behind the glyph.
        /// </summary>
        Brush _contextMenuItemGlyphFill;
        Brush _contextMenuDisabledItemGlyphFill;
        Brush _contextMenuItemGlyphPanelBackground;
        Brush _contextMenuItemGlyphPanelBorder;

        static ItemStyleProperties _spThis = new ItemStyleProperties();

        public ItemStyleProperties()
        {
            throw new Exception("NotImplementedYet");
        }

        static internal ItemStyleProperties Default
        {
            get
            {
                return _spThis;
            }
        }

        /// <summary>
        /// Exposes the nullable display mode. Reading returns exactly what is stored, including an
        /// empty value, and never substitutes a default mode.
        /// </summary>
        [PrivateUseOnly]
        public Nullable<GalleryDisplayMode> GalleryDisplayMode
        {
            get
            {
                return _nGalleryDisplayMode;
            }
            set
            {
                // The lifted comparison works like this: empty against empty is equal and returns
                // here; empty against a mode, or two different modes, falls through. For example,
                // with the stored value empty, setting empty raises nothing; setting a mode stores
                // it and raises one event; setting that same mode again raises nothing.
                if (_nGalleryDisplayMode == value)
                    return;

                _nGalleryDisplayMode = value;
                // nameof yields the compile-time string of the property name, so renaming the
                // property keeps the notification name in step with the binding paths that listen
                // for it.
                NotifyPropertyChanged(nameof(GalleryDisplayMode));
            }
        }

        /// <summary>
        /// A Boolean flag exposed next to the brushes; setting it changes no other property.
        /// </summary>
        [PrivateUseOnly]
        public Boolean UseMinWidthAsStartingWidth
        {
            get
            {
                return _bUseMinWidthAsStartingWidth;
            }
            set
            {
                // Example: with false stored, setting false returns here; setting true stores true
                // and raises one event; setting true again returns here. Repeated assignment of
                // the same value therefore costs no binding refresh.
                if (_bUseMinWidthAsStartingWidth == value)
                    return;

                _bUseMinWidthAsStartingWidth = value;
                NotifyPropertyChanged(nameof(UseMinWidthAsStartingWidth));
            }
        }

        /// <summary>
        /// Prompt text brush for the ribbon text box, stored apart from TextBoxForeground so that
        /// prompt text and typed text can differ.
        /// </summary>
        [PrivateUseOnly]
        public Brush RibbonTextBoxPromptForeground
        {
            get
            {
                return _ribbonTextBoxPromptForeground;
            }
            set
            {
                // Brush has no == overload, so this is a reference comparison. The same instance
                // returns early, while a fresh SolidColorBrush of the same colour counts as a
                // change and is announced.
                if (_ribbonTextBoxPromptForeground == value)
                    return;

                // The field is written before the event is raised, so any handler that reads the
                // property back already sees the new brush.
                _ribbonTextBoxPromptForeground = value;
                NotifyPropertyChanged(nameof(RibbonTextBoxPromptForeground));
            }
        }

        /// <summary>
        /// General text brush. It is independent of DisabledTextForeground: changing one leaves the
        /// other as it was.
        /// </summary>
        [PrivateUseOnly]
        public Brush TextForeground
        {
            get
            {
                return _textForeground;
            }
            set
            {
                // Null is accepted like any brush. Assigning null over a brush stores null and
                // notifies; assigning null over null returns here.
                if (_textForeground == value)
                    return;

                _textForeground = value;
                NotifyPropertyChanged(nameof(TextForeground));
            }
        }

        /// <summary>
        /// Text brush for the disabled state, read by bindings separately from TextForeground.
        /// </summary>
        [PrivateUseOnly]
        public Brush DisabledTextForeground
        {
            get
            {
                return _disabledTextForeground;
            }
            set
            {
                if (_disabledTextForeground == value)
                    return;

                // Stored first, then announced, the same order every setter here keeps.
                _disabledTextForeground = value;
                NotifyPropertyChanged(nameof(DisabledTextForeground));
            }
        }

        /// <summary>
        /// Unlike its neighbours, this property carries no PrivateUseOnly attribute, but its
        /// getter, guard and notification behave the same way.
        /// </summary>
        public Brush LoginTextForeground
        {
            get
            {
                return _loginTextForeground;
            }
            set
            {
                if (_loginTextForeground == value)
                    return;

                _loginTextForeground = value;
                NotifyPropertyChanged(nameof(LoginTextForeground));
            }
        }

        /// <summary>
        /// Also without the attribute, and otherwise shaped like the other text brushes.
        /// </summary>
        public Brush QatTextForeground
        {
            get
            {
                return _qatTextForeground;
            }
            set
            {
                // The guard reads through the getter instead of the field. The getter returns
                // _qatTextForeground unchanged, so the result is the same reference comparison as
                // in the other setters.
                if (QatTextForeground == value)
                    return;

                _qatTextForeground = value;
                NotifyPropertyChanged(nameof(QatTextForeground));
            }
        }

        /// <summary>
        /// Border brush for standard buttons, separate from the variant used when the button shows
        /// text.
        /// </summary>
        [PrivateUseOnly]
        public Brush StandardButtonBorderBrush
        {
            get
            {
                return _standardButtonBorderBrush;
            }
            set
            {
                if (_standardButtonBorderBrush == value)
                    return;

                _standardButtonBorderBrush = value;
                NotifyPropertyChanged(nameof(StandardButtonBorderBrush));
            }
        }

        /// <summary>
        /// Border brush for standard buttons that show text. A binding on StandardButtonBorderBrush
        /// is not notified when this one changes.
        /// </summary>
        [PrivateUseOnly]
        public Brush StandardButtonWithTextBorderBrush
        {
            get
            {
                return _standardButtonWithTextBorderBrush;
            }
            set
            {
                if (_standardButtonWithTextBorderBrush == value)
                    return;

                _standardButtonWithTextBorderBrush = value;
                NotifyPropertyChanged(nameof(StandardButtonWithTextBorderBrush));
            }
        }

        /// <summary>
        /// Background for standard buttons. Its border counterparts are separate properties with
        /// their own events.
        /// </summary>
        [PrivateUseOnly]
        public Brush StandardButtonBackground
        {
            get
            {
                return _standardButtonBackground;
            }
            set
            {
                if (_standardButtonBackground == value)
                    return;

                _standardButtonBackground = value;
                NotifyPropertyChanged(nameof(StandardButtonBackground));
            }
        }

        /// <summary>
        /// Border brush for large buttons; standard and large buttons never share a field.
        /// </summary>
        [PrivateUseOnly]
        public Brush LargeButtonBorderBrush
        {
            get
            {
                return _largeButtonBorderBrush;
            }
            set
            {
                if (_largeButtonBorderBrush == value)
                    return;

                _largeButtonBorderBrush = value;
                NotifyPropertyChanged(nameof(LargeButtonBorderBrush));
            }
        }

        /// <summary>
        /// Combo box background in its resting state. The roll-over and select states below replace
        /// it visually only if a template binds to them.
        /// </summary>
        [PrivateUseOnly]
        public Brush ComboBoxBackgroundBrush
        {
            get
            {
                return _comboBoxBackgroundBrush;
            }
            set
            {
                // Reference comparison again: assigning a brush that is already stored raises
                // nothing, so a caller may reassign a whole theme without flooding bindings for
                // unchanged brushes.
                if (_comboBoxBackgroundBrush == value)
                    return;

                _comboBoxBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ComboBoxBackgroundBrush));
            }
        }

        /// <summary>
        /// Combo box border in its resting state, paired with ComboBoxBackgroundBrush.
        /// </summary>
        [PrivateUseOnly]
        public Brush ComboBoxBorderBrush
        {
            get
            {
                return _comboBoxBorderBrush;
            }
            set
            {
                if (_comboBoxBorderBrush == value)
                    return;

                _comboBoxBorderBrush = value;
                NotifyPropertyChanged(nameof(ComboBoxBorderBrush));
            }
        }

        /// <summary>
        /// Combo box background while the pointer is over it.
        /// </summary>
        [PrivateUseOnly]
        public Brush ComboBoxRollOverBackgroundBrush
        {
            get
            {
                return _comboBoxRollOverBackgroundBrush;
            }
            set
            {
                if (_comboBoxRollOverBackgroundBrush == value)
                    return;

                _comboBoxRollOverBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ComboBoxRollOverBackgroundBrush));
            }
        }

        /// <summary>
        /// Combo box border while the pointer is over it.
        /// </summary>
        [PrivateUseOnly]
        public Brush ComboBoxRollOverBorderBrush
        {
            get
            {
                return _comboBoxRollOverBorderBrush;
            }
            set
            {
                if (_comboBoxRollOverBorderBrush == value)
                    return;

                _comboBoxRollOverBorderBrush = value;
                NotifyPropertyChanged(nameof(ComboBoxRollOverBorderBrush));
            }
        }

        /// <summary>
        /// Combo box background in the select state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ComboBoxSelectBackgroundBrush
        {
            get
            {
                return _comboBoxSelectBackgroundBrush;
            }
            set
            {
                if (_comboBoxSelectBackgroundBrush == value)
                    return;

                _comboBoxSelectBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ComboBoxSelectBackgroundBrush));
            }
        }

        /// <summary>
        /// Combo box border in the select state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ComboBoxSelectBorderBrush
        {
            get
            {
                return _comboBoxSelectBorderBrush;
            }
            set
            {
                if (_comboBoxSelectBorderBrush == value)
                    return;

                _comboBoxSelectBorderBrush = value;
                NotifyPropertyChanged(nameof(ComboBoxSelectBorderBrush));
            }
        }

        /// <summary>
        /// Background of the combo box's button part on roll-over, kept apart from the roll-over of
        /// the whole box.
        /// </summary>
        [PrivateUseOnly]
        public Brush ComboBoxButtonRollOverBackgroundBrush
        {
            get
            {
                return _comboBoxButtonRollOverBackgroundBrush;
            }
            set
            {
                if (_comboBoxButtonRollOverBackgroundBrush == value)
                    return;

                _comboBoxButtonRollOverBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ComboBoxButtonRollOverBackgroundBrush));
            }
        }

        /// <summary>
        /// Border of the combo box's button part on roll-over.
        /// </summary>
        [PrivateUseOnly]
        public Brush ComboBoxButtonRollOverBorderBrush
        {
            get
            {
                return _comboBoxButtonRollOverBorderBrush;
            }
            set
            {
                if (_comboBoxButtonRollOverBorderBrush == value)
                    return;

                _comboBoxButtonRollOverBorderBrush = value;
                NotifyPropertyChanged(nameof(ComboBoxButtonRollOverBorderBrush));
            }
        }

        /// <summary>
        /// Background of the combo box's button part while pressed.
        /// </summary>
        [PrivateUseOnly]
        public Brush ComboBoxButtonPressedBackgroundBrush
        {
            get
            {
                return _comboBoxButtonPressedBackgroundBrush;
            }
            set
            {
                if (_comboBoxButtonPressedBackgroundBrush == value)
                    return;

                _comboBoxButtonPressedBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ComboBoxButtonPressedBackgroundBrush));
            }
        }

        /// <summary>
        /// Border of the combo box's button part while pressed.
        /// </summary>
        [PrivateUseOnly]
        public Brush ComboBoxButtonPressedBorderBrush
        {
            get
            {
                return _comboBoxButtonPressedBorderBrush;
            }
            set
            {
                if (_comboBoxButtonPressedBorderBrush == value)
                    return;

                _comboBoxButtonPressedBorderBrush = value;
                NotifyPropertyChanged(nameof(ComboBoxButtonPressedBorderBrush));
            }
        }

        /// <summary>
        /// Toggle button border while pressed. Each toggle state pairs one border with one
        /// background, and each half is announced alone.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonPressedBorderBrush
        {
            get
            {
                return _toggleButtonPressedBorderBrush;
            }
            set
            {
                if (_toggleButtonPressedBorderBrush == value)
                    return;

                _toggleButtonPressedBorderBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonPressedBorderBrush));
            }
        }

        /// <summary>
        /// Toggle button background while pressed.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonPressedBackgroundBrush
        {
            get
            {
                return _toggleButtonPressedBackgroundBrush;
            }
            set
            {
                if (_toggleButtonPressedBackgroundBrush == value)
                    return;

                _toggleButtonPressedBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonPressedBackgroundBrush));
            }
        }

        /// <summary>
        /// Toggle button border while the pointer is over it.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonRollOverBorderBrush
        {
            get
            {
                return _toggleButtonRollOverBorderBrush;
            }
            set
            {
                if (_toggleButtonRollOverBorderBrush == value)
                    return;

                _toggleButtonRollOverBorderBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonRollOverBorderBrush));
            }
        }

        /// <summary>
        /// Toggle button background while the pointer is over it.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonRollOverBackgroundBrush
        {
            get
            {
                return _toggleButtonRollOverBackgroundBrush;
            }
            set
            {
                if (_toggleButtonRollOverBackgroundBrush == value)
                    return;

                _toggleButtonRollOverBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonRollOverBackgroundBrush));
            }
        }

        /// <summary>
        /// Toggle button border in the checked state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonCheckedBorderBrush
        {
            get
            {
                return _toggleButtonCheckedBorderBrush;
            }
            set
            {
                if (_toggleButtonCheckedBorderBrush == value)
                    return;

                _toggleButtonCheckedBorderBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonCheckedBorderBrush));
            }
        }

        /// <summary>
        /// Toggle button background in the checked state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonCheckedBackgroundBrush
        {
            get
            {
                return _toggleButtonCheckedBackgroundBrush;
            }
            set
            {
                if (_toggleButtonCheckedBackgroundBrush == value)
                    return;

                _toggleButtonCheckedBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonCheckedBackgroundBrush));
            }
        }

        /// <summary>
        /// Border for the combined checked and pressed state, distinct from both the checked and
        /// the pressed brushes.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonCheckedPressedBorderBrush
        {
            get
            {
                return _toggleButtonCheckedPressedBorderBrush;
            }
            set
            {
                if (_toggleButtonCheckedPressedBorderBrush == value)
                    return;

                _toggleButtonCheckedPressedBorderBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonCheckedPressedBorderBrush));
            }
        }

        /// <summary>
        /// Background for the combined checked and pressed state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonCheckedPressedBackgroundBrush
        {
            get
            {
                return _toggleButtonCheckedPressedBackgroundBrush;
            }
            set
            {
                if (_toggleButtonCheckedPressedBackgroundBrush == value)
                    return;

                _toggleButtonCheckedPressedBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonCheckedPressedBackgroundBrush));
            }
        }

        /// <summary>
        /// Border for the combined checked and roll-over state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonCheckedRollOverBorderBrush
        {
            get
            {
                return _toggleButtonCheckedRollOverBorderBrush;
            }
            set
            {
                if (_toggleButtonCheckedRollOverBorderBrush == value)
                    return;

                _toggleButtonCheckedRollOverBorderBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonCheckedRollOverBorderBrush));
            }
        }

        /// <summary>
        /// Background for the combined checked and roll-over state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonCheckedRollOverBackgroundBrush
        {
            get
            {
                return _toggleButtonCheckedRollOverBackgroundBrush;
            }
            set
            {
                if (_toggleButtonCheckedRollOverBackgroundBrush == value)
                    return;

                _toggleButtonCheckedRollOverBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonCheckedRollOverBackgroundBrush));
            }
        }

        /// <summary>
        /// Toggle button border in the indeterminate state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonIndeterminateBorderBrush
        {
            get
            {
                return _toggleButtonIndeterminateBorderBrush;
            }
            set
            {
                if (_toggleButtonIndeterminateBorderBrush == value)
                    return;

                _toggleButtonIndeterminateBorderBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonIndeterminateBorderBrush));
            }
        }

        /// <summary>
        /// Toggle button background in the indeterminate state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonIndeterminateBackgroundBrush
        {
            get
            {
                return _toggleButtonIndeterminateBackgroundBrush;
            }
            set
            {
                if (_toggleButtonIndeterminateBackgroundBrush == value)
                    return;

                _toggleButtonIndeterminateBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonIndeterminateBackgroundBrush));
            }
        }

        /// <summary>
        /// Border for the combined indeterminate and pressed state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonIndeterminatePressedBorderBrush
        {
            get
            {
                return _toggleButtonIndeterminatePressedBorderBrush;
            }
            set
            {
                if (_toggleButtonIndeterminatePressedBorderBrush == value)
                    return;

                _toggleButtonIndeterminatePressedBorderBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonIndeterminatePressedBorderBrush));
            }
        }

        /// <summary>
        /// Background for the combined indeterminate and pressed state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonIndeterminatePressedBackgroundBrush
        {
            get
            {
                return _toggleButtonIndeterminatePressedBackgroundBrush;
            }
            set
            {
                if (_toggleButtonIndeterminatePressedBackgroundBrush == value)
                    return;

                _toggleButtonIndeterminatePressedBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonIndeterminatePressedBackgroundBrush));
            }
        }

        /// <summary>
        /// Border for the combined indeterminate and roll-over state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonIndeterminateRollOverBorderBrush
        {
            get
            {
                return _toggleButtonIndeterminateRollOverBorderBrush;
            }
            set
            {
                if (_toggleButtonIndeterminateRollOverBorderBrush == value)
                    return;

                _toggleButtonIndeterminateRollOverBorderBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonIndeterminateRollOverBorderBrush));
            }
        }

        /// <summary>
        /// Background for the combined indeterminate and roll-over state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonIndeterminateRollOverBackgroundBrush
        {
            get
            {
                return _toggleButtonIndeterminateRollOverBackgroundBrush;
            }
            set
            {
                if (_toggleButtonIndeterminateRollOverBackgroundBrush == value)
                    return;

                _toggleButtonIndeterminateRollOverBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonIndeterminateRollOverBackgroundBrush));
            }
        }

        /// <summary>
        /// Middle border used in the indeterminate state, one of the two extra border layers that
        /// only this state has.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonIndeterminateMiddleBorderBrush
        {
            get
            {
                return _toggleButtonIndeterminateMiddleBorderBrush;
            }
            set
            {
                if (_toggleButtonIndeterminateMiddleBorderBrush == value)
                    return;

                _toggleButtonIndeterminateMiddleBorderBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonIndeterminateMiddleBorderBrush));
            }
        }

        /// <summary>
        /// Inner border used in the indeterminate state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToggleButtonIndeterminateInnerBorderBrush
        {
            get
            {
                return _toggleButtonIndeterminateInnerBorderBrush;
            }
            set
            {
                if (_toggleButtonIndeterminateInnerBorderBrush == value)
                    return;

                _toggleButtonIndeterminateInnerBorderBrush = value;
                NotifyPropertyChanged(nameof(ToggleButtonIndeterminateInnerBorderBrush));
            }
        }

        /// <summary>
        /// Border for a plain button while pressed, independent of the toggle button's pressed
        /// brushes.
        /// </summary>
        [PrivateUseOnly]
        public Brush PressedButtonBorderBrush
        {
            get
            {
                return _pressedButtonBorderBrush;
            }
            set
            {
                if (_pressedButtonBorderBrush == value)
                    return;

                _pressedButtonBorderBrush = value;
                NotifyPropertyChanged(nameof(PressedButtonBorderBrush));
            }
        }

        /// <summary>
        /// Background for a plain button while pressed.
        /// </summary>
        [PrivateUseOnly]
        public Brush PressedButtonBackgroundBrush
        {
            get
            {
                return _pressedButtonBackgroundBrush;
            }
            set
            {
                if (_pressedButtonBackgroundBrush == value)
                    return;

                _pressedButtonBackgroundBrush = value;
                NotifyPropertyChanged(nameof(PressedButtonBackgroundBrush));
            }
        }

        /// <summary>
        /// Border for a plain button on roll-over.
        /// </summary>
        [PrivateUseOnly]
        public Brush RollOverButtonBorderBrush
        {
            get
            {
                return _rollOverButtonBorderBrush;
            }
            set
            {
                if (_rollOverButtonBorderBrush == value)
                    return;

                _rollOverButtonBorderBrush = value;
                NotifyPropertyChanged(nameof(RollOverButtonBorderBrush));
            }
        }

        /// <summary>
        /// Background for a plain button on roll-over.
        /// </summary>
        [PrivateUseOnly]
        public Brush RollOverButtonBackgroundBrush
        {
            get
            {
                return _rollOverButtonBackgroundBrush;
            }
            set
            {
                if (_rollOverButtonBackgroundBrush == value)
                    return;

                _rollOverButtonBackgroundBrush = value;
                NotifyPropertyChanged(nameof(RollOverButtonBackgroundBrush));
            }
        }

        /// <summary>
        /// Roll-over background for list buttons, separate from RollOverButtonBackgroundBrush, so
        /// changing one leaves the other untouched.
        /// </summary>
        [PrivateUseOnly]
        public Brush RollOverListButtonBackgroundBrush
        {
            get
            {
                return _rollOverListButtonBackgroundBrush;
            }
            set
            {
                if (_rollOverListButtonBackgroundBrush == value)
                    return;

                _rollOverListButtonBackgroundBrush = value;
                NotifyPropertyChanged(nameof(RollOverListButtonBackgroundBrush));
            }
        }

        /// <summary>
        /// Border for a button in the active state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ActiveButtonBorderBrush
        {
            get
            {
                return _activeButtonBorderBrush;
            }
            set
            {
                if (_activeButtonBorderBrush == value)
                    return;

                _activeButtonBorderBrush = value;
                NotifyPropertyChanged(nameof(ActiveButtonBorderBrush));
            }
        }

        /// <summary>
        /// Background for a button in the active state.
        /// </summary>
        [PrivateUseOnly]
        public Brush ActiveButtonBackgroundBrush
        {
            get
            {
                return _activeButtonBackgroundBrush;
            }
            set
            {
                if (_activeButtonBackgroundBrush == value)
                    return;

                _activeButtonBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ActiveButtonBackgroundBrush));
            }
        }

        /// <summary>
        /// Border for an active button while the pointer is over it, a combination with its own
        /// field.
        /// </summary>
        [PrivateUseOnly]
        public Brush RollOverActiveButtonBorderBrush
        {
            get
            {
                return _rollOverActiveButtonBorderBrush;
            }
            set
            {
                if (_rollOverActiveButtonBorderBrush == value)
                    return;

                _rollOverActiveButtonBorderBrush = value;
                NotifyPropertyChanged(nameof(RollOverActiveButtonBorderBrush));
            }
        }

        /// <summary>
        /// Background for an active button while the pointer is over it.
        /// </summary>
        [PrivateUseOnly]
        public Brush RollOverActiveButtonBackgroundBrush
        {
            get
            {
                return _rollOverActiveButtonBackgroundBrush;
            }
            set
            {
                if (_rollOverActiveButtonBackgroundBrush == value)
                    return;

                _rollOverActiveButtonBackgroundBrush = value;
                NotifyPropertyChanged(nameof(RollOverActiveButtonBackgroundBrush));
            }
        }

        /// <summary>
        /// Fill of the vertical scrollbar thumb in its resting state.
        /// </summary>
        [PrivateUseOnly]
        public Brush VerticalScrollbarThumbFillBrush
        {
            get
            {
                return _verticalScrollbarThumbFillBrush;
            }
            set
            {
                if (_verticalScrollbarThumbFillBrush == value)
                    return;

                _verticalScrollbarThumbFillBrush = value;
                NotifyPropertyChanged(nameof(VerticalScrollbarThumbFillBrush));
            }
        }

        /// <summary>
        /// Background of the vertical scrollbar track.
        /// </summary>
        [PrivateUseOnly]
        public Brush VerticalScrollbarTrackBackgroundBrush
        {
            get
            {
                return _verticalScrollbarTrackBackgroundBrush;
            }
            set
            {
                if (_verticalScrollbarTrackBackgroundBrush == value)
                    return;

                _verticalScrollbarTrackBackgroundBrush = value;
                NotifyPropertyChanged(nameof(VerticalScrollbarTrackBackgroundBrush));
            }
        }

        /// <summary>
        /// Border of the vertical scrollbar track.
        /// </summary>
        [PrivateUseOnly]
        public Brush VerticalScrollbarTrackBorderBrush
        {
            get
            {
                return _verticalScrollbarTrackBorderBrush;
            }
            set
            {
                if (_verticalScrollbarTrackBorderBrush == value)
                    return;

                _verticalScrollbarTrackBorderBrush = value;
                NotifyPropertyChanged(nameof(VerticalScrollbarTrackBorderBrush));
            }
        }

        /// <summary>
        /// Check box border in its resting state.
        /// </summary>
        [PrivateUseOnly]
        public Brush CheckBoxBorderBrush
        {
            get
            {
                return _checkBoxBorderBrush;
            }
            set
            {
                if (_checkBoxBorderBrush == value)
                    return;

                _checkBoxBorderBrush = value;
                NotifyPropertyChanged(nameof(CheckBoxBorderBrush));
            }
        }

        /// <summary>
        /// Check box background in its resting state. The property name is spelled with a capital
        /// G, and binding paths must match it exactly because the event carries that same string.
        /// </summary>
        [PrivateUseOnly]
        public Brush CheckBoxBackGroundBrush
        {
            get
            {
                return _checkBoxBackGroundBrush;
            }
            set
            {
                if (_checkBoxBackGroundBrush == value)
                    return;

                _checkBoxBackGroundBrush = value;
                NotifyPropertyChanged(nameof(CheckBoxBackGroundBrush));
            }
        }

        /// <summary>
        /// Check box border on roll-over.
        /// </summary>
        [PrivateUseOnly]
        public Brush CheckBoxRollOverBorderBrush
        {
            get
            {
                return _checkBoxRollOverBorderBrush;
            }
            set
            {
                if (_checkBoxRollOverBorderBrush == value)
                    return;

                _checkBoxRollOverBorderBrush = value;
                NotifyPropertyChanged(nameof(CheckBoxRollOverBorderBrush));
            }
        }

        /// <summary>
        /// Check box background on roll-over.
        /// </summary>
        [PrivateUseOnly]
        public Brush CheckBoxRollOverBackgroundBrush
        {
            get
            {
                return _checkBoxRollOverBackgroundBrush;
            }
            set
            {
                if (_checkBoxRollOverBackgroundBrush == value)
                    return;

                _checkBoxRollOverBackgroundBrush = value;
                NotifyPropertyChanged(nameof(CheckBoxRollOverBackgroundBrush));
            }
        }

        /// <summary>
        /// Check box border while pressed.
        /// </summary>
        [PrivateUseOnly]
        public Brush CheckBoxPressedBorderBrush
        {
            get
            {
                return _checkBoxPressedBorderBrush;
            }
            set
            {
                if (_checkBoxPressedBorderBrush == value)
                    return;

                _checkBoxPressedBorderBrush = value;
                NotifyPropertyChanged(nameof(CheckBoxPressedBorderBrush));
            }
        }

        /// <summary>
        /// Check box background while pressed.
        /// </summary>
        [PrivateUseOnly]
        public Brush CheckBoxPressedBackgroundBrush
        {
            get
            {
                return _checkBoxPressedBackgroundBrush;
            }
            set
            {
                if (_checkBoxPressedBackgroundBrush == value)
                    return;

                _checkBoxPressedBackgroundBrush = value;
                NotifyPropertyChanged(nameof(CheckBoxPressedBackgroundBrush));
            }
        }

        /// <summary>
        /// Vertical scrollbar thumb brush on roll-over. It is typed as Brush, so any brush kind may
        /// be stored despite the name.
        /// </summary>
        [PrivateUseOnly]
        public Brush VerticalScrollbarThumbRolloverGradientBrush
        {
            get
            {
                return _verticalScrollbarThumbRolloverGradientBrush;
            }
            set
            {
                if (_verticalScrollbarThumbRolloverGradientBrush == value)
                    return;

                _verticalScrollbarThumbRolloverGradientBrush = value;
                NotifyPropertyChanged(nameof(VerticalScrollbarThumbRolloverGradientBrush));
            }
        }

        /// <summary>
        /// Vertical scrollbar thumb border on roll-over.
        /// </summary>
        [PrivateUseOnly]
        public Brush VerticalScrollbarThumbRolloverBorderBrush
        {
            get
            {
                return _verticalScrollbarThumbRolloverBorderBrush;
            }
            set
            {
                if (_verticalScrollbarThumbRolloverBorderBrush == value)
                    return;

                _verticalScrollbarThumbRolloverBorderBrush = value;
                NotifyPropertyChanged(nameof(VerticalScrollbarThumbRolloverBorderBrush));
            }
        }

        /// <summary>
        /// General separator brush, independent of the list box separator.
        /// </summary>
        [PrivateUseOnly]
        public Brush SeparatorBrush
        {
            get
            {
                return _separatorBrush;
            }
            set
            {
                if (_separatorBrush == value)
                    return;

                _separatorBrush = value;
                NotifyPropertyChanged(nameof(SeparatorBrush));
            }
        }

        /// <summary>
        /// Separator brush inside list boxes.
        /// </summary>
        [PrivateUseOnly]
        public Brush ListBoxSeparatorBrush
        {
            get
            {
                return _listBoxSeparatorBrush;
            }
            set
            {
                if (_listBoxSeparatorBrush == value)
                    return;

                _listBoxSeparatorBrush = value;
                NotifyPropertyChanged(nameof(ListBoxSeparatorBrush));
            }
        }

        /// <summary>
        /// General arrow brush; combo boxes and spinners have their own arrow brushes below.
        /// </summary>
        [PrivateUseOnly]
        public Brush ArrowBrush
        {
            get
            {
                return _arrowBrush;
            }
            set
            {
                if (_arrowBrush == value)
                    return;

                _arrowBrush = value;
                NotifyPropertyChanged(nameof(ArrowBrush));
            }
        }

        /// <summary>
        /// Arrow brush for combo boxes.
        /// </summary>
        [PrivateUseOnly]
        public Brush ComboBoxArrowBrush
        {
            get
            {
                return _comboBoxArrowBrush;
            }
            set
            {
                if (_comboBoxArrowBrush == value)
                    return;

                _comboBoxArrowBrush = value;
                NotifyPropertyChanged(nameof(ComboBoxArrowBrush));
            }
        }

        /// <summary>
        /// Background fill of a gallery.
        /// </summary>
        [PrivateUseOnly]
        public Brush GalleryBackgroundFillBrush
        {
            get
            {
                return _galleryBackgroundFillBrush;
            }
            set
            {
                if (_galleryBackgroundFillBrush == value)
                    return;

                _galleryBackgroundFillBrush = value;
                NotifyPropertyChanged(nameof(GalleryBackgroundFillBrush));
            }
        }

        /// <summary>
        /// Background of list headers.
        /// </summary>
        [PrivateUseOnly]
        public Brush ListHeaderBackgroundBrush
        {
            get
            {
                return _listHeaderBackgroundBrush;
            }
            set
            {
                if (_listHeaderBackgroundBrush == value)
                    return;

                _listHeaderBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ListHeaderBackgroundBrush));
            }
        }

        /// <summary>
        /// Brush for slider tick marks.
        /// </summary>
        [PrivateUseOnly]
        public Brush SliderTickBrush
        {
            get
            {
                return _sliderTickBrush;
            }
            set
            {
                if (_sliderTickBrush == value)
                    return;

                _sliderTickBrush = value;
                NotifyPropertyChanged(nameof(SliderTickBrush));
            }
        }

        /// <summary>
        /// Slider thumb brush while active; the inactive variant is a separate property.
        /// </summary>
        [PrivateUseOnly]
        public Brush SliderThumbBrush
        {
            get
            {
                return _sliderThumbBrush;
            }
            set
            {
                if (_sliderThumbBrush == value)
                    return;

                _sliderThumbBrush = value;
                NotifyPropertyChanged(nameof(SliderThumbBrush));
            }
        }

        /// <summary>
        /// Background for the decrease side of the slider track.
        /// </summary>
        [PrivateUseOnly]
        public Brush SliderTrackDecreaseBackgroundBrush
        {
            get
            {
                return _sliderTrackDecreaseBackgroundBrush;
            }
            set
            {
                if (_sliderTrackDecreaseBackgroundBrush == value)
                    return;

                _sliderTrackDecreaseBackgroundBrush = value;
                NotifyPropertyChanged(nameof(SliderTrackDecreaseBackgroundBrush));
            }
        }

        /// <summary>
        /// Slider thumb brush while inactive.
        /// </summary>
        [PrivateUseOnly]
        public Brush SliderThumbInactiveBrush
        {
            get
            {
                return _sliderThumbInactiveBrush;
            }
            set
            {
                if (_sliderThumbInactiveBrush == value)
                    return;

                _sliderThumbInactiveBrush = value;
                NotifyPropertyChanged(nameof(SliderThumbInactiveBrush));
            }
        }

        /// <summary>
        /// Foreground for the slider's text.
        /// </summary>
        [PrivateUseOnly]
        public Brush SliderTextForegroundBrush
        {
            get
            {
                return _sliderTextForegroundBrush;
            }
            set
            {
                if (_sliderTextForegroundBrush == value)
                    return;

                _sliderTextForegroundBrush = value;
                NotifyPropertyChanged(nameof(SliderTextForegroundBrush));
            }
        }

        /// <summary>
        /// Border of the slider's text box, separate from the general TextBoxBorderBrush.
        /// </summary>
        [PrivateUseOnly]
        public Brush SliderTextBoxBorderBrush
        {
            get
            {
                return _sliderTextBoxBorderBrush;
            }
            set
            {
                if (_sliderTextBoxBorderBrush == value)
                    return;

                _sliderTextBoxBorderBrush = value;
                NotifyPropertyChanged(nameof(SliderTextBoxBorderBrush));
            }
        }

        /// <summary>
        /// Background of the slider's text box.
        /// </summary>
        [PrivateUseOnly]
        public Brush SliderTextBoxBackgroundBrush
        {
            get
            {
                return _sliderTextBoxBackgroundBrush;
            }
            set
            {
                if (_sliderTextBoxBackgroundBrush == value)
                    return;

                _sliderTextBoxBackgroundBrush = value;
                NotifyPropertyChanged(nameof(SliderTextBoxBackgroundBrush));
            }
        }

        /// <summary>
        /// Border of the slider as a whole.
        /// </summary>
        [PrivateUseOnly]
        public Brush SliderBorderBrush
        {
            get
            {
                return _sliderBorderBrush;
            }
            set
            {
                if (_sliderBorderBrush == value)
                    return;

                _sliderBorderBrush = value;
                NotifyPropertyChanged(nameof(SliderBorderBrush));
            }
        }

        /// <summary>
        /// Background of the slider as a whole.
        /// </summary>
        [PrivateUseOnly]
        public Brush SliderBackground
        {
            get
            {
                return _sliderBackground;
            }
            set
            {
                if (_sliderBackground == value)
                    return;

                _sliderBackground = value;
                NotifyPropertyChanged(nameof(SliderBackground));
            }
        }

        /// <summary>
        /// Spinner border.
        /// </summary>
        [PrivateUseOnly]
        public Brush SpinnerBorderBrush
        {
            get
            {
                return _spinnerBorderBrush;
            }
            set
            {
                if (_spinnerBorderBrush == value)
                    return;

                _spinnerBorderBrush = value;
                NotifyPropertyChanged(nameof(SpinnerBorderBrush));
            }
        }

        /// <summary>
        /// Spinner background.
        /// </summary>
        [PrivateUseOnly]
        public Brush SpinnerBackgroundBrush
        {
            get
            {
                return _spinnerBackgroundBrush;
            }
            set
            {
                if (_spinnerBackgroundBrush == value)
                    return;

                _spinnerBackgroundBrush = value;
                NotifyPropertyChanged(nameof(SpinnerBackgroundBrush));
            }
        }

        /// <summary>
        /// Arrow brush for the spinner's buttons.
        /// </summary>
        [PrivateUseOnly]
        public Brush SpinnerButtonArrowBrush
        {
            get
            {
                return _spinnerButtonArrowBrush;
            }
            set
            {
                if (_spinnerButtonArrowBrush == value)
                    return;

                _spinnerButtonArrowBrush = value;
                NotifyPropertyChanged(nameof(SpinnerButtonArrowBrush));
            }
        }

        /// <summary>
        /// Border of the combo box drop-down.
        /// </summary>
        [PrivateUseOnly]
        public Brush ComboBoxDropDownBorderBrush
        {
            get
            {
                return _comboBoxDropDownBorderBrush;
            }
            set
            {
                if (_comboBoxDropDownBorderBrush == value)
                    return;

                _comboBoxDropDownBorderBrush = value;
                NotifyPropertyChanged(nameof(ComboBoxDropDownBorderBrush));
            }
        }

        /// <summary>
        /// Background of the combo box drop-down.
        /// </summary>
        [PrivateUseOnly]
        public Brush ComboBoxDropDownBackgroundBrush
        {
            get
            {
                return _comboBoxDropDownBackgroundBrush;
            }
            set
            {
                if (_comboBoxDropDownBackgroundBrush == value)
                    return;

                _comboBoxDropDownBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ComboBoxDropDownBackgroundBrush));
            }
        }

        /// <summary>
        /// Border of the resize control.
        /// </summary>
        [PrivateUseOnly]
        public Brush ResizeControlBorderBrush
        {
            get
            {
                return _resizeControlBorderBrush;
            }
            set
            {
                if (_resizeControlBorderBrush == value)
                    return;

                _resizeControlBorderBrush = value;
                NotifyPropertyChanged(nameof(ResizeControlBorderBrush));
            }
        }

        /// <summary>
        /// Background of the resize control.
        /// </summary>
        [PrivateUseOnly]
        public Brush ResizeControlBackgroundBrush
        {
            get
            {
                return _resizeControlBackgroundBrush;
            }
            set
            {
                if (_resizeControlBackgroundBrush == value)
                    return;

                _resizeControlBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ResizeControlBackgroundBrush));
            }
        }

        /// <summary>
        /// Border of a menu item list box in its resting state.
        /// </summary>
        [PrivateUseOnly]
        public Brush MenuItemListBoxBorderBrush
        {
            get
            {
                return _menuItemListBoxBorderBrush;
            }
            set
            {
                if (_menuItemListBoxBorderBrush == value)
                    return;

                _menuItemListBoxBorderBrush = value;
                NotifyPropertyChanged(nameof(MenuItemListBoxBorderBrush));
            }
        }

        /// <summary>
        /// Background of a menu item list box in its resting state.
        /// </summary>
        [PrivateUseOnly]
        public Brush MenuItemListBoxBackgroundBrush
        {
            get
            {
                return _menuItemListBoxBackgroundBrush;
            }
            set
            {
                if (_menuItemListBoxBackgroundBrush == value)
                    return;

                _menuItemListBoxBackgroundBrush = value;
                NotifyPropertyChanged(nameof(MenuItemListBoxBackgroundBrush));
            }
        }

        /// <summary>
        /// Border of a menu item list box on roll-over.
        /// </summary>
        [PrivateUseOnly]
        public Brush MenuItemListBoxRollOverBorderBrush
        {
            get
            {
                return _menuItemListBoxRollOverBorderBrush;
            }
            set
            {
                if (_menuItemListBoxRollOverBorderBrush == value)
                    return;

                _menuItemListBoxRollOverBorderBrush = value;
                NotifyPropertyChanged(nameof(MenuItemListBoxRollOverBorderBrush));
            }
        }

        /// <summary>
        /// Background of a menu item list box on roll-over.
        /// </summary>
        [PrivateUseOnly]
        public Brush MenuItemListBoxRollOverBackgroundBrush
        {
            get
            {
                return _menuItemListBoxRollOverBackgroundBrush;
            }
            set
            {
                if (_menuItemListBoxRollOverBackgroundBrush == value)
                    return;

                _menuItemListBoxRollOverBackgroundBrush = value;
                NotifyPropertyChanged(nameof(MenuItemListBoxRollOverBackgroundBrush));
            }
        }

        /// <summary>
        /// Outermost border of a gallery, separate from GalleryBackgroundFillBrush.
        /// </summary>
        [PrivateUseOnly]
        public Brush GalleryOutermostBorderBrush
        {
            get
            {
                return _galleryOutermostBorderBrush;
            }
            set
            {
                if (_galleryOutermostBorderBrush == value)
                    return;

                _galleryOutermostBorderBrush = value;
                NotifyPropertyChanged(nameof(GalleryOutermostBorderBrush));
            }
        }

        /// <summary>
        /// Border of a drop-down list box.
        /// </summary>
        [PrivateUseOnly]
        public Brush DropDownListBoxBorderBrush
        {
            get
            {
                return _dropDownListBoxBorderBrush;
            }
            set
            {
                if (_dropDownListBoxBorderBrush == value)
                    return;

                _dropDownListBoxBorderBrush = value;
                NotifyPropertyChanged(nameof(DropDownListBoxBorderBrush));
            }
        }

        /// <summary>
        /// Background of a drop-down list box.
        /// </summary>
        [PrivateUseOnly]
        public Brush DropDownListBoxBackgroundBrush
        {
            get
            {
                return _dropDownListBoxBackgroundBrush;
            }
            set
            {
                if (_dropDownListBoxBackgroundBrush == value)
                    return;

                _dropDownListBoxBackgroundBrush = value;
                NotifyPropertyChanged(nameof(DropDownListBoxBackgroundBrush));
            }
        }

        /// <summary>
        /// Text colour inside text boxes, independent of the general TextForeground.
        /// </summary>
        [PrivateUseOnly]
        public Brush TextBoxForeground
        {
            get
            {
                return _textBoxForeground;
            }
            set
            {
                if (_textBoxForeground == value)
                    return;

                _textBoxForeground = value;
                NotifyPropertyChanged(nameof(TextBoxForeground));
            }
        }

        /// <summary>
        /// Text box background while enabled.
        /// </summary>
        [PrivateUseOnly]
        public Brush TextBoxBackground
        {
            get
            {
                return _textBoxBackground;
            }
            set
            {
                if (_textBoxBackground == value)
                    return;

                _textBoxBackground = value;
                NotifyPropertyChanged(nameof(TextBoxBackground));
            }
        }

        /// <summary>
        /// Text box background while disabled. Bindings choose between this and TextBoxBackground;
        /// this class never switches between them.
        /// </summary>
        [PrivateUseOnly]
        public Brush DisabledTextBoxBackground
        {
            get
            {
                return _disabledTextBoxBackground;
            }
            set
            {
                if (_disabledTextBoxBackground == value)
                    return;

                _disabledTextBoxBackground = value;
                NotifyPropertyChanged(nameof(DisabledTextBoxBackground));
            }
        }

        /// <summary>
        /// Text box border in its resting state.
        /// </summary>
        [PrivateUseOnly]
        public Brush TextBoxBorderBrush
        {
            get
            {
                return _textBoxBorderBrush;
            }
            set
            {
                if (_textBoxBorderBrush == value)
                    return;

                _textBoxBorderBrush = value;
                NotifyPropertyChanged(nameof(TextBoxBorderBrush));
            }
        }

        /// <summary>
        /// Text box border on roll-over.
        /// </summary>
        [PrivateUseOnly]
        public Brush TextBoxRollOverBorderBrush
        {
            get
            {
                return _textBoxRollOverBorderBrush;
            }
            set
            {
                if (_textBoxRollOverBorderBrush == value)
                    return;

                _textBoxRollOverBorderBrush = value;
                NotifyPropertyChanged(nameof(TextBoxRollOverBorderBrush));
            }
        }

        /// <summary>
        /// Image for a checked check box. ImageSource also compares by reference, so two images
        /// loaded separately from the same source count as different and the second assignment
        /// raises an event.
        /// </summary>
        [PrivateUseOnly]
        public ImageSource CheckBoxCheckedImage
        {
            get
            {
                return _checkBoxCheckedImage;
            }
            set
            {
                // The same early return as for the brushes: reassigning the stored image instance
                // leaves bindings alone.
                if (_checkBoxCheckedImage == value)
                    return;

                _checkBoxCheckedImage = value;
                NotifyPropertyChanged(nameof(CheckBoxCheckedImage));
            }
        }

        /// <summary>
        /// Image for a check box in the indeterminate state.
        /// </summary>
        [PrivateUseOnly]
        public ImageSource CheckBoxIndeterminateImage
        {
            get
            {
                return _checkBoxIndeterminateImage;
            }
            set
            {
                if (_checkBoxIndeterminateImage == value)
                    return;

                _checkBoxIndeterminateImage = value;
                NotifyPropertyChanged(nameof(CheckBoxIndeterminateImage));
            }
        }

        /// <summary>
        /// List box item background on roll-over.
        /// </summary>
        [PrivateUseOnly]
        public Brush ListBoxRollOverBackgroundBrush
        {
            get
            {
                return _listBoxRollOverBackgroundBrush;
            }
            set
            {
                if (_listBoxRollOverBackgroundBrush == value)
                    return;

                _listBoxRollOverBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ListBoxRollOverBackgroundBrush));
            }
        }

        /// <summary>
        /// List box item border on roll-over.
        /// </summary>
        [PrivateUseOnly]
        public Brush ListBoxRollOverBorderBrush
        {
            get
            {
                return _listBoxRollOverBorderBrush;
            }
            set
            {
                if (_listBoxRollOverBorderBrush == value)
                    return;

                _listBoxRollOverBorderBrush = value;
                NotifyPropertyChanged(nameof(ListBoxRollOverBorderBrush));
            }
        }

        /// <summary>
        /// List box item background when selected.
        /// </summary>
        [PrivateUseOnly]
        public Brush ListBoxSelectBackgroundBrush
        {
            get
            {
                return _listBoxSelectBackgroundBrush;
            }
            set
            {
                if (_listBoxSelectBackgroundBrush == value)
                    return;

                _listBoxSelectBackgroundBrush = value;
                NotifyPropertyChanged(nameof(ListBoxSelectBackgroundBrush));
            }
        }

        /// <summary>
        /// List box item border when selected.
        /// </summary>
        [PrivateUseOnly]
        public Brush ListBoxSelectBorderBrush
        {
            get
            {
                return _listBoxSelectBorderBrush;
            }
            set
            {
                if (_listBoxSelectBorderBrush == value)
                    return;

                _listBoxSelectBorderBrush = value;
                NotifyPropertyChanged(nameof(ListBoxSelectBorderBrush));
            }
        }

        /// <summary>
        /// Background of a tool bar style button list box.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToolBarStyleButtonListBoxBackground
        {
            get
            {
                return _toolBarStyleButtonListBoxBackground;
            }
            set
            {
                if (_toolBarStyleButtonListBoxBackground == value)
                    return;

                _toolBarStyleButtonListBoxBackground = value;
                NotifyPropertyChanged(nameof(ToolBarStyleButtonListBoxBackground));
            }
        }

        /// <summary>
        /// Background of a tool bar style menu text block.
        /// </summary>
        [PrivateUseOnly]
        public Brush ToolBarStyleMenuTextBlockBackground
        {
            get
            {
                return _toolBarStyleMenuTextBlockBackground;
            }
            set
            {
                if (_toolBarStyleMenuTextBlockBackground == value)
                    return;

                _toolBarStyleMenuTextBlockBackground = value;
                NotifyPropertyChanged(nameof(ToolBarStyleMenuTextBlockBackground));
            }
        }

        /// <summary>
        /// Image marking the checked item in a tool bar style button list, handled like the check
        /// box images.
        /// </summary>
        [PrivateUseOnly]
        public ImageSource ToolBarStyleButtonListCheckedItemImage
        {
            get
            {
                return _toolBarStyleButtonListCheckedItemImage;
            }
            set
            {
                if (_toolBarStyleButtonListCheckedItemImage == value)
                    return;

                _toolBarStyleButtonListCheckedItemImage = value;
                NotifyPropertyChanged(nameof(ToolBarStyleButtonListCheckedItemImage));
            }
        }

        /// <summary>
        /// Context menu item background on roll-over.
        /// </summary>
        [PrivateUseOnly]
        public Brush ContextMenuItemRollOverBackground
        {
            get
            {
                return _contextMenuItemRollOverBackground;
            }
            set
            {
                if (_contextMenuItemRollOverBackground == value)
                    return;

                _contextMenuItemRollOverBackground = value;
                NotifyPropertyChanged(nameof(ContextMenuItemRollOverBackground));
            }
        }

        /// <summary>
        /// Context menu item border on roll-over.
        /// </summary>
        [PrivateUseOnly]
        public Brush ContextMenuItemRollOverBorder
        {
            get
            {
                return _contextMenuItemRollOverBorder;
            }
            set
            {
                if (_contextMenuItemRollOverBorder == value)
                    return;

                _contextMenuItemRollOverBorder = value;
                NotifyPropertyChanged(nameof(ContextMenuItemRollOverBorder));
            }
        }

        /// <summary>
        /// Roll-over background for a disabled context menu item, announced separately from the
        /// enabled variant.
        /// </summary>
        [PrivateUseOnly]
        public Brush ContextMenuDisabledItemRollOverBackground
        {
            get
            {
                return _contextMenuDisabledItemRollOverBackground;
            }
            set
            {
                if (_contextMenuDisabledItemRollOverBackground == value)
                    return;

                _contextMenuDisabledItemRollOverBackground = value;
                NotifyPropertyChanged(nameof(ContextMenuDisabledItemRollOverBackground));
            }
        }

        /// <summary>
        /// Roll-over border for a disabled context menu item.
        /// </summary>
        [PrivateUseOnly]
        public Brush ContextMenuDisabledItemRollOverBorder
        {
            get
            {
                return _contextMenuDisabledItemRollOverBorder;
            }
            set
            {
                if (_contextMenuDisabledItemRollOverBorder == value)
                    return;

                _contextMenuDisabledItemRollOverBorder = value;
                NotifyPropertyChanged(nameof(ContextMenuDisabledItemRollOverBorder));
            }
        }

        /// <summary>
        /// Glyph fill for an enabled context menu item.
        /// </summary>
        [PrivateUseOnly]
        public Brush ContextMenuItemGlyphFill
        {
            get
            {
                return _contextMenuItemGlyphFill;
            }
            set
            {
                if (_contextMenuItemGlyphFill == value)
                    return;

                _contextMenuItemGlyphFill = value;
                NotifyPropertyChanged(nameof(ContextMenuItemGlyphFill));
            }
        }

        /// <summary>
        /// Glyph fill for a disabled context menu item.
        /// </summary>
        [PrivateUseOnly]
        public Brush ContextMenuDisabledItemGlyphFill
        {
            get
            {
                return _contextMenuDisabledItemGlyphFill;
            }
            set
            {
                if (_contextMenuDisabledItemGlyphFill == value)
                    return;

                _contextMenuDisabledItemGlyphFill = value;
                NotifyPropertyChanged(nameof(ContextMenuDisabledItemGlyphFill));
            }
        }

        /// <summary>
        /// Background of the panel behind a context menu glyph.
        /// </summary>
        [PrivateUseOnly]
        public Brush ContextMenuItemGlyphPanelBackground
        {
            get
            {
                return _contextMenuItemGlyphPanelBackground;
            }
            set
            {
                if (_contextMenuItemGlyphPanelBackground == value)
                    return;

                _contextMenuItemGlyphPanelBackground = value;
                NotifyPropertyChanged(nameof(ContextMenuItemGlyphPanelBackground));
            }
        }

        /// <summary>
        /// Border of the panel behind a context menu glyph.
        /// </summary>
        [PrivateUseOnly]
        public Brush ContextMenuItemGlyphPanelBorder
        {
            get
            {
                return _contextMenuItemGlyphPanelBorder;
            }
            set
            {
                // Last of the setters; like the others it raises at most one event per assignment
                // and only when the stored reference changes.
                if (_contextMenuItemGlyphPanelBorder == value)
                    return;

                _contextMenuItemGlyphPanelBorder = value;
                NotifyPropertyChanged(nameof(ContextMenuItemGlyphPanelBorder));
            }
        }

        /// <summary>
        /// Raised synchronously on whichever thread runs a setter, with this instance as the
        /// sender. Until a handler subscribes, setters only store their values.
        /// </summary>
        [PrivateUseOnly]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The one helper every setter calls after writing its field, so all notifications leave
        /// through a single point. It does nothing when no handler has subscribed.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means that a handler removed on another thread
            // between the null check and the call cannot make the invocation dereference null; the
            // local keeps the handler list as it was read.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                // A new PropertyChangedEventArgs is built for each call and carries just the one
                // name, so listeners update only the bindings on that property rather than every
                // brush in the set.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}

#pragma warning restore 1591
