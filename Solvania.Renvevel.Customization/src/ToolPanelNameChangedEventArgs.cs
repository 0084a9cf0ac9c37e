/*
 * Carries a renamed tool panel and its name before the change, both fixed at construction.
 */
namespace Solvania.Renvevel.Customization
{
    public sealed class ToolPanelNameChangedEventArgs
    {
        public ToolPanelNameChangedEventArgs(ToolPanel toolpanel, string oldName)
        {
            OldToolPanelName = oldName;
            ToolPanelChanged = toolpanel;
        }

        public string OldToolPanelName { get; }

        public ToolPanel ToolPanelChanged { get; } 
    }
}
