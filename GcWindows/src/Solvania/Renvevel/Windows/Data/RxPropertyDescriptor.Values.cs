/*
 * Exposes one member of a native RX object as a property descriptor named after that member. Reads
 * and writes pass the stored object and property pointers to Module1, and a write raises
 * ValueChanged.
 */
using System;

namespace Solvania.Renvevel.Windows.Data;

internal partial class RxPropertyDescriptor
{
	internal unsafe RxPropertyDescriptor(GcRxObject* pRxObject, GcRxPropertyBase* pProp)
		: base(Module1.GetMemberName(pProp), null)
	{
		mpRxObject = pRxObject;
		mpProp = pProp;
		// The hash code is derived from the property pointer, so descriptors for the same native
		// property hash alike.
		mnHashCode = new IntPtr(pProp).GetHashCode();
	}

	/// <summary>
	/// Reads the member's value from the native object.
	/// </summary>
	internal unsafe object GetPropertyValue()
	{
		object value = Module1.GetMemberValue(mpProp, mpRxObject);
		GC.KeepAlive(this);
		return value;
	}

	public override unsafe void SetValue(object component, object value)
	{
		// The value is written to the stored object; component is used only for the change event.
		Module1.SetMemberValue(mpProp, mpRxObject, value);
		OnValueChanged(component, EventArgs.Empty);
		GC.KeepAlive(this);
	}
}
