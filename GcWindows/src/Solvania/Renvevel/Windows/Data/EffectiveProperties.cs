/*
 * Exposes a named set of effective properties for data binding through ICustomTypeDescriptor,
 * where only GetProperties works and every other descriptor member throws NotSupportedException.
 * The nested collection creates each EffectiveProperty descriptor the first time its name is
 * looked up and keeps it for later lookups. The host signals changes through Changed for one
 * property or Reset for all, and both end in the PropertyChanged event; Invalidate instead hands
 * the name to the application's InvalidatePropertyWorker.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Windows.Data;

public class EffectiveProperties : ICustomTypeDescriptor, INotifyPropertyChanged, IInvalidateProperty
{
	private PropertyChangedEventHandler mPropertyChanged;

	private PropertyDescriptorCollection mProperties;

	object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
	{
		throw new NotSupportedException();
	}

	AttributeCollection ICustomTypeDescriptor.GetAttributes()
	{
		throw new NotSupportedException();
	}

	string ICustomTypeDescriptor.GetClassName()
	{
		throw new NotSupportedException();
	}

	string ICustomTypeDescriptor.GetComponentName()
	{
		throw new NotSupportedException();
	}

	TypeConverter ICustomTypeDescriptor.GetConverter()
	{
		throw new NotSupportedException();
	}

	EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
	{
		throw new NotSupportedException();
	}

	PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
	{
		throw new NotSupportedException();
	}

	object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
	{
		throw new NotSupportedException();
	}

	EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
	{
		throw new NotSupportedException();
	}

	EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
	{
		throw new NotSupportedException();
	}

	System.ComponentModel.PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
	{
		// Both GetProperties overloads return the same lazily filled collection and ignore any
		// attribute filter.
		return mProperties;
	}

	System.ComponentModel.PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
	{
		return mProperties;
	}

	internal EffectiveProperties()
	{
		mProperties = new PropertyDescriptorCollection(this);
	}

	public virtual void InvalidateProperty(string propertyName)
	{
		raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}

	/// <summary>
	/// The host reports that the effective value of the named property changed.
	/// </summary>
	internal unsafe void Changed(char* name)
	{
		// The native name is read up to its terminating null character.
		InvalidateProperty(new string(name));
	}

	/// <summary>
	/// The host reports that every effective property changed: the properties are looked up anew.
	/// </summary>
	internal void Reset()
	{
		// A fresh collection drops every cached descriptor so later lookups create them again; a
		// null property name tells listeners that all properties changed.
		mProperties = new PropertyDescriptorCollection(this);
		raise_PropertyChanged(this, new PropertyChangedEventArgs(null));
	}

	public void Invalidate(string propertyName)
	{
		Solvania.Renvevel.ApplicationServices.Application.UIBindings.InvalidatePropertyWorker.InvalidateProperty(this, propertyName);
	}

	public virtual EffectiveProperty this[string key]
	{
		get
		{
			// The collection's name indexer goes through Find, so an unknown name is created on
			// demand; the result is null when EffectiveProperty.Create returns null, and the cast
			// throws if the descriptor is of another type.
			EffectiveProperty property = (EffectiveProperty)mProperties[key];
			GC.KeepAlive(this);
			return property;
		}
	}

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		// Synchronized locks the instance so concurrent subscribers do not lose each other's
		// handlers.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			mPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(mPropertyChanged, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			mPropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(mPropertyChanged, value);
			GC.KeepAlive(this);
		}
	}

	[SpecialName]
	protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
	{
		if (mPropertyChanged != null)
		{
			mPropertyChanged(value0, value1);
		}
		GC.KeepAlive(this);
	}

	[DefaultMember("Item")]
	private class PropertyDescriptorCollection : System.ComponentModel.PropertyDescriptorCollection
	{
		private EffectiveProperties mComponent;

		public PropertyDescriptorCollection(EffectiveProperties component)
			: base(null)
		{
			mComponent = component;
		}

		public override PropertyDescriptor Find(string name, [MarshalAs(UnmanagedType.U1)] bool ignoreCase)
		{
			// Example: the first Find("Color") misses, creates the descriptor, adds it and finds
			// it again so ignoreCase is honoured; the next Find("Color") hits the cached entry.
			PropertyDescriptor propertyDescriptor = base.Find(name, ignoreCase);
			if (propertyDescriptor == null)
			{
				propertyDescriptor = EffectiveProperty.Create(mComponent, name);
				if (propertyDescriptor == null)
				{
					GC.KeepAlive(this);
					return null;
				}
				Add(propertyDescriptor);
				propertyDescriptor = base.Find(name, ignoreCase);
			}
			return propertyDescriptor;
		}
	}
}
