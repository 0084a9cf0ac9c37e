using Solvania.Renvevel;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;
using System.Runtime.CompilerServices;
using System.Windows;
using MWindow = System.Windows;
using Application = Solvania.Renvevel.ApplicationServices.Application;

namespace Solvania.Renvevel.Windows.Features.Render
{
    /// <summary>
    /// Interaction logic for RenderOutputSizeDialog.xaml
    /// </summary>
    public partial class RenderOutputSizeDialog : MWindow.Window
    {
    }

}
