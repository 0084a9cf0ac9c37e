/*
 * Describes one host effective property to the component model as a named, typed value that is
 * read and written through the host by msId. It is never read-only, and SupportsChangeEvents
 * reports false. The explicit ITrueValueAble.Value unwraps an INamedValue to its inner value and
 * writes through SetValue with no component. TrueValues and CachedValues are built on first read
 * and then kept; CachedValues applies only to collection properties.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows.Data;

public partial class EffectiveProperty : PropertyDescriptor, ITrueValueAble
{
	private string msId;

	private unsafe GetPropMethod mpGetPropMethod;

	private unsafe SetPropMethod mpSetPropMethod;

	private bool mbCollection;

	private Type mType;

	private unsafe IGcRxEnumeration* mpEnum;

	private IDataItemCache mCachedValues;

	private TrueValues mTrueValues;

	private INotifyPropertyChanged mComponent;

	private EffectiveProperty()
		: base("", null)
	{
		throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
	}

	public override void ResetValue(object component)
	{
		throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool CanResetValue(object component)
	{
		throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool ShouldSerializeValue(object component)
	{
		throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
	}

	object ITrueValueAble.Value
	{
		get
		{
			// No component is passed, since GetValue fetches the value from the host by msId
			// alone.
			object value = GetValue(null);
			if (value is INamedValue namedValue)
			{
				object value2 = namedValue.Value;
				GC.KeepAlive(this);
				return value2;
			}
			GC.KeepAlive(this);
			return value;
		}
		set
		{
			SetValue(null, value);
		}
	}

	public TrueValues TrueValues
	{
		get
		{
			if (mTrueValues == null)
			{
				// Created once and kept, bound to mComponent and to this property's name.
				mTrueValues = new TrueValues(this, mComponent, base.Name);
			}
			return mTrueValues;
		}
	}

	public override bool SupportsChangeEvents
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	public override Type PropertyType => mType;

	public override Type ComponentType
	{
		get
		{
			Type typeFromHandle = typeof(EffectiveProperties);
			GC.KeepAlive(this);
			return typeFromHandle;
		}
	}

	public override bool IsReadOnly
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return false;
		}
	}

	internal unsafe IDataItemCache CachedValues
	{
		get
		{
			if (!mbCollection)
			{
				return null;
			}
			// The cache is filled once. A data-item collection named msId is used first, otherwise
			// the enumeration's collection from mpEnum. A missing collections object or a null
			// from both lookups returns null without caching, so the next read tries again.
			if (null == mCachedValues)
			{
				DataItemCollections collections = Application.UIBindings.Collections;
				if (null == collections)
				{
					GC.KeepAlive(this);
					return null;
				}
				DataItemCollection dataItemCollection = collections[msId];
				if (dataItemCollection != null)
				{
					mCachedValues = dataItemCollection;
				}
				else
				{
					EnumItemCollection enumCollection = collections.GetEnumCollection(mpEnum);
					if (enumCollection == null)
					{
						GC.KeepAlive(this);
						return null;
					}
					mCachedValues = enumCollection;
				}
			}
			return mCachedValues;
		}
	}
}
