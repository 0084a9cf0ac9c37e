/*
 * Static helpers for Windows Forms controls. ScrollBar takes any Control and returns a bool
 * marshaled as one byte. ScrollToControlSkip has two overloads on a ScrollableControl, one
 * returning a Point and one taking an int message and returning nothing. All three throw
 * Solvania.Renvevel.Runtime.Exception with NotImplementedYet.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Drawing;
using Solvania.Renvevel.Windows;
using ComTypes = System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
#pragma warning disable 1591

namespace Solvania.Renvevel.Internal.Forms
{
    public static class ControlRenderer
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ScrollBar(Control control)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static Point ScrollToControlSkip(ScrollableControl control)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void ScrollToControlSkip(ScrollableControl control, int message)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
#pragma warning restore 1591
