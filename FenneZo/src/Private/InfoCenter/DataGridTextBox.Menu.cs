/*
 * The other half of DataGridTextBox: its context menu and the resources its entries (cut, copy,
 * paste, delete, select all) come from. A grid text box shows that menu instead of the text box
 * menu; its entries are added on the first right-click.
 */
using System.Windows;
using System.Windows.Controls;

namespace Solvania.Private.InfoCenter
{
    public partial class DataGridTextBox
    {
        private const string _contextMenuName_Cut = "DataGridTextBoxCut";
        private const string _contextMenuName_Copy = "DataGridTextBoxCopy";
        private const string _contextMenuName_Paste = "DataGridTextBoxPaste";
        private const string _contextMenuName_Delete = "DataGridTextBoxDelete";
        private const string _contextMenuName_Selectall = "DataGridTextBoxSelectAll";

        private ContextMenu _dataGridTextBoxContextMenu = new ContextMenu();
        private bool _hasBeenBuilt;

        /// <summary>Each text box loads its own menu entries, since an entry can stand in one menu only.</summary>
        private readonly ResourceDictionary _resources = (ResourceDictionary)Application.LoadComponent(
            new System.Uri("/FenneZo;component/Controls/InfoCenter/DataGridTextBoxMenu.xaml", System.UriKind.Relative));

        public DataGridTextBox()
        {
            Initialized += (sender, e) =>
            {
                if (IsDataGridTextBox)
                {
                    ContextMenu = _dataGridTextBoxContextMenu;
                }
            };
        }
    }
}
