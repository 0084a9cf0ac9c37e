/*
 * Keeps the property list of the selected LayerFilterItem up to date: it is invalidated when the
 * current item changes and when the effective Layer property changes. The constructor subscribes
 * to those effective property changes and disposes the base collection if subscribing throws.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Solvania.Renvevel.ApplicationServices;

namespace Solvania.Renvevel.Windows.Data;

[DefaultMember("Item")]
public sealed class LayerFilterCollection : NamedObjectCollection
{
	internal unsafe LayerFilterCollection(GcDiObservableCollection* pImp)
		: base(pImp)
	{
		// The flag is set only after subscribing succeeds; otherwise the base is disposed and the
		// exception goes on to the caller.
		bool flag = false;
		try
		{
			Application.UIBindings.EffectivePropertySource.EffectiveProperties.PropertyChanged += EffectivePropertyChanged;
			GC.KeepAlive(this);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	internal sealed override unsafe void CurrentItemChanged(GcDiDynamicObject* newObject)
	{
		// A null new object skips the invalidation but still reaches the base handler.
		if (newObject != null)
		{
			InvalidatePropertyList(newObject);
		}
		base.CurrentItemChanged(newObject);
	}

	internal void EffectivePropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == "Layer")
		{
			object currentItem = CurrentItem;
			if (currentItem != null && currentItem is LayerFilterItem layerFilterItem)
			{
				layerFilterItem.InvalidatePropertyList();
			}
		}
		GC.KeepAlive(this);
	}

	private unsafe void InvalidatePropertyList(GcDiDynamicObject* item)
	{
		NewDataItem dataItem = ((NamedObjectCollection)this).GetItem(item);
		if (dataItem != null && dataItem is LayerFilterItem layerFilterItem)
		{
			layerFilterItem.InvalidatePropertyList();
		}
		GC.KeepAlive(this);
	}
}
