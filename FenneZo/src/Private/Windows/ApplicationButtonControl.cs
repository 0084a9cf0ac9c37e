/*
 * A ribbon button that closes the shared application menu before running its normal click
 * handling, and that clears keyboard focus whenever the mouse enters it.
 */
using System.Windows.Controls.Ribbon;
using System.Windows.Input;

namespace Solvania.Private.Windows
{
    internal class ApplicationButtonControl : RibbonButtonControl
    {
        protected override void OnClick()
        {
            Solvania.Windows.ComponentManager.ApplicationMenu.IsOpen = false;
            
            base.OnClick();
        }

        protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
        {
            System.Windows.Input.Keyboard.Focus(null);

            base.OnMouseEnter(e);
        }
    }
}
