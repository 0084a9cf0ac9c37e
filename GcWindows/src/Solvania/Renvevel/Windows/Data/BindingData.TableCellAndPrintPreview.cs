using System;

namespace Solvania.Renvevel.Windows.Data
{
    public partial class TableCellEditor
    {
        /// <summary>
        /// The state of the selected cells (the host's index of their lock state).
        /// </summary>
        public short CellStateIndex
        {
            get
            {
                return Module1.GetTableCellStateIndex();
            }
        }

        /// <summary>
        /// Whether the selected cells can take a data link.
        /// </summary>
        public bool IsEnabledUsingDataLink
        {
            get
            {
                return Module1.IsTableCellDataLinkEnabled();
            }
        }

        /// <summary>
        /// Gives the selected cells the named cell style.
        /// </summary>
        public void InvokeCellStyle(string cellStyle)
        {
            Module1.SetTableCellStyle(cellStyle);
            mCellStyleViewChanged = true;
        }
    }

    public partial class PrintPreviewData
    {
        /// <summary>
        /// Runs the print preview's command of the given id (pan, zoom, plot, close...).
        /// </summary>
        public void ExecuteCommand(int id)
        {
            Module1.ExecutePrintPreviewCommand(id);
        }
    }
}
