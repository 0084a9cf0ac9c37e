/*
 * Extends the WPF ToolTip with appearance settings for the ribbon: several background, border and
 * highlight colors, an opacity, a highlight mode, a content margin and a help flag. All of them
 * are dependency properties registered in the static constructor and stored in the static readonly
 * fields declared at the end of the class. Styles, templates and bindings can set them, and a
 * change repaints the tip or, for the margin, measures it again. The open, close, template and
 * content overrides forward straight to the base ToolTip.
 */
using Solvania.Windows;
using System;
using System.Windows;
using System.Windows.Media;

namespace Solvania.Internal.Windows
{
    [InternalUseOnly] 
    public class ToolTip : System.Windows.Controls.ToolTip
    {
        #region Constructors
        /// <summary>
        /// Static readonly fields may be assigned only in a static constructor or initializer, so
        /// these registrations must stay here. They run once, before the first instance is created
        /// or any static member is used.
        /// </summary>
        static ToolTip()
        {
            // Default is 1.0. No validate callback is registered, so any double, including values
            // outside 0 to 1, is stored as given.
            BackgroundOpacityProperty = DependencyProperty.Register(
                "BackgroundOpacity",
                typeof(double),
                typeof(ToolTip),
                new FrameworkPropertyMetadata(1.0, FrameworkPropertyMetadataOptions.AffectsRender));
            
            // The background defaults run from RGB 239,239,239 at the start to the slightly darker
            // 236,236,236 at the end, with a 129,129,129 border. All are opaque because
            // Color.FromRgb sets alpha to 255.
            BackgroundStartColorProperty = DependencyProperty.Register(
                "BackgroundStartColor", 
                typeof(Color), 
                typeof(ToolTip), 
                new FrameworkPropertyMetadata(Color.FromRgb(239, 239, 239), FrameworkPropertyMetadataOptions.AffectsRender));

            BackgroundEndColorProperty = DependencyProperty.Register(
                "BackgroundEndColor",
                typeof(Color),
                typeof(ToolTip),
                new FrameworkPropertyMetadata(Color.FromRgb(236, 236, 236), FrameworkPropertyMetadataOptions.AffectsRender));

            BackgroundBorderColorProperty = DependencyProperty.Register(
                "BackgroundBorderColor",
                typeof(Color),
                typeof(ToolTip),
                new FrameworkPropertyMetadata(Color.FromRgb(129, 129, 129), FrameworkPropertyMetadataOptions.AffectsRender));

            // Highlight colors default to RGB 254,141,85 for the border and 32,32,32 for the text.
            // Like the background colors they use AffectsRender, so a change only repaints and
            // does not start a new layout pass.
            HighlightBorderColorProperty = DependencyProperty.Register(
                "HighlightBorderColor", 
                typeof(Color), 
                typeof(ToolTip), 
                new FrameworkPropertyMetadata(Color.FromRgb(254, 141, 85), FrameworkPropertyMetadataOptions.AffectsRender));

            HighlightTextColorProperty = DependencyProperty.Register(
                "HighlightTextColor", 
                typeof(Color), 
                typeof(ToolTip), 
                new FrameworkPropertyMetadata(Color.FromRgb(32, 32, 32), FrameworkPropertyMetadataOptions.AffectsRender));

            // Starts as HighlightMode.None until a caller or style sets another mode; a change
            // only repaints.
            HighlightProperty = DependencyProperty.Register(
                "Highlight", 
                typeof(HighlightMode), 
                typeof(ToolTip),
                new FrameworkPropertyMetadata(HighlightMode.None, FrameworkPropertyMetadataOptions.AffectsRender));

            // The margin is the one registration with AffectsMeasure, because changing the space
            // around the content changes the tooltip's desired size. The default is 5
            // device-independent pixels on every side.
            ContentMarginProperty = DependencyProperty.Register(
                "ContentMargin", 
                typeof(Thickness), 
                typeof(ToolTip), 
                new FrameworkPropertyMetadata(new Thickness(5), FrameworkPropertyMetadataOptions.AffectsMeasure));

            // Uses no metadata options, so changing the help flag by itself neither measures the
            // tooltip again nor repaints it.
            IsHelpEnabledProperty = DependencyProperty.Register(
                "IsHelpEnabled",
                typeof(Boolean),
                typeof(ToolTip),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));
        }

        [InternalUseOnly]
        public ToolTip()
        {
        }
        #endregion

        #region Properties
        [InternalUseOnly]
        public Uri HelpSource
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [InternalUseOnly]
        public String HelpTopic
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        [PrivateUseOnly]
        public Boolean IsHelpEnabled
        {
            get
            {
                return (Boolean)GetValue(IsHelpEnabledProperty);
            }
            set
            {
                SetValue(IsHelpEnabledProperty, value);
            }
        }

        [PrivateUseOnly]
        public Object ContentSource
        {
            // What the tip shows: a text, a tooltip model or any other content, shown as the
            // tip's content.
            get
            {
                return _contentSource;
            }
            set
            {
                _contentSource = value;
                Content = value;
            }
        }

        private Object _contentSource;

        /// <summary>
        /// These four overrides only call the base implementation, so opening, closing, template
        /// application and content changes behave as in the WPF ToolTip. Removing the base call in
        /// OnOpened or OnClosed would stop the Opened or Closed event from being raised.
        /// </summary>
        protected override void OnOpened(RoutedEventArgs e)
        {
            base.OnOpened(e);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        protected override void OnClosed(RoutedEventArgs e)
        {
            base.OnClosed(e);
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
        }
        #endregion

        #region public properties
        /// <summary>
        /// Wrappers like this one only forward to GetValue and SetValue. Values set by a style,
        /// trigger or binding therefore arrive without passing through them.
        /// </summary>
        [PrivateUseOnly]
        public double BackgroundOpacity
        {
            get
            {
                return (double)GetValue(BackgroundOpacityProperty);
            }
            set
            {
                SetValue(BackgroundOpacityProperty, value);
            }
        }

        [PrivateUseOnly]
        public Color BackgroundStartColor 
        {
            get
            { 
                return (Color)GetValue(BackgroundStartColorProperty);
            }
            set
            { 
                SetValue(BackgroundStartColorProperty, value);
            }
        }

        [PrivateUseOnly]
        public Color BackgroundEndColor
        {
            get
            {
                return (Color)GetValue(BackgroundEndColorProperty);
            }
            set
            {
                SetValue(BackgroundEndColorProperty, value);
            }
        }

        [PrivateUseOnly]
        public Color BackgroundBorderColor
        {
            get
            {
                return (Color)GetValue(BackgroundBorderColorProperty);
            }
            set
            {
                SetValue(BackgroundBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets content margin 
        /// </summary>            
        private Thickness ContentMargin
        {
            // The wrapper is private, but ContentMarginProperty is public, so outside code, styles
            // and templates can still read and set the margin through the dependency property.
            get
            {
                return (Thickness)GetValue(ContentMarginProperty);
            }
            set
            {
                SetValue(ContentMarginProperty, value);
            }
        }

        [PrivateUseOnly]
        public Color HighlightBorderColor
        {
            get
            {
                return (Color)GetValue(HighlightBorderColorProperty);
            }
            set
            {
                SetValue(HighlightBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets HighlightTextColor 
        /// </summary>            
        [PrivateUseOnly]
        public Color HighlightTextColor
        {
            get
            {
                return (Color)GetValue(HighlightTextColorProperty);
            }
            set
            {
                SetValue(HighlightTextColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets emphasis to be applied
        /// </summary>            
        [PrivateUseOnly]
        public HighlightMode Highlight
        {
            get
            {
                return (HighlightMode)GetValue(HighlightProperty);
            }
            set
            {
                SetValue(HighlightProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the fade in animation time
        /// </summary>
        [InternalUseOnly]
        public int FadeInTime
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        /// <summary>
        /// Gets or sets the fade out animation time
        /// </summary>
        [InternalUseOnly]
        public int FadeoutTime
        {
            get
            {
                throw new Exception("NotImplementedYet");
            }
            set
            {
                throw new Exception("NotImplementedYet");
            }
        }

        /// <summary>
        /// IsFadingOut property
        /// </summary>
        protected bool IsFadingOut
        {
            get 
            {
                throw new Exception("NotImplementedYet");
            }
        }
        #endregion

        #region Public methods
        [InternalUseOnly]
        public void StopFadingOut()
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// Stops fading out but immediately close it without the fade out animation
        /// </summary>
        [InternalUseOnly]
        public void SkipFadingOut()
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// Show the tooltip
        /// </summary>
        [InternalUseOnly]
        public void Show()
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// Show the tooltip at (x,y) on the screen
        /// </summary>
        [InternalUseOnly]
        public void Show(int coordinateX, int coordinateY)
        {
            throw new Exception("NotImplementedYet");
        }
        /// <summary>
        /// Close a tooltip if it is open
        /// </summary>
        [InternalUseOnly]
        public void Close()
        {
            // The parameterless overload passes immediately as false, taking the non-immediate
            // path of Close(bool).
            Close(false);
        }

        /// <summary>
        /// Close a tooltip if it is open
        /// <param name="immediately">close the tooltip immediately if true</param>
        /// </summary>
        [InternalUseOnly]
        public void Close(bool immediately)
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// Play associated toolclip if any
        /// </summary>
        /// <returns>True if toolclip was played</returns>
        [InternalUseOnly]
        public bool PlayVideoToolClip()
        {
            throw new Exception("NotImplementedYet");
        }
        #endregion

        #region Private Delegate

        /// <summary>
        /// These delegate types match the signatures of Close(bool), Show() and Show(int, int), so
        /// those methods can be wrapped as CloseDelegate, OpenDelegate and OpenExDelegate
        /// instances.
        /// </summary>
        private delegate void CloseDelegate(Boolean b);
        private delegate void OpenDelegate();
        private delegate void OpenExDelegate(int x, int y);

        #endregion Private Delegate
        #region ToolTip dependency properties

        /// <summary>
        /// Declared without initializers and assigned only in the static constructor. Being
        /// readonly, they cannot be registered again or replaced after that.
        /// </summary>
        public static readonly DependencyProperty BackgroundOpacityProperty;
        public static readonly DependencyProperty BackgroundStartColorProperty;
        public static readonly DependencyProperty BackgroundEndColorProperty;
        public static readonly DependencyProperty BackgroundBorderColorProperty;
        public static readonly DependencyProperty HighlightBorderColorProperty;
        public static readonly DependencyProperty HighlightTextColorProperty;
        public static readonly DependencyProperty HighlightProperty;
        public static readonly DependencyProperty ContentMarginProperty;
        public static readonly DependencyProperty IsHelpEnabledProperty;
        #endregion ToolTip dependency properties
    }
}
