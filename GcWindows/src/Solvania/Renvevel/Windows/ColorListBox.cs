/*
 * A ListBox whose generated item containers are ColorListBoxItem, so every row gets that item's
 * click handling.
 */
using System.Windows;
using System.Windows.Controls;

namespace Solvania.Renvevel.Windows
{
    public class ColorListBox : ListBox
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ColorListBoxItem();
        }
    }
}
