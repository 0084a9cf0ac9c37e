using System.Windows;
using System.Windows.Controls;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Windows.Features.Render
{
    /// <summary>
    /// Interaction logic for RenderPresets.xaml
    /// </summary>
    public partial class RenderPresetsUserControl : UserControl
    {
    }
}
