using System;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Windows.Data;

internal partial class DataItemPropertyDescriptor
{
	public DataItemPropertyDescriptor(System.ComponentModel.PropertyDescriptor propertyDescriptor)
		: base(propertyDescriptor)
	{
		mPropertyDescriptor = propertyDescriptor;
	}

	/// <summary>
	/// Reads the property from the object the data item wraps; an object id is handed out as the
	/// data item of that object, as PropertyType says.
	/// </summary>
	public override object GetValue(object component)
	{
		object value = PropertyDesc.GetValue(Unwrap(component));
		if (value is ObjectId id)
		{
			value = id.IsNull ? null : DataItem.CreateDataItem(id);
		}
		GC.KeepAlive(this);
		return value;
	}

	/// <summary>
	/// Writes the property of the object the data item wraps, within a transaction on that object;
	/// a data item given for an object id property stands for its id.
	/// </summary>
	public override void SetValue(object component, object value)
	{
		if (value is DataItem item && PropertyDesc.PropertyType == typeof(ObjectId))
		{
			value = item.ObjectId;
		}
		DataItem dataItem = component as DataItem;
		IDataItemTransaction transaction = dataItem == null ? null : dataItem.StartTransaction(OpenMode.ForWrite);
		if (transaction == null)
		{
			PropertyDesc.SetValue(Unwrap(component), value);
		}
		else
		{
			using (transaction)
			{
				PropertyDesc.SetValue(transaction.Item, value);
				transaction.Commit();
			}
		}
		OnValueChanged(component, EventArgs.Empty);
		GC.KeepAlive(this);
	}

	private static object Unwrap(object component)
	{
		return component is DataItem dataItem ? dataItem.Wrapper : component;
	}
}
