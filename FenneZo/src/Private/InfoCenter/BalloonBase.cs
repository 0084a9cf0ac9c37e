/*
 * Holds the data for one notification balloon: title, icon, content, its position in a sequence of
 * balloons, and display settings such as duration, opacity and fading. It exposes events for
 * property changes, closing by the user or a timer, and moving to the next or previous balloon.
 */
using Solvania.Internal.InfoCenter;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Solvania.Private.InfoCenter
{
    /// <summary>
    /// The base class of message class
    /// </summary>
    internal partial class BalloonBase : INotifyPropertyChanged
    {
        #region Notifying Part
        /// <summary>
        /// Raises PropertyChanged with the given name, and only when at least one handler is
        /// attached.
        /// </summary>
        protected void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        
        public event BalloonClickedCloseEventHandler ClosedByUser;
        
        public event EventHandler ClosedByTimer;
        public event EventHandler GoNextBalloon;
        public event EventHandler GoPreviousBalloon;
        #endregion

        #region Constructors
        public BalloonBase()
            : base() { }

        /// <summary>
        /// Stores the opacity as given, whereas the Opacity setter routes every value through
        /// CheckedOpacity first.
        /// </summary>
        public BalloonBase(int displayDuration, float opacity, bool enableFading)
        {
            _displayDuration = displayDuration;
            _opacity = opacity;
            _isFadingEnabled = enableFading;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The unique ID of Balloon
        /// </summary>
        public String Id
        {
            get { return _id; }
            set
            {
                _id=value;
            }
        }


        public String Title { get; set; }

        public String NotShowAgain { get; set; }

        public int BalloonCount { get; set; }

        public int BalloonIndex { get; set; }

        /// <summary>
        /// BalloonIndex is zero-based: with BalloonCount 3, index 2 is the last one. With a count
        /// of 0, only index -1 counts as last.
        /// </summary>
        public bool IsLastBalloon
        {
            get
            {
                return BalloonIndex == BalloonCount - 1 ? true : false;
            }
        }

        public BitmapImage DisplayIcon { get; set; }

        public bool? IsFavorite { get; set; }

        public bool? IsExpanded { get; set; }

        public UIElement Content { get; set; }

        public double TabStart { get; set; }

        public int DisplayDuration
        {
            get { return _displayDuration; }

            set
            {
                _displayDuration = value;
            }
        }

        public double Opacity
        {
            get { return _opacity; }

            // Every assignment is passed through CheckedOpacity before it is stored.
            set
            {
                _opacity = CheckedOpacity(value);
            }
        }

        public bool IsFadingEnabled
        {
            get { return _isFadingEnabled; }

            set
            {
                _isFadingEnabled = value;
            }
        }

        public bool IsVisible { get ; set ; }

        public InfoToolbarControls HostButton { get; set; }

        /// <summary>
        /// Whether to show tip title widget in advanced toolbar
        /// </summary>
        public virtual bool ShowPageInfo
        {
            get
            {
                return true;
            }
        }
        #endregion
    }


    /// <summary>
    /// The event args of close balloon
    /// </summary>
    public class BalloonClosedEventArgs : EventArgs
    {
        public BalloonClosedEventArgs() { }
        public BalloonClosedEventArgs(string messageId)
        {
            MessageId = messageId;
        }

        /// <summary>
        /// The one-argument and parameterless constructors leave IsClosedByUser false.
        /// </summary>
        public BalloonClosedEventArgs(string messageId, bool closedByUser)
        {
            MessageId = messageId;
            IsClosedByUser = closedByUser;
        }

        public string MessageId
        {
            get;
            set;
        }

        public bool IsClosedByUser
        {
            get;set;
        }
    }
}
