/*
 * Base of the objects whose properties may be redirected to a binding. Each such property has an
 * "indirect" dependency property on the object; when binding data is given for the property, the
 * indirect property is bound to it and reads and writes go through it. Without binding data the
 * helpers decline and the caller uses its own field.
 */
using System.Windows;
using System.Windows.Data;

namespace Solvania.JalveTors.Ribbon
{
    public class HcBindings : DependencyObject
    {
        /// <summary>
        /// When binding is not null, binds property to it (again, if the binding was replaced) and
        /// gives the property's value; returns false and null when there is no binding.
        /// </summary>
        protected internal bool GetBindingValue(DependencyProperty property, BindingBase binding, out object value)
        {
            if (binding == null)
            {
                value = null;
                return false;
            }
            EnsureBinding(property, binding);
            value = GetValue(property);
            return true;
        }

        /// <summary>
        /// When binding is not null, binds property to it and, when the binding writes back to its
        /// source, sets the value, which the binding carries to the source; returns false and does
        /// nothing when there is no binding.
        /// </summary>
        protected internal bool SetBindingValue(DependencyProperty property, BindingBase binding, object value)
        {
            if (binding == null)
            {
                return false;
            }
            EnsureBinding(property, binding);
            if (UpdatesSource(binding))
            {
                SetCurrentValue(property, value);
            }
            return true;
        }

        private void EnsureBinding(DependencyProperty property, BindingBase binding)
        {
            if (BindingOperations.GetBindingBase(this, property) != binding)
            {
                BindingOperations.SetBinding(this, property, binding);
            }
        }

        private static bool UpdatesSource(BindingBase binding)
        {
            BindingMode mode = BindingMode.TwoWay;
            if (binding is Binding single)
            {
                mode = single.Mode;
            }
            else if (binding is MultiBinding multi)
            {
                mode = multi.Mode;
            }
            return mode == BindingMode.TwoWay || mode == BindingMode.OneWayToSource;
        }
    }
}
