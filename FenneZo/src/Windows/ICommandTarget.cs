/*
 * Implemented by the elements that run ribbon item commands (ribbon, toolbars, floating panel
 * frames): the handler commands go to, and a call made before a command runs.
 */
using System.Windows.Input;

namespace Solvania.Windows
{
    [InternalUseOnly]
    internal interface ICommandTarget
    {
        /// <summary>The handler that executes the commands of the items this element shows.</summary>
        ICommand CommandHandlerInternal { get; }

        /// <summary>Called with the command parameter before the command runs.</summary>
        void OnPreviewExecute(object param);
    }
}
