/*
 * Defines a status bar item for menu entries, with a checked flag and an image for the checked
 * state, both dependency properties. Mouse-down handling passes straight to StatusBarItem and is
 * sealed here, so subclasses cannot change it. The virtual OnIsCheckedChanged hook has an empty
 * body, and nothing in this class calls it.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO;
using System.Windows.Controls.Primitives;
using System.Windows.Automation.Peers;
using System.Windows.Threading;
using System.Windows.Input;
using Exception = Solvania.Renvevel.Runtime.Exception;
using ErrorStatus = Solvania.Renvevel.Runtime.ErrorStatus;

namespace Solvania.Renvevel.StatusBar
{
    /// <summary>
    /// A MenuItem is part of an StatusBar description and
    /// describes a menu <see cref="StatusBarItem"/>.
    /// </summary>
    public class MenuItem : StatusBarItem
    {

        #region Public Static Data members
        /// <summary>
        /// Identifies the CheckedImage dependency property
        /// </summary>
        public static readonly DependencyProperty CheckedImageProperty =
            DependencyProperty.Register("CheckedImage", typeof(ImageSource),
                                typeof(StatusBarItem), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifies the IsChecked dependency property
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool),
                                        typeof(MenuItem), new FrameworkPropertyMetadata(false));
        #endregion

        #region Public Properties
        /// <summary>
        /// Sets the image to show when the IsChecked property is true.
        /// </summary>
        public ImageSource CheckedImage
        {
            // Null until set; showing it when IsChecked is true is left to whatever renders the
            // item.
            get { return (ImageSource)GetValue(CheckedImageProperty); }
            set
            {
                SetValue(CheckedImageProperty, value);
            }
        }

        /// <summary>
        /// Sets the IsChecked property to set the menu checked or unchecked.
        /// </summary>
        public bool IsChecked
        {
            // Reads false until set, from the registered default, and unlike Pane.IsChecked it has
            // no null state.
            get { return (bool)GetValue(IsCheckedProperty); }
            set
            {
                SetValue(IsCheckedProperty, value);
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Invoked when StatusBar item is clicked.
        /// <para>
        /// The subclass can override this method to respond to
        /// mouse left button click and preform special processing.
        /// This can specifially be used by the derived classes which had some state
        /// associated with the pane, viz. State and File type so that the derived classes
        /// can use the state information to process the OnClick.
        /// </para>
        /// </summary>
        /// <param name="sender">Object sender of the navigation.</param>
        /// <param name="e">Windows routed event arguments. </param>
        public sealed override void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Sealed, so subclasses of MenuItem cannot override mouse-down; the event goes
            // unchanged to StatusBarItem.
            base.OnMouseDown(sender, e);
        }

        /// <summary>
        /// Invoked when IsChecked has changed.
        /// </summary>
        protected virtual void OnIsCheckedChanged()
        {
        }
        #endregion
    }
}
