using System;
using System.ComponentModel;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Windows.Data
{
    internal partial class NewDataItemPropertyDescriptor
    {
        public NewDataItemPropertyDescriptor(PropertyDescriptor propertyDescriptor)
            : base(propertyDescriptor)
        {
            mPropertyDescriptor = propertyDescriptor;
        }

        /// <summary>
        /// Reads the property from the object the item wraps (or from the item itself when it wraps
        /// none); an object id is handed out as a data item of that object.
        /// </summary>
        public override object GetValue(object component)
        {
            object value = PropertyDesc.GetValue(Unwrap(component));
            if (value is ObjectId id)
                return id.IsNull ? null : new NewObjectWrapperDataItem(id, null);
            return value;
        }

        /// <summary>
        /// Writes the property of the object the item wraps, within a transaction on its object
        /// when it has one; a data item given for an object id property stands for its id.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            if (value is NewDataItem item && PropertyDesc.PropertyType == typeof(ObjectId))
                value = item.ObjectId;
            DataItemPropertyDescriptor.SetThroughTransaction(PropertyDesc, component as IDataItem, Unwrap(component), value);
            OnValueChanged(component, EventArgs.Empty);
        }

        private static object Unwrap(object component)
        {
            NewDataItem dataItem = component as NewDataItem;
            return dataItem != null && dataItem.Wrapper != null ? dataItem.Wrapper : component;
        }
    }
}
