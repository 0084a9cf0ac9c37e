/*
 * Defines a popup pane that adds an active image and a string naming the active image state, both
 * dependency properties, and declares the inherited Images dictionary again on this type. The
 * GoToState overloads are the public entry for state changes. The one-argument form passes null to
 * the two-argument form, whose body is empty, so neither reaches OnStateChanged. OnStateChanged
 * itself throws NotImplementedYet unless a subclass overrides it without calling base.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Automation.Peers;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using Exception = Solvania.Renvevel.Runtime.Exception;
using ErrorStatus = Solvania.Renvevel.Runtime.ErrorStatus;






namespace Solvania.Renvevel.StatusBar
{
    /// <summary>
    /// A HybridStatusBarItem is part of an StatusBar description and
    /// describes a Hybrid <see cref="Pane"/>.
    /// <para>
    /// HybridStatusBarItem derives from <see cref="PopupPane" />.
    /// </para>
    /// </summary>
    public class HybridStatusBarItem : PopupPane
    {
        #region Public Static Data members
        /// <summary>
        /// Identifies the ActiveImage dependency property
        /// </summary>
        public static readonly DependencyProperty ActiveImageProperty =
            DependencyProperty.Register("ActiveImage", typeof(ImageSource),
                                typeof(HybridStatusBarItem), new FrameworkPropertyMetadata(null));
        /// <summary>
        /// Identifies the ActiveImageState dependency property
        /// </summary>
        public static readonly DependencyProperty ActiveImageStateProperty =
           DependencyProperty.Register("ActiveImageState", typeof(string),
                                typeof(HybridStatusBarItem), new FrameworkPropertyMetadata(""));
        #endregion

        #region Public Properties

        /// <summary>
        /// A collection of named images that are part of this hybrid
        /// dialog.
        /// </summary>
        public new Dictionary<string, object> Images
        {
            // Get-only; returns whatever base.Images returns, so this type has no way to replace
            // the dictionary.
            get
            {
                return base.Images;
            }
        }

        /// <summary>
        /// Sets the ActiveImage
        /// </summary>
        public ImageSource ActiveImage
        {
            // Defaults to null until set.
            get { return (ImageSource)GetValue(ActiveImageProperty); }
            set
            {
                SetValue(ActiveImageProperty, value);
            }
        }

        /// <summary>
        /// Sets the ActiveImageState
        /// </summary>
        public string ActiveImageState
        {
            // Defaults to an empty string, not null, so reads before any set give "".
            get { return (string)GetValue(ActiveImageStateProperty); }
            set
            {
                SetValue(ActiveImageStateProperty, value);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Go to state when Mouse Down at <see cref="HybridStatusBarItem.OnMouseDown(object, RoutedEventArgs)"/>.
        /// </summary>
        /// <param name="state">The string Content need to be transformed.</param>
        public void GoToState(string state)
        {
            // Passes null as the parameter; the two-argument overload has an empty body, so the
            // call currently changes nothing.
            GoToState(state, null);
        }

        /// <summary>
        /// Go to state when Mouse Down at <see cref="HybridStatusBarItem.OnMouseDown(object, RoutedEventArgs)"/>、
        /// but send a object Container.
        /// </summary>
        /// <param name="state">The string Content need to be transformed.</param>
        /// <param name="parameter">The object Container </param>
        public void GoToState(string state, object parameter)
        {
        }

        /// <summary>
        /// State Changed Callback
        ///
        /// This callback is called when <see cref="StatusBarItem.GoToState(string)" /> or
        /// <see cref="StatusBarItem.GoToState(string, object)" />
        /// is executed.
        /// <para>
        /// Subclasses must override this method to respond to state changes.
        /// </para>
        /// </summary>
        /// <param name="state"> The string Content of value to be convert to.</param>
        /// <param name="parameter"> The Object Content. </param>
        /// <returns>true if the state changed is handled successfully; otherwise false.</returns>
        protected virtual bool OnStateChanged(string state, object parameter)
        {
            // Throws for any state, so an override that handles states must not call base;
            // HardwareAccelerationPane's override does call it.
            throw new Exception(ErrorStatus.NotImplementedYet);
        }
        #endregion
    }
}
