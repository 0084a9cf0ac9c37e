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
		SetThroughTransaction(PropertyDesc, component as IDataItem, Unwrap(component), value);
		OnValueChanged(component, EventArgs.Empty);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Sets the property on the object an open transaction of the data item holds, and commits; on
	/// the target itself when the item has no database object to open.
	/// </summary>
	internal static void SetThroughTransaction(System.ComponentModel.PropertyDescriptor property, IDataItem dataItem, object target, object value)
	{
		IDataItemTransaction transaction = dataItem == null ? null : dataItem.StartTransaction(OpenMode.ForWrite);
		if (transaction == null)
		{
			property.SetValue(target, value);
			return;
		}
		using (transaction)
		{
			property.SetValue(transaction.Item, value);
			transaction.Commit();
		}
	}

	private static object Unwrap(object component)
	{
		return component is DataItem dataItem ? dataItem.Wrapper : component;
	}
}
