/*
 * Carries a renamed toolbar and its earlier name, both read-only after construction.
 */
namespace Solvania.Renvevel.Customization
{
    public sealed class ToolbarNameChangedEventArgs
    {
        public ToolbarNameChangedEventArgs(Toolbar toolbar, string oldName)
        {
            OldToolbarName = oldName;
            ToolbarChanged = toolbar;
        }

        public string OldToolbarName { get; }

        public Toolbar ToolbarChanged { get; }
    }
}
