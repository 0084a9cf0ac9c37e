using System.Windows.Controls;

namespace Solvania.Renvevel.Windows.Features.Render
{
    /// <summary>
    /// Interaction logic for RenderEnvironmentUserControl.xaml
    /// </summary>
    public partial class RenderEnvironmentUserControl : UserControl
    {
    }
}
