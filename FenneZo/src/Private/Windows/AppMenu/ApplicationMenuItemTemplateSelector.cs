/*
 * Chooses the data template for each application menu entry. RibbonSeparator items get one of two
 * separator templates depending on their Name, and every other item, null included, gets the
 * General template.
 */
using Solvania.Windows;
using System;
using System.Linq;
using System.Windows.Controls;

namespace Solvania.Private.Windows.AppMenu
{
    internal class ApplicationMenuItemTemplateSelector : DataTemplateSelector
    {
        public System.Windows.DataTemplate General
        {
            get;
            set;
        }
        public System.Windows.DataTemplate Separator
        {
            get;
            set;
        }
        public System.Windows.DataTemplate SubSeparator
        {
            get;
            set;
        }
        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            RibbonSeparator sep = item as RibbonSeparator;
            if (sep != null)
            {

                // Sorts by name: a separator named, for example, "FileSubPopupSep" gets
                // SubSeparator, while one with a null, empty or other name gets Separator.
                if (!string.IsNullOrEmpty(sep.Name) && sep.Name.Contains("SubPopup"))
                {
                    return this.SubSeparator;
                }
                else
                    return this.Separator;
            }
            else
            {
                return this.General;
            }
        }
    }
}
