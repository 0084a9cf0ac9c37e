/*
 * The other half of TreeListView: the registration of its SelectedTreeItem dependency property.
 */
using System.Windows;

namespace Solvania.Renvevel.ViewModel.PointCloudManager
{
    public partial class TreeListView
    {
        public static readonly DependencyProperty SelectedTreeItemProperty =
            DependencyProperty.Register("SelectedTreeItem", typeof(MTreeViewItem), typeof(TreeListView));
    }
}
