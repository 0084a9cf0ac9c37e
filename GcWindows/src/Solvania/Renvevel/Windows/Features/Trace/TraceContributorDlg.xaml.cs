using Solvania.Renvevel.Internal;
using System.Windows;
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
