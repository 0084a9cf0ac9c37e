/*
 * Declares an IPECommandBase command whose constructor and Execute both throw the runtime
 * Exception with ErrorStatus.NotImplementedYet.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.Windows.Data
{
    public class ImportCommand : IPECommandBase
    {
        public ImportCommand()
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }

        public override void Execute(object parameter)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
