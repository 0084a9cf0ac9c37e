/*
 * The button of a ribbon item. Its DataContext is the item. Clicking runs the button's Command
 * when one is bound; otherwise, for a command item, it sends the generic ribbon command with the
 * item as parameter, so the nearest command target (ribbon, toolbar, floating panel) runs it
 * through the item's or its own command handler. Accessing the button's key tip clicks it.
 */
using System.Windows;
using System.Windows.Controls.Ribbon;
using Solvania.Internal.Windows;
using Solvania.JalveTor.KeyTip;
using Solvania.Windows;

namespace Solvania.Private.Windows
{
    internal class RibbonButtonControl : System.Windows.Controls.Ribbon.RibbonButton
    {
        static RibbonButtonControl()
        {
            EventManager.RegisterClassHandler(typeof(RibbonButtonControl), HcKeyTipService.KeyTipAccessedEvent, new System.Windows.Controls.KeyTipAccessedEventHandler(OnKeyTipAccessed));
        }

        /// <summary>Clicks a ribbon button or toggle button whose own key tip was accessed.</summary>
        internal static void OnKeyTipAccessed(object sender, System.Windows.Controls.KeyTipAccessedEventArgs e)
        {
            if (e.OriginalSource != sender)
                return;
            if (sender is RibbonButtonControl button)
                button.OnClick();
            else
                ((RibbonToggleButtonControl)sender).ClickByKeyTip();
            e.Handled = true;
        }

        protected override void OnClick()
        {
            if (Command == null && DataContext is RibbonCommandItem item)
            {
                InternalCommandRegisterManager.GenericCommand.Execute(item, this);
                return;
            }
            base.OnClick();
        }
    }

    /// <summary>
    /// The toggle button of a checkable ribbon item; clicking sends the item's command as
    /// RibbonButtonControl does.
    /// </summary>
    internal class RibbonToggleButtonControl : System.Windows.Controls.Ribbon.RibbonToggleButton
    {
        static RibbonToggleButtonControl()
        {
            EventManager.RegisterClassHandler(typeof(RibbonToggleButtonControl), HcKeyTipService.KeyTipAccessedEvent, new System.Windows.Controls.KeyTipAccessedEventHandler(RibbonButtonControl.OnKeyTipAccessed));
        }

        internal void ClickByKeyTip() => OnClick();

        protected override void OnClick()
        {
            base.OnClick();
            if (Command == null && DataContext is RibbonCommandItem item)
            {
                InternalCommandRegisterManager.GenericCommand.Execute(item, this);
            }
        }
    }

    /// <summary>
    /// The collapsed panel's button: a toggle button that shows its checked state while the mouse
    /// is over it, and stays checked while the panel's popup is open.
    /// </summary>
    internal class RibbonButtonMouseOverChecked : System.Windows.Controls.Primitives.ToggleButton
    {
        public new bool IsChecked
        {
            get { return base.IsChecked == true; }
            set { base.IsChecked = value; }
        }

        protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            IsChecked = true;
        }
    }
}
