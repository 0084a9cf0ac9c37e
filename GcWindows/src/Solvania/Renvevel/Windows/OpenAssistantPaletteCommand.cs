/*
 * Exposes an ICommand through a static Instance accessor. Instance, CanExecute and Execute all
 * throw Runtime.Exception with ErrorStatus.NotImplementedYet.
 */
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using System;
using System.Windows.Input;

namespace Solvania.Renvevel.Windows
{
    public class OpenAssistantPaletteCommand : ICommand
    {
        public static OpenAssistantPaletteCommand Instance
        {
            get
            {
#warning warning 1094
                throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// The add and remove accessors discard handlers, so CanExecuteChanged never fires and
        /// subscribers are not kept alive by this object.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
#warning warning 1094
            throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public void Execute(object parameter)
        {
#warning warning 1094
            throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
