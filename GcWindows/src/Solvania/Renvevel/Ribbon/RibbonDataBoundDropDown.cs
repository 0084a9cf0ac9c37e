/*
 * A drop-down whose current entry follows a system variable: Tag names the variable and each entry
 * (a RibbonCommandButton) carries the value it stands for. The ribbon places copies of the
 * registered drop-down; a copy whose current entry is not bound otherwise is bound to the variable
 * both ways, so choosing an entry sets the variable and a change of the variable shows its entry.
 */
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
                    Converter = new ListButtonItemConverter(),
                    ConverterParameter = this,
                    Mode = BindingMode.TwoWay,
                };
            }
        }
    }
}
