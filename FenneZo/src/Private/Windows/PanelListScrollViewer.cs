/*
 * ScrollViewer subtype with no added members, behaving exactly like ScrollViewer.
 */
namespace Solvania.Private.Windows
{
    using System.Windows;
    using System.Windows.Controls;

    internal class PanelListScrollViewer : ScrollViewer
    {
        public PanelListScrollViewer()
        {
        }
    }
}
