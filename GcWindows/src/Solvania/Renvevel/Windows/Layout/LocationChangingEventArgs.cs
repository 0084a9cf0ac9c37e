/*
 * Event data for a location change in progress. The pixel location is stored after Pixel2DIP,
 * NewLocation starts null for a handler to fill in, and SizeChangingEventArgs builds on this
 * class.
 */
namespace Solvania.Renvevel.Windows.Layout
{
    using System;
    using System.Windows;

    internal class LocationChangingEventArgs : EventArgs
    {
        #region Internal Constructors

        internal LocationChangingEventArgs(Point locationInPixel)
        {
            this._newLocation = null;
            this._location = ThisExpand.Pixel2DIP(locationInPixel);
        }

        #endregion Internal Constructors

        #region Public Properties

        public Point Location
        {
            get { return _location; }
        }

        public Point? NewLocation
        {
            get { return _newLocation; }
            set { _newLocation = value; }
        }

        #endregion Public Properties

        #region Private Fields

        private Point _location;
        private Point? _newLocation;

        #endregion Private Fields
    }
}
