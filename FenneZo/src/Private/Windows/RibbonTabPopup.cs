/*
 * Tab popup type that adds nothing of its own to RibbonPopupBase.
 */
using System.Windows;
using System.Windows.Controls;
using Solvania.Private.Windows.Ribbon;

namespace Solvania.Private.Windows
{   
    internal class RibbonTabPopup : RibbonPopupBase
    {
        public RibbonTabPopup()
        {
        }
    }
}
