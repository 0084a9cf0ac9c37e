/*
 * A ribbon menu button that adjusts itself once its template is applied. It binds the template's
 * inner submenu border background to its own Background in both directions. It then checks the
 * first radio button found among its items.
 */
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls.Ribbon;
using System.Windows.Controls;

namespace Solvania.Private.Windows
{
    internal class ExtensionMenuButtonControl : RibbonMenuButton
    {
        public ExtensionMenuButtonControl()
        {
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            Border border = this.Template.FindName("SubMenuInnerBorder", this) as Border;
            
            Binding binding = new Binding();
            binding.Source = this;
            binding.Path = new PropertyPath("Background");
            binding.Mode = BindingMode.TwoWay;
            border.SetBinding(Border.BackgroundProperty, binding);
            
            // Only the first RibbonRadioButton is checked and items of other types are skipped; a
            // menu without one is left unchanged.
            foreach (object item in this.Items)
            {
                RibbonRadioButton radioButton = item as RibbonRadioButton;
                if (radioButton != null)
                {
                    radioButton.IsChecked = true;

                    break;
                }
            }
        }
    }
}
