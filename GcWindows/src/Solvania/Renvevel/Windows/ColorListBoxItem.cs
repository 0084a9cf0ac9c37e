/*
 * Before a click is processed, pushes the owning ListBox's SelectedValue back to its binding
 * source when that source is a ColorComboBox whose CurrentColor already equals the value. This
 * makes a click on the already-selected colour still write through the binding.
 */
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Solvania.Renvevel.Windows
{
    public class ColorListBoxItem : ListBoxItem
    {
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            ListBox listBox = Util.FindVisualTreeParent<ListBox>(this, null, null);
            if (listBox != null)
            {
                var expression = listBox.GetBindingExpression(ListBox.SelectedValueProperty);
                BindingExpressionUpdateSource(ref expression, ref listBox);
            }
            // The base call runs after the source update, so the write-through happens before the
            // ListBox processes the click.
            base.OnPreviewMouseLeftButtonDown(e);
        }

        private void BindingExpressionUpdateSource(
           ref BindingExpression bindingExpression, ref ListBox listBox)
        {
            if (bindingExpression == null)
                return;
            var comboBox = bindingExpression.ResolvedSource as ColorComboBox;
            // SelectedValue is typed object, so == here compares references, not ColorItem.Equals.
            // A null binding, a source that is not a ColorComboBox, or a different item all skip
            // UpdateSource.
            if (comboBox != null && listBox.SelectedValue == comboBox.CurrentColor)
                bindingExpression.UpdateSource();
        }
    }
}
