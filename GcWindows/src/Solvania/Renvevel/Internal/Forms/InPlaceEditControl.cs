/*
 * The Windows Forms text box that edits a value in place; IInPlaceEditUpdater checks and applies
 * its text.
 */
namespace Solvania.Renvevel.Internal.Forms
{
    public class InPlaceEditControl : System.Windows.Forms.TextBox
    {
    }
}
