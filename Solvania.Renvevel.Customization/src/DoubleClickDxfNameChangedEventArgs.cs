/*
 * Carries a double-click action whose DXF name changed and the name it had before; both values are
 * fixed by the constructor.
 */
namespace Solvania.Renvevel.Customization
{
    public sealed class DoubleClickDxfNameChangedEventArgs
    {
        public DoubleClickDxfNameChangedEventArgs(DoubleClickAction doubleClickAction, string oldName)
        {
            OldDoubleClickDxfName = oldName;
            DoubleClickActionChanged = doubleClickAction;
        }

        public string OldDoubleClickDxfName { get; }

        public DoubleClickAction DoubleClickActionChanged { get; }
    }
}
