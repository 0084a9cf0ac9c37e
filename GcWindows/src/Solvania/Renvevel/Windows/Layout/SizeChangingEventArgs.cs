/*
 * Event data for a size change in progress. Location and size arrive in pixels and are stored
 * after Pixel2DIP, and NewSize starts null so that a handler can set a replacement size.
 */
namespace Solvania.Renvevel.Windows.Layout
{
    using System.Windows;

    internal class SizeChangingEventArgs : LocationChangingEventArgs
    {
        #region Constructors

        public SizeChangingEventArgs(Point locationInPixel, Size sizeInPixel) : base(locationInPixel)
        {
            this._newSize = null;
            this._size = ThisExpand.Pixel2DIP(sizeInPixel);
        }

        #endregion Constructors

        #region Public Properties

        public Size Size
        {
            get { return _size; }
        }

        public Size? NewSize
        {
            get { return _newSize; }
            set { _newSize = value; }
        }

        #endregion Public Properties

        #region Private Fields

        private Size _size;
        private Size? _newSize;

        #endregion Private Fields
    }
}
