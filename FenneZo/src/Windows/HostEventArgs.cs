/*
 * An event the host sends through the ribbon to its tabs and panels. Target says which tabs
 * receive it; StopIfHandled ends the dispatch at the first receiver that sets Handled.
 */
using Solvania.Internal.Windows;

namespace Solvania.Windows
{
    [PublicApi]
    public class HostEventArgs : EventArgs
    {
        public HostEventArgs(RibbonHostEventTargets target, bool stopIfHandled)
        {
            Target = target;
            StopIfHandled = stopIfHandled;
        }

        [PublicApi]
        public RibbonHostEventTargets Target { get; private set; }

        [PublicApi]
        public bool StopIfHandled { get; private set; }

        [PublicApi]
        public bool Handled { get; set; }
    }
}
