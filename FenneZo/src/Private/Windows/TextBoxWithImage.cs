/*
 * Extends TextBox with a prompt drawn as a picture. UpdatePromptBanner renders the Prompt text in
 * italic, using PromptColorBrush, onto a fixed-size bitmap and publishes it as an ImageBrush
 * through PromptBanner, whose change is announced through INotifyPropertyChanged. The first render
 * happens on Loaded; after that, OnPropertyChanged renders again only when Prompt or
 * PromptColorBrush changes while the control is loaded. When Prompt is null or empty, an existing
 * prompt brush is cleared, and PromptBanner then falls back to the control's Background.
 */
namespace Solvania.Private.Windows
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.ComponentModel;
    using System.Globalization;
    using Solvania.Windows;

    /// <summary>
    /// Represents a proxy TextBox control on the Ribbon that may or may not have
    /// an Image button next to it. This class provides a clean exclusive way to
    /// get to the Ribbon TextBox in a logical and sensible way.
    /// </summary>

    [PrivateUseOnly]
    public class TextBoxWithImage : TextBox, INotifyPropertyChanged
    {
        #region Member Variables

        /// <summary>
        /// Holds the image brush used when displaying the prompt text
        /// </summary>
        private ImageBrush mPromptBrush;
        #endregion

        #region Public/Protected Events

        /// <summary>
        /// Raised only through NotifyPropertyChanged, and only for PromptBanner. PromptBanner is a
        /// plain CLR property, so this event is the only way bindings to it learn of a new brush.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Registers the handler for when the TextBoxWithImage has been loaded
        /// </summary>
        public TextBoxWithImage()
        {
            // OnPropertyChanged ignores Prompt changes until IsLoaded is true, so this handler is
            // what renders a prompt that was set earlier, for example in XAML.
            this.Loaded += new RoutedEventHandler(OnLoaded);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the action for when the TextBoxWithImage has finished loading
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            UpdatePromptBanner();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// When AcceptTextOnLostFocus is set to true the bound
        /// data source is updated when the Text changes and the
        /// control loses focus.
        /// When AcceptTextOnLostFocus is set to false the bound
        /// data source is updated when the Text changes and the
        /// control lost focus or the enter key is pressed.
        /// </summary>
        [DefaultValue(true)]
        public bool AcceptTextOnLostFocus
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }

        /// <summary>
        /// Get or sets the command that will be invoked when ImageCommand is invoked.
        /// </summary>
        [DefaultValue(null)]
        public ICommand CommandHandler
        {
            get
            {
                return (ICommand)GetValue(CommandHandlerProperty);
            }
            set
            {
                SetValue(CommandHandlerProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets which side of the TextBox to show the ImageButton.
        /// </summary>
        [DefaultValue(RibbonTextBoxImageLocation.InsideRight)]
        public RibbonTextBoxImageLocation ImageLocation
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }

        /// <summary>
        /// Gets or sets the image shown inside the ImageButton.
        /// </summary>
        [DefaultValue(null)]
        public ImageSource Image
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }

        /// <summary>
        /// Gets or sets whether the ImageCommand is invoked when the Image is clicked.
        /// </summary>
        [DefaultValue(false)]
        public bool InvokesCommand
        {
            get
            {
                return (bool)GetValue(InvokesCommandProperty);
            }
            set
            {
                SetValue(InvokesCommandProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets whether the IsValid property is true or false when the text box is empty.
        /// </summary>
        /// <remarks>
        /// must be set before text is set for prompt text to work correctly
        /// </remarks>
        [DefaultValue(true)]
        public bool IsEmptyTextValid
        {
            get
            {
                return (bool)GetValue(IsEmptyTextValidProperty);
            }
            set
            {
                SetValue(IsEmptyTextValidProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the brush used to paint the prompt text
        /// </summary>
        [DefaultValue(null)]
        public Brush PromptColorBrush
        {
            get
            {
                return (Brush)GetValue(PromptColorBrushProperty);
            }
            set
            {
                SetValue(PromptColorBrushProperty, value);
            }
        }

        /// <summary>
        /// Update the prompt banner text baesd on the current prompt configuration
        /// </summary>
        private void UpdatePromptBanner()
        {
            // Generate the new prompt if needed
            if (!string.IsNullOrEmpty(this.Prompt))
            {
                // Passing PixelsPerDip to FormattedText makes glyph measurement follow the display
                // scaling of the monitor the control is on.
                DpiScale dpi = VisualTreeHelper.GetDpi(this);
                double DPI = dpi.PixelsPerDip;

                // Create formatted text to display
                FormattedText ft = new FormattedText(this.Prompt, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, 
                    new Typeface(this.FontFamily, System.Windows.FontStyles.Italic, System.Windows.FontWeights.Normal, System.Windows.FontStretches.Normal),
                    this.FontSize, this.PromptColorBrush, DPI);

                // Create the new drawing image
                DrawingVisual dv = new DrawingVisual();
                // Drawing commands are only recorded until Close is called, and Close must come
                // before bmp.Render or the bitmap receives nothing. The text is placed 2 units
                // from the left edge.
                DrawingContext dc = dv.RenderOpen();
                dc.DrawText(ft, new Point(2, 0));
                dc.Close();

                // Render the image to a bitmap
                RenderTargetBitmap bmp = new RenderTargetBitmap(1024, 16, 120, 96, PixelFormats.Pbgra32);
                // The bitmap has a fixed size of 1024 by 16 pixels, so prompt text that runs past
                // it is cut off. At the stated 120 and 96 dpi, this covers 1024 × 96 / 120 ≈ 819
                // device-independent units across and 16 units down.
                bmp.Render(dv);

                System.Windows.Media.ImageBrush bgrd = new System.Windows.Media.ImageBrush() { ImageSource = bmp };
                // Left alignment with Stretch.None shows the bitmap at its natural size at the
                // left of the painted area, rather than scaling the text to fill the control.
                bgrd.AlignmentX = AlignmentX.Left;
                bgrd.Stretch = Stretch.None; 
                // Assign the new image brush
                this.PromptBanner = bgrd;
            }
            else if (this.mPromptBrush != null)
            {
                // Clear the prompt
                this.PromptBanner = null;
            }
        }

        /// <summary>
        /// Gets or sets the prompt text for the TextBox
        /// </summary>
        [DefaultValue(null)]
        public string Prompt
        {
            get
            {
                return (string)GetValue(PromptProperty);
            }
            set
            {
                SetValue(PromptProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets whether the ImageButton will be shown.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowImage
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }

        /// <summary>
        /// Gets or sets whether the TextBox or the ImageButton show as button.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowImageAsButton
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }

        [DefaultValue(false)]
        public bool SelectTextOnFocus
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }

        #endregion

        #region Dependency Properties

        /// <summary>
        /// Identifies the CommandHandler dependency property.
        /// </summary>
        public static readonly DependencyProperty CommandHandlerProperty =
            DependencyProperty.Register("CommandHandler", typeof(ICommand), typeof(TextBoxWithImage),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, null));

        /// <summary>
        /// Identifies the InvokesCommand dependency property.
        /// </summary>
        public static readonly DependencyProperty InvokesCommandProperty =
            DependencyProperty.Register("InvokesCommand", typeof(bool), typeof(TextBoxWithImage),
                                        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None, null));

        /// <summary>
        /// Identifies the IsEmptyTextValid dependency property.
        /// </summary>
        public static readonly DependencyProperty IsEmptyTextValidProperty =
            DependencyProperty.Register("IsEmptyTextValid", typeof(bool), typeof(TextBoxWithImage),
                                        new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender, null));

        /// <summary>
        /// Identifies the PromptColorBrush dependency property.
        /// </summary>
        public static readonly DependencyProperty PromptColorBrushProperty =
            DependencyProperty.Register("PromptColorBrush", typeof(Brush), typeof(TextBoxWithImage),
                                        new FrameworkPropertyMetadata(new SolidColorBrush(
                                            Color.FromRgb(112, 112, 112)), FrameworkPropertyMetadataOptions.AffectsRender, null));

        /// <summary>
        /// Identifies the Prompt dependency property.
        /// </summary>
        internal static readonly DependencyProperty PromptProperty =
            DependencyProperty.Register("Prompt", typeof(string), typeof(TextBoxWithImage),
                                        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, null));
        #endregion

        #region Public Static Methods

        /// <summary>
        /// Initializes static members of the TextBoxWithImage class.
        /// </summary>
        static TextBoxWithImage()
        {
            // DependencyProperty initialization is in property declaration section.
        }
        #endregion

        #region Public Statics

        /// <summary>
        /// Gets the Command that is used when TextBoxWithImageCommand is invoked.
        /// </summary>
        public static RoutedCommand TextBoxWithImageCommand
        {
            get { throw new Exception("NotImplementedYet"); }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Whatever paints with this brush gets either the prompt image or, when there is none, the
        /// normal Background. The getter therefore never returns the field's null directly.
        /// </summary>
        public Brush PromptBanner
        {
            get
            {
                if (this.mPromptBrush == null)
                {
                    return this.Background;
                }
                else
                {
                    return this.mPromptBrush;
                }
            }
            set
            {
                // The incoming value is compared with the stored field, so assigning the same
                // brush twice raises only one notification.
                if (this.mPromptBrush != value)
                {
                    // The value is stored through an ImageBrush cast, so any other Brush type is
                    // stored as null. For example, assigning a SolidColorBrush clears the prompt,
                    // and the getter then returns Background.
                    this.mPromptBrush = value as ImageBrush;
                    this.NotifyPropertyChanged("PromptBanner");
                }
            }
        }

        /// <summary>
        /// Notifies the bound elements that changes to the properties have occured
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a call on null.
            PropertyChangedEventHandler lhandler = this.PropertyChanged;
            if (lhandler != null)
            {
                lhandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        /// <summary>
        /// Handles any custom actions that need to happen when a property has been changed
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // The base call comes first, so the dependency-property system, including
            // AffectsRender invalidation, handles the change before the prompt is rebuilt.
            base.OnPropertyChanged(e);

            // Filter to just the prompt/promptbrush properties
            if (this.IsLoaded && 
                (e.Property == PromptProperty || e.Property == PromptColorBrushProperty))
            {
                // Only Prompt and PromptColorBrush trigger a rebuild. A later change to FontFamily
                // or FontSize keeps the bitmap that was already rendered with the old font.
                UpdatePromptBanner();
            }
        }

        /// <summary>
        /// Handles the LostKeyboardFocus event of the TextBoxWithImage.
        /// </summary>
        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            // Base implementation
            base.OnLostKeyboardFocus(e);
        }

        /// <summary>
        /// Handles the KeyDown event when TextBoxWithImage has the focus.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Base implementation
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Handles the MouseDown event when TextBoxWithImage has the focus.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Handles the MouseUp event when TextBoxWithImage has the focus.
        /// </summary>
        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Handles the TextChanged event on TextBoxWithImage
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            // Text changes neither rebuild nor clear the prompt brush; PromptBanner depends only
            // on Prompt, PromptColorBrush and Background.
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Attempts to update the bound source value
        /// </summary>
        protected virtual bool UpdateSourceValue()
        {
            throw new Exception("NotImplementedYet");
        }
        #endregion
    }//End TextBoxWithImage class
}//End Namespace
