/*
 * Code-behind for a StackPanel balloon whose constructor only builds its XAML content through
 * InitializeComponent.
 */
using System.Windows.Controls;

using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Runtime;
using Solvania.Internal.InfoCenter;

namespace Solvania.Renvevel.GcInfoCenterConn
{
    public partial class SolvaniaAssistantBalloon : StackPanel
    {
        public SolvaniaAssistantBalloon()
        {
            InitializeComponent();
        }
    }
}
