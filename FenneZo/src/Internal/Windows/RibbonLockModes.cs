/*
 * Flags stating which ribbon parts are locked.
 */
using System;
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// Defines the lock modes available to the Ribbon control
    /// </summary>
    [Flags]
    [InternalUseOnly]
    public enum RibbonLockModes
    {
        None                 = 0x0000,

        LockDockedPanels     = 0x0001,

        LockFloatingPanels   = 0x0002,

        LockTabs             = 0x0004,

        /// <summary>
        /// LockAll is 0x0007, all three lock bits together. Test for a single mode with a mask or
        /// HasFlag, not with equality.
        /// </summary>
        LockAll              = (LockDockedPanels | LockFloatingPanels | LockTabs)
    }
}
