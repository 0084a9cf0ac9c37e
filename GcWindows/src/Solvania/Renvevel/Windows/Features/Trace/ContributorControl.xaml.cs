/*
 * Code-behind for a WPF user control exposing two plain numeric properties that raise no change
 * notification.
 */
using Solvania.Renvevel.Internal;
using System.Windows.Controls;

namespace Solvania.Renvevel.Windows.Features.Trace
{
    /// <summary>
    /// Interaction logic for ContributorControl.xaml
    /// </summary>
    public partial class ContributorControl : UserControl
    {
        public double AvatarRatio { get; set; }
        public double UserNameLengthMultiplier { get; set; }
    }
}
