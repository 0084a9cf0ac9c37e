/*
 * Carries the workspace quick access toolbar that changed; the reference is fixed at construction.
 */
namespace Solvania.Renvevel.Customization
{
    public sealed class WSQuickAccessToolbarChangedEventArgs
    {
        public WSQuickAccessToolbarChangedEventArgs(WorkspaceQuickAccessToolbar wsqattoolbar)
        {
            WorkspaceQATToolbarChanged = wsqattoolbar;
        }

        public WorkspaceQuickAccessToolbar WorkspaceQATToolbarChanged { get; }
    }
}
