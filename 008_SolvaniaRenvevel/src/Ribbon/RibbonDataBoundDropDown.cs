/*
 * A drop-down whose current entry follows a system variable: Tag names the variable and each entry
 * (a RibbonCommandButton) carries the value it stands for. The ribbon places copies of the
 * registered drop-down; a copy whose current entry is not bound otherwise is bound to the variable
 * both ways, so choosing an entry sets the variable and a change of the variable shows its entry.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Solvania.Windows;

namespace Solvania.Renvevel.Ribbon
{
    public class RibbonDataBoundDropDown : RibbonSplitButton
    {
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
            if (Tag is string systemVariable && !string.IsNullOrEmpty(systemVariable) && BindingDatas[CurrentPropertyName] == null)
            {
                BindingDatas[CurrentPropertyName] = new Binding("SystemVariables[" + systemVariable + "].Value")
                {
                    Source = Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    Converter = new ValueToItemConverter(this),
                    Mode = BindingMode.TwoWay,
                };
            }
        }

        /// <summary>A variable's value to the entry that stands for it, and back.</summary>
        private class ValueToItemConverter : IValueConverter
        {
            private readonly RibbonDataBoundDropDown _dropDown;

            public ValueToItemConverter(RibbonDataBoundDropDown dropDown)
            {
                _dropDown = dropDown;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                foreach (RibbonItem item in _dropDown.Items)
                {
                    object itemValue = (item as RibbonCommandButton)?.SystemVariableValue;
                    if (Equals(itemValue, value) || (itemValue != null && value != null && itemValue.ToString() == value.ToString()))
                        return item;
                }
                return Binding.DoNothing;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return (value as RibbonCommandButton)?.SystemVariableValue ?? Binding.DoNothing;
            }
        }
    }
}
