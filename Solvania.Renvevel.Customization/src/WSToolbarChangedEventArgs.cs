/*
 * Carries the workspace toolbar that changed, set once by the constructor.
 */
namespace Solvania.Renvevel.Customization
{
    public sealed class WSToolbarChangedEventArgs
    {
        public WSToolbarChangedEventArgs(WorkspaceToolbar wstoolbar)
        {
            WorkspaceToolbarChanged = wstoolbar;
        }

        public WorkspaceToolbar WorkspaceToolbarChanged { get; }
    }
}
