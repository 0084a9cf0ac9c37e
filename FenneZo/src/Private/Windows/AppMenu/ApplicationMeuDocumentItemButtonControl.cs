/*
 * Document entry button in the application menu that, on hover, hands keyboard focus handling for
 * the menu's popup to the ribbon helper.
 */
using Solvania.JalveTor;
using Solvania.JalveTor.KeyTip;
using Solvania.Windows;
using System.Windows;
using System.Windows.Input;

namespace Solvania.Private.Windows.AppMenu
{
    internal class ApplicationMeuDocumentItemButtonControl : RibbonButtonControl
    {
          protected override void OnMouseEnter(MouseEventArgs e)
          {
              base.OnMouseEnter(e);
              // Runs after the base hover handling and passes this button and the application
              // menu's popup handle to RibbonHelper.KeyboardFocusForPopup, so hovering a document
              // entry ties focus to the open popup.
              RibbonHelper.KeyboardFocusForPopup(this, ComponentManager.AppMenu.PopupHandle);
          }
    }
}
