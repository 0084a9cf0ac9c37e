/*
 * Carries a Size with an event: the constructor replaces the Size.Empty initializer with the given
 * value, and the public setter lets handlers overwrite it afterwards.
 */
using System;
using System.Windows;
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    [InternalUseOnly]
    public class RibbonHostWindowSizeEventArgs : EventArgs
    {
        [InternalUseOnly]
        public Size Size { get; set; } = Size.Empty;

        [InternalUseOnly]
        public RibbonHostWindowSizeEventArgs(Size size)
        {
            Size = size;
        }
    }
}
