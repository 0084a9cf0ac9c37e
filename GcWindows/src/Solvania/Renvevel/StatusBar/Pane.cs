/*
 * Defines the base pane for the status bar, with a three-state checked flag, an image for the
 * checked state, a registry key and width limits. MinWidth and MaxWidth are dependency properties
 * whose coerce callbacks replace negative values: a negative MaxWidth becomes Double.MaxValue and
 * a negative MinWidth becomes 0. The mouse and visibility overrides only pass through to
 * StatusBarItem. SetIsChecked always throws NotImplementedYet, so among the members here only the
 * IsChecked property changes the checked state.
 */
using exh = Solvania.Renvevel.Runtime.ErrorStatus;
using Exception = Solvania.Renvevel.Runtime.Exception;

using System;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace Solvania.Renvevel.StatusBar
{
    // <summary>
    // A Pane is part of an StatusBar description and describes
    // the panes.
    // It is contains a child element to be displayed when this StatusBarItem.
    // </summary>
    // </seealso cref="StatusBarItem"/>
    public class Pane : StatusBarItem
    {

        #region Public Static Data members
        /// <summary>
        /// Identifies the IsChecked dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool?),
                typeof(Pane), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifies the CheckedImage dependency property.
        /// </summary>
        public static readonly DependencyProperty CheckedImageProperty =
           DependencyProperty.Register("CheckedImage", typeof(ImageSource),
                                typeof(Pane), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifies the MaxWidth dependency property.
        /// </summary>
        public static readonly DependencyProperty MaxWidthProperty =
            DependencyProperty.Register("MaxWidth", typeof(double),
                typeof(Pane), new FrameworkPropertyMetadata(Double.MaxValue, null, new CoerceValueCallback(OnMaxWidthCoerceValue)));

        /// <summary>
        /// Identifies the MinWidth dependency property.
        /// </summary>
        public static readonly DependencyProperty MinWidthProperty =
            DependencyProperty.Register("MinWidth", typeof(double),
                typeof(Pane), new FrameworkPropertyMetadata(0.0, null, new CoerceValueCallback(OnMinWidthCoerceValue)));
        #endregion

        #region Public Methods and Properties
        /// <summary>
        /// Registry key of this pane.
        /// </summary>
        [Localizability(LocalizationCategory.NeverLocalize)]
        public string RegistryKey { get; set; }

        /// <summary>
        /// Set when the pane is checked or unchecked.
        /// </summary>
        public bool? IsChecked
        {
            // Nullable, and null by default, so a pane starts neither checked nor unchecked until
            // a value is set.
            get { return (bool?)GetValue(IsCheckedProperty); }
            set
            {
                SetValue(IsCheckedProperty, value);
            }
        }

        /// <summary>
        /// Sets the image to show when the IsChecked property is true.
        /// </summary>
        public ImageSource CheckedImage
        {
            get { return (ImageSource)GetValue(CheckedImageProperty); }
            set
            {
                SetValue(CheckedImageProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the maximum width constraint of the pane.
        /// </summary>
        public double MaxWidth
        {
            // Defaults to Double.MaxValue, meaning no upper limit.
            get { return (double)GetValue(MaxWidthProperty); }
            set
            {
                SetValue(MaxWidthProperty, value);
            }
        }

        /// <summary>
        /// Coerce Value callback for setting the correct value for the MaxWidth property.
        /// </summary>
        private static object OnMaxWidthCoerceValue(DependencyObject dp, object value)
        {
            // Coercion runs on every set, and its result is what gets stored: −5 becomes
            // Double.MaxValue, while 0 stays 0. NaN is not less than 0, so it passes unchanged.
            // MinWidth and MaxWidth are never checked against each other, so MinWidth 50 with
            // MaxWidth 20 keeps both.
            if ((double)value < 0)
            {
                return Double.MaxValue;
            }
            return value;
        }

        /// <summary>
        /// Gets or sets the minimum width constraint of the pane.
        /// </summary>
        public double MinWidth
        {
            // Defaults to 0.
            get { return (double)GetValue(MinWidthProperty); }
            set
            {
                SetValue(MinWidthProperty, value);
            }
        }

        /// <summary>
        /// Coerce Value callback for setting the correct value for the MinWidth property.
        /// </summary>
        private static object OnMinWidthCoerceValue(DependencyObject dp, object value)
        {
            // For example, −5 is stored as 0, while positive values and NaN pass unchanged.
            if ((double)value < 0)
            {
                return 0.0;
            }
            return value;
        }

        /// <summary>
        /// Sets whether a pane is checked or otherwise as defined by the current theme/state.
        /// </summary>
        public void SetIsChecked(bool isChecked)
        {
            // Throws whatever the argument; set the IsChecked property instead.
            throw new Exception(exh.NotImplementedYet);
        }

        /// <summary>
        /// Invoked when StatusBar item is clicked.
        /// <para>
        /// The subclass can override this method to respond to
        /// mouse Down event and preform special processing.
        /// This can specifially be used by the derived classes which had some state
        /// associated with the pane, viz. State and File type so that the derived classes
        /// can use the state information to process the OnClick.
        /// </para>
        /// </summary>
        /// <param name="sender">Object sender of the navigation.</param>
        /// <param name="e">Windows routed event arguments.</param>
        public override void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only passes the event to StatusBarItem; subclasses override this to react to clicks.
            base.OnMouseDown(sender, e);

        }

        /// <summary>
        /// Internal method to show when the pane is visible.
        /// </summary>
        /// <param name="isVisible">When true the control is visisble.</param>
        protected override void OnIsVisibleChanged(bool isVisible)
        {
            base.OnIsVisibleChanged(isVisible);
        }
        #endregion
    }
}
