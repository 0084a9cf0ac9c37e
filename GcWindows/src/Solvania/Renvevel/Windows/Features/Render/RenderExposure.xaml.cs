using Solvania.Renvevel.DatabaseServices;
using System.Windows.Controls;

namespace Solvania.Renvevel.Windows.Features.Render
{
    /// <summary>
    /// Interaction logic for RenderExposureUserControl.xaml
    /// </summary>
    public partial class RenderExposureUserControl : UserControl
    {
    }
}
