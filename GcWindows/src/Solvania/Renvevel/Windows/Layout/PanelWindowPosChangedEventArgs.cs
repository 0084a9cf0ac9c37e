/*
 * Immutable event data telling whether a panel window was moved, resized, or both.
 */
namespace Solvania.Renvevel.Windows.Layout
{
    using System;

    internal class PanelWindowPosChangedEventArgs : EventArgs
    {
        private bool _bMoved;
        private bool _bSized;

        public PanelWindowPosChangedEventArgs(bool moved, bool sized) : base()
        {
            _bMoved = moved;
            _bSized = sized;
        }

        public bool Moved
        {
            get { return _bMoved; }
        }

        public bool Sized
        {
            get { return _bSized; }
        }
    }
}
