/*
 * Describes one native property of a native object for binding: read-only state is asked of the
 * native side on each call, values come from GetPropertyValue, and the property type is inferred
 * from the first non-null value. Two descriptors are equal when they point to the same native
 * property, and reset is never offered.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Windows.Data;

internal partial class RxPropertyDescriptor : PropertyDescriptor
{
	private unsafe GcRxObject* mpRxObject;

	private unsafe GcRxPropertyBase* mpProp;

	private Type mType;

	private int mnHashCode;

	private bool mbPropertyIsChar;

	public override unsafe bool IsReadOnly
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool readOnly = Module1.jyq(mpProp, mpRxObject);
			GC.KeepAlive(this);
			return readOnly;
		}
	}

	public override Type ComponentType
	{
		get
		{
			Type typeFromHandle = typeof(DynamicObjectBase);
			GC.KeepAlive(this);
			return typeFromHandle;
		}
	}

	public override Type PropertyType
	{
		get
		{
			// A null value reports object without caching it, so later calls try again; once a
			// value is seen its runtime type is kept.
			if (mType == null)
			{
				object propertyValue = GetPropertyValue();
				if (propertyValue == null)
				{
					Type typeFromHandle = typeof(object);
					GC.KeepAlive(this);
					return typeFromHandle;
				}
				mType = propertyValue.GetType();
			}
			GC.KeepAlive(this);
			return mType;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override unsafe bool Equals(object obj)
	{
		bool result = false;
		// The object pointer is not compared, so descriptors for the same property on different
		// objects are equal.
		if (obj is RxPropertyDescriptor other && other.mpProp == mpProp)
		{
			result = true;
		}
		return result;
	}

	public override int GetHashCode()
	{
		return mnHashCode;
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

	public override object GetValue(object component)
	{
		return GetPropertyValue();
	}

	protected override void FillAttributes(IList attributeList)
	{
	}
}
