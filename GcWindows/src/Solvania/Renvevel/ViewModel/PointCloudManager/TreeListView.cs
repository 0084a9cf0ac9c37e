/*
 * Subclasses TreeView to expose the currently selected MTreeViewItem through a dependency
 * property, which makes selection bindable from XAML. RegisterSelected accepts an item but does
 * nothing with it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Solvania.Renvevel.ViewModel.PointCloudManager
{
    public partial class TreeListView : TreeView
    {
        static TreeListView()
        {
        }
        protected override DependencyObject GetContainerForItemOverride() { return null; }

        public MTreeViewItem SelectedTreeItem
        {
            // The stored value is cast directly, so a value of any other type set through the
            // property system throws InvalidCastException here.
            get { return ((MTreeViewItem)GetValue(SelectedTreeItemProperty)); }
            set { SetValue(SelectedTreeItemProperty, value); }
        }

        public void RegisterSelected(MTreeViewItem item) { }
    }
}
