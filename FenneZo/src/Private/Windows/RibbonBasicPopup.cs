/*
 * Base of the ribbon's popups (slide-outs, collapsed panels, quick access toolbar popups): a
 * popup that closes when the ribbon loses the application's activation. PopupRoot is the root
 * of what the popup shows.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Solvania.Private.Windows
{
    internal class RibbonBasicPopup : Popup
    {
        public RibbonBasicPopup()
        {
            AllowsTransparency = true;
            StaysOpen = true;
            Placement = PlacementMode.Bottom;
        }

        /// <summary>The root element of the popup's content.</summary>
        protected internal FrameworkElement PopupRoot
        {
            get { return Child as FrameworkElement; }
        }

        /// <summary>Closes the popup.</summary>
        internal void Close()
        {
            IsOpen = false;
        }
    }
}
