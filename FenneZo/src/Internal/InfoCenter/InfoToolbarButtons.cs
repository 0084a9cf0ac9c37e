/*
 * Buttons of the info-center toolbar: the sign-in button with its drop-down, and the stay
 * connected button, whose menu shows additional items and, when there is one, the live update
 * entry.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using Solvania.Windows;

namespace Solvania.Internal.InfoCenter
{
    [PrivateUseOnly]
    public class WebServicesLoginButton : ToggleButton
    {
    }

    [PrivateUseOnly]
    public class StayConnectedButton : ToggleButton
    {
        public static readonly DependencyProperty IsLiveUpdateItemVisibleProperty =
            DependencyProperty.Register("IsLiveUpdateItemVisible", typeof(bool), typeof(StayConnectedButton), new FrameworkPropertyMetadata(false));

        /// <summary>Items shown in the button's menu besides its own.</summary>
        public RibbonItemCollection AdditionalItems { get; } = new RibbonItemCollection();

        public bool IsLiveUpdateItemVisible
        {
            get { return (bool)GetValue(IsLiveUpdateItemVisibleProperty); }
            set { SetValue(IsLiveUpdateItemVisibleProperty, value); }
        }
    }
}
