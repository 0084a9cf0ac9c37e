/*
 * The combo box step of RibbonSupport.Init. Every combo the shell offers belongs to a feature's
 * controls and is made and registered with them (hatch, text editor, table cell, quick access
 * toolbar workspaces), so no combo stands on its own here.
 */
namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        private void InitRibbonComboControl()
        {
        }
    }
}
