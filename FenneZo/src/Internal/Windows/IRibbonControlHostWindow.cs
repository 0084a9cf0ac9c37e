/*
 * Lets ribbon controls follow their host window by subscribing to its Moved and HostSizeChanged
 * events.
 */
using System;
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Host widow interface for Ribbon controls.
    /// </summary>
    public interface IRibbonControlHostWindow
    {
        [InternalUseOnly]
        event EventHandler Moved;
        [InternalUseOnly]
        event EventHandler<RibbonHostWindowSizeEventArgs> HostSizeChanged;
    }
}
