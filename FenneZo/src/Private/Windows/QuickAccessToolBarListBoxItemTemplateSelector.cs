/*
 * Picks the data template for each quick access toolbar list entry: a RibbonSeparator gets the
 * Separator template, and every other item, including null, gets Button.
 */
using Solvania.Windows;

using System.Windows;
using System.Windows.Controls;

namespace Solvania.Private.Windows 
{ 
    internal class QuickAccessToolBarListBoxItemTemplateSelector : DataTemplateSelector
    {
        #region Properties

        public DataTemplate Button 
        { 
            get;
            set;
        }

        public DataTemplate Separator
        {
            get;
            set;
        }

        #endregion

        #region Methods

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {

            // If the chosen property was never set, null is returned, and WPF then falls back to
            // its default content presentation.
            if (item is RibbonSeparator)
            {
                return Separator;
            }
            
            return Button;
        }

        #endregion
    }
}
