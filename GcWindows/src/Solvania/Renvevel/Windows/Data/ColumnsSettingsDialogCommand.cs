/*
 * Command derived from IPECommandBase whose constructor and Execute both throw a Renvevel runtime
 * exception with status NotImplementedYet, so construction fails before Execute can be reached.
 */
using System;
using System.Windows;


namespace Solvania.Renvevel.Windows.Data
{
    public class ColumnsSettingsDialogCommand : IPECommandBase
    {
        public ColumnsSettingsDialogCommand()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public override void Execute(object parameter)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
