using System.Windows.Controls;

namespace Solvania.Renvevel.Windows.Features.Render
{
    /// <summary>
    /// Interaction logic for RenderEnvExpUserControl.xaml
    /// </summary>
    public partial class RenderEnvExpUserControl : UserControl
    {
    }
}
