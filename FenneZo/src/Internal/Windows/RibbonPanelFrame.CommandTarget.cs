/*
 * The other half of RibbonPanelFrame: the command handler that runs the commands of the items of
 * a torn-off panel, ComponentManager's, as for the ribbon without a handler of its own.
 */
using System.Windows.Input;
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    public partial class RibbonPanelFrame
    {
        ICommand ICommandTarget.CommandHandlerInternal
        {
            get { return ComponentManager.CommandHandler; }
        }
    }
}
