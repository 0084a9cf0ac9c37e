using Solvania.Renvevel.Internal;
using System.Windows;
using Solvania.Renvevel.Windows.Forms;
using Windows = System.Windows;

namespace Solvania.Renvevel.Windows.Features.Trace
{
    /// <summary>
    /// Interaction logic for TraceContributorDlg.xaml
    /// </summary>
    public partial class TraceContributorDlg : Window
    {
    }
}
