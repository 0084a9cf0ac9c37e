/*
 * Mends the ribbon's bindings that could not resolve their path when they were made, such as a
 * system variable that the host had not published yet: each repair walks the ribbon's visual tree
 * and binds such properties again, so they resolve now that the source has the value.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using Solvania.Windows;

namespace Solvania.Renvevel.Ribbon
{
    internal class BindingsRepair
    {
        public static BindingsRepair Instance { get; } = new BindingsRepair();

        public void Repair()
        {
            RibbonControl ribbon = ComponentManager.Ribbon;
            if (ribbon != null && ribbon.IsVisible)
                Repair(ribbon);
        }

        private static void Repair(DependencyObject element)
        {
            LocalValueEnumerator values = element.GetLocalValueEnumerator();
            while (values.MoveNext())
            {
                DependencyProperty property = values.Current.Property;
                BindingExpressionBase expression = BindingOperations.GetBindingExpressionBase(element, property);
                if (expression != null && expression.Status == BindingStatus.PathError)
                    BindingOperations.SetBinding(element, property, expression.ParentBindingBase);
            }
            int count = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < count; i++)
                Repair(VisualTreeHelper.GetChild(element, i));
        }
    }
}
