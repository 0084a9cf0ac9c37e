/*
 * WPF control that presents a BalloonBase through its Content dependency property, next to display
 * settings for duration, opacity and fading. Its static constructor registers DisplayDuration,
 * CustomizeOpacity, IsFadingEnabled and Content. It also
 * defines the event data for a balloon's function click.
 */
using Solvania.Internal.InfoCenter;
using Solvania.Windows;
using System;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Point = System.Windows.Point;
using Timer = System.Timers.Timer;

namespace Solvania.Private.InfoCenter
{
    /// <summary>
    /// The balloon control
    /// </summary>
    internal class BalloonControl : Control, IDisposable
    {
        #region Constructors

        static BalloonControl()
        {
            DisplayDurationProperty = DependencyProperty.Register(
                "DisplayDuration", typeof(int), typeof(BalloonControl));

            CustomizeOpacityProperty = DependencyProperty.Register(
                "CustomizeOpacity", typeof(double), typeof(BalloonControl));

            // Fading is on by default for any control that has no value set.
            IsFadingEnabledProperty = DependencyProperty.Register(
                "IsFadingEnabled", typeof(bool), typeof(BalloonControl), new PropertyMetadata(true));

            // Typed as BalloonBase, so only a BalloonBase or null can be assigned.
            ContentProperty = DependencyProperty.Register(
                "Content", typeof(BalloonBase), typeof(BalloonControl));
        }

        public BalloonControl():base()
        {
        }
        #endregion

       /// <summary>
        /// DP for BalloonTimer
        /// </summary>
        public static readonly DependencyProperty DisplayDurationProperty;

        /// <summary>
        /// Property -- DisplayDuration
        /// </summary>
        /// <remarks> The unit is millisecond </remarks>
        public int DisplayDuration
        {
            get
            {
                return (int)GetValue(DisplayDurationProperty);
            }

            set
            {
                SetValue(DisplayDurationProperty, value);
            }
        }

        /// <summary>
        /// DP for Opacity
        /// </summary>
        public static readonly DependencyProperty CustomizeOpacityProperty;

        /// <summary>
        /// Property -- Opacity
        /// </summary>
        public double CustomizeOpacity
        {
            get
            {
                return (double)GetValue(CustomizeOpacityProperty);
            }

            set
            {
                SetValue(CustomizeOpacityProperty, value);
            }
        }

        /// <summary>
        /// DP for Fading
        /// </summary>
        public static readonly DependencyProperty IsFadingEnabledProperty;

        /// <summary>
        /// Property -- IsFadingEnabled
        /// </summary>
        public bool IsFadingEnabled
        {
            get { return (bool)GetValue(IsFadingEnabledProperty); }

            set { SetValue(IsFadingEnabledProperty, value); }
        }

        /// <summary>
        /// DP for BalloonMessage
        /// </summary>
        public static readonly DependencyProperty ContentProperty;

        /// <summary>
        /// Property -- MessageContent
        /// </summary>
        public BalloonBase Content
        {
            get
            {
                return (BalloonBase)GetValue(ContentProperty);
            }

            set
            {
                SetValue(ContentProperty, value);
            }
        }

        #region Methods

        /// <summary>
        /// Does not call the base implementation, so a left-button release on the balloon runs none
        /// of the base Control handling.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Holds no resources of its own, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
    /// <summary>
    /// balloon function clicked event 
    /// </summary>
    public class BalloonFunctionClickedEventArgs : EventArgs
    {
        /// <summary>
        /// Parameterless form leaves MessageId null.
        /// </summary>
        public BalloonFunctionClickedEventArgs()
        {
        }
        public BalloonFunctionClickedEventArgs(string messageId)
        {
            MessageId = messageId;
        }
        public string MessageId
        {
            get;
            set;
        }
    }
}
