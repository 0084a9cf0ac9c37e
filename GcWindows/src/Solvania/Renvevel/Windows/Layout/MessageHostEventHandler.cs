/*
 * Win32 message hook; both the message and the handled flag pass by reference.
 */
using System.Windows.Interop;

namespace Solvania.Renvevel.Windows.Layout
{
    internal delegate void MessageHostEventHandler(ref MSG msg, ref bool handled);
}
