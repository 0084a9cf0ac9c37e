/*
 * Tells the host whether the in-place text editor should take the keyboard focus (EnableFocus)
 * and whether at once (ImmediatelyFocus), when a ribbon combo or menu opens or closes.
 */
namespace Solvania.Windows
{
    [InternalUseOnly]
    public class RibbonMtextFocusNeedChangedEventArgs : EventArgs
    {
        public RibbonMtextFocusNeedChangedEventArgs(bool enableFocus, bool immediatelyFocus)
        {
            EnableFocus = enableFocus;
            ImmediatelyFocus = immediatelyFocus;
        }

        public bool EnableFocus { get; private set; }

        public bool ImmediatelyFocus { get; private set; }
    }
}
