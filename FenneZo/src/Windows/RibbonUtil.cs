/*
 * Declares event argument types: one for an active tab change that carries no data, and one that
 * carries a mouse position as a Point.
 */
using Solvania.Internal.Windows;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Controls.Ribbon.Primitives;

namespace Solvania.Windows
{
    internal class RbbonActiveTabChangeEventArg : EventArgs
    {
        [Solvania.Windows.InternalUseOnly]
        public RbbonActiveTabChangeEventArg()
        { }
    }

    internal class MouseMovePositionEventArgs : EventArgs
    {
        private Point _point = new Point();

        [Solvania.Windows.InternalUseOnly]
        public MouseMovePositionEventArgs(Point point)
        {
            _point = point;
        }

        [Solvania.Windows.InternalUseOnly]
        public Point point
        {
            get { return _point; }
            set { _point = value; }
        }
    }
}
