using System;

namespace Solvania.Renvevel.Windows.Data
{
    public partial class TableCellCommand
    {
        /// <summary>
        /// A table-cell operation can run while the host's table-cell service is there.
        /// </summary>
        public virtual bool CanExecute(object parameter)
        {
            unsafe
            {
                return Module1.GetTableCellService() != null;
            }
        }

        /// <summary>
        /// Runs the table-cell operation named by the parameter's CommandParameter
        /// (a TableCellOptionType value) on the selected cells.
        /// </summary>
        public virtual void Execute(object parameter)
        {
            int opType = GetOpTypeByParameter(parameter);
            unsafe
            {
                GcUITableCellSvr* service = Module1.GetTableCellService();
                if (service != null)
                {
                    Module1.ExecuteTableCellOption(service, opType);
                }
            }
            GC.KeepAlive(this);
        }
    }
}
