/*
 * Code-behind for the hint list view: it loads its markup, and its tooltip-opening handler does
 * nothing.
 */
using System.Windows.Controls;
using Solvania.Renvevel.ViewModel;


namespace Solvania.Renvevel.ViewModel.CommandLine
{
    public partial class HintViewer : UserControl
    {
        public HintViewer()
        {
            InitializeComponent();
        }


        private void OnToolTipOpening(object sender, ToolTipEventArgs e)
        {
        }
    }
}
