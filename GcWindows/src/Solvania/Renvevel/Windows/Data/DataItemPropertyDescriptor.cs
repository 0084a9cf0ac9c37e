/*
 * Wraps another PropertyDescriptor and forwards equality, hashing, attributes and component type
 * to it, while reporting the property as writable, never resettable and always to be serialized. A
 * wrapped property of type ObjectId is presented as type DataItem.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Windows.Data;

internal partial class DataItemPropertyDescriptor : PropertyDescriptor
{
	private PropertyDescriptor mPropertyDescriptor;

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
		DataItemPropertyDescriptor dataItemPropertyDescriptor = obj as DataItemPropertyDescriptor;
		// Two wrappers are equal when their wrapped descriptors are equal, and GetHashCode hashes
		// the wrapped descriptor so equal wrappers hash alike.
		if (dataItemPropertyDescriptor != null && dataItemPropertyDescriptor.PropertyDesc.Equals(PropertyDesc))
		{
			GC.KeepAlive(this);
			return true;
		}
		return false;
	}

	public override int GetHashCode()
	{
		int hashCode = PropertyDesc.GetHashCode();
		GC.KeepAlive(this);
		return hashCode;
	}

	public override void ResetValue(object component)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool CanResetValue(object component)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool ShouldSerializeValue(object component)
	{
		return true;
	}

	protected override void FillAttributes(IList attributeList)
	{
		int num = 0;
		AttributeCollection attributeCollection = PropertyDesc.Attributes;
		// The guard keeps the do-while from reading index 0 of an empty attribute collection, so
		// an empty source adds nothing.
		if (0 < attributeCollection.Count)
		{
			do
			{
				attributeList.Add(attributeCollection[num]);
				num++;
			}
			while (num < attributeCollection.Count);
		}
		GC.KeepAlive(this);
	}

	public PropertyDescriptor PropertyDesc => mPropertyDescriptor;

	public override bool IsReadOnly
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public override Type ComponentType
	{
		get
		{
			Type componentType = PropertyDesc.ComponentType;
			GC.KeepAlive(this);
			return componentType;
		}
	}

	public override Type PropertyType
	{
		get
		{
			Type propertyType = PropertyDesc.PropertyType;
			// Example: a wrapped property typed ObjectId reports DataItem here; any other type,
			// such as string, passes through unchanged.
			if (propertyType == typeof(ObjectId))
			{
				Type result = typeof(DataItem);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return propertyType;
		}
	}
}
