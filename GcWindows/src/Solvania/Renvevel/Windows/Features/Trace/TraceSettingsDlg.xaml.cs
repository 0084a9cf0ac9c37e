using System.Windows;

namespace Solvania.Renvevel.Windows.Features.Trace
{
    /// <summary>
    /// Interaction logic for TraceSettingsDlg.xaml
    /// </summary>
    public partial class TraceSettingsDlg : Window
    {
    }
}
