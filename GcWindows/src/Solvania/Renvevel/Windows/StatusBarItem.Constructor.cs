/*
 * Protected constructor forwarding an unmanaged pointer and its delete flag to the base.
 */
using System;

namespace Solvania.Renvevel.Windows
{
    public partial class StatusBarItem
    {
        protected StatusBarItem(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
