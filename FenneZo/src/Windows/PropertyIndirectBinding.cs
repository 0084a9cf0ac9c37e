/*
 * A binding for one of an item's properties, given by the property's name; an item's
 * PropertyIndirectBindings enters each one in its BindingDatas.
 */
using System.Windows.Data;

namespace Solvania.Windows
{
    [HcUseOnly]
    public class PropertyIndirectBinding
    {
        public string PropertyName { get; set; }

        public BindingBase Binding { get; set; }
    }
}
