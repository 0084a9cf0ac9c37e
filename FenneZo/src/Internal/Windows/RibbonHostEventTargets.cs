/*
 * Bit flags naming the kinds of controllers a ribbon host event is aimed at. Each member is a
 * distinct bit, so values combine with OR.
 */
using System;
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    [Flags]
    [InternalUseOnly]
    public enum RibbonHostEventTargets
    {
        // direct communication between StateManager and a particular control controller
        Visited = 0x0001,

        // tells ExecutionManager which controllers are active
        Active = 0x0002,

        // tells ExecutionManager which controllers are visible
        Visible = 0x0004
    };

}
