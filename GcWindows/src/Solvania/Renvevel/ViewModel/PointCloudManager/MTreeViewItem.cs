/*
 * Derives from TreeViewItem without adding or overriding any members.
 */
using System.Windows;
using System.Windows.Controls;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows;

namespace Solvania.Renvevel.ViewModel.PointCloudManager
{
    public class MTreeViewItem : TreeViewItem
    {
    }
}
