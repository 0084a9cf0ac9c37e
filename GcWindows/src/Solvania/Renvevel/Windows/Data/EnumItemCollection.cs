/*
 * Presents a native enumeration collection as a read-only list of NewDataItem objects for binding,
 * with a current item that is read from and written to the native side. List members that would
 * change contents throw NotSupportedException, while reading members work on mList; each explicit
 * interface member forwards to an internal virtual IList_ method that derived classes can
 * override. The mapping between NewDataItem and native objects goes through the virtual GetItem
 * pair, which returns null here. Dispose disposes every item in mList and then detaches the
 * collection reactor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Windows.Data;

public partial class EnumItemCollection : IList<ICustomTypeDescriptor>, ICollection<ICustomTypeDescriptor>, IEnumerable<ICustomTypeDescriptor>, IEnumerable, INotifyPropertyChanged, IDisposable, IInvalidateProperty, IDataItemCache
{
	/// <summary>
	/// Native collection whose current object CurrentItem reads with Module1.jyw and sets with
	/// Module1.jyv.
	/// </summary>
	private protected unsafe GcDiObservableEnumCollection* mpEnumCollection;

	/// <summary>
	/// Items handed out by the indexer; this collection disposes them in ClearItems.
	/// </summary>
	private protected readonly List<NewDataItem> mList;

	private protected unsafe GcMgEnumItemCollectionReactor* mpEnumItemCollectionReactor;

	private protected PropertyChangedEventHandler mPropertyChanged;

	internal virtual void IList_RemoveAt(int index)
	{
		throw new NotSupportedException();
	}

	void IList<ICustomTypeDescriptor>.RemoveAt(int index)
	{
		IList_RemoveAt(index);
	}

	internal virtual void IList_Insert(int index, ICustomTypeDescriptor item)
	{
		throw new NotSupportedException();
	}

	void IList<ICustomTypeDescriptor>.Insert(int index, ICustomTypeDescriptor item)
	{
		IList_Insert(index, item);
	}

	internal virtual void IList_CopyTo(ICustomTypeDescriptor[] array, int arrayIndex)
	{
		((ICollection)mList).CopyTo(array, arrayIndex);
		GC.KeepAlive(this);
	}

	void ICollection<ICustomTypeDescriptor>.CopyTo(ICustomTypeDescriptor[] array, int arrayIndex)
	{
		IList_CopyTo(array, arrayIndex);
	}

	internal virtual void IList_Clear()
	{
		throw new NotSupportedException();
	}

	void ICollection<ICustomTypeDescriptor>.Clear()
	{
		IList_Clear();
	}

	internal virtual void IList_Add(ICustomTypeDescriptor item)
	{
		throw new NotSupportedException();
	}

	void ICollection<ICustomTypeDescriptor>.Add(ICustomTypeDescriptor item)
	{
		IList_Add(item);
	}

	internal virtual int IList_IndexOf(ICustomTypeDescriptor item)
	{
		// Only null or a NewDataItem can match; null searches for a null entry, and any other
		// descriptor type gives -1 without searching.
		int result = (item == null || item is NewDataItem) ? mList.IndexOf(item as NewDataItem) : -1;
		GC.KeepAlive(this);
		return result;
	}

	int IList<ICustomTypeDescriptor>.IndexOf(ICustomTypeDescriptor item)
	{
		return IList_IndexOf(item);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal virtual bool IList_Remove(ICustomTypeDescriptor item)
	{
		throw new NotSupportedException();
	}

	bool ICollection<ICustomTypeDescriptor>.Remove(ICustomTypeDescriptor item)
	{
		return IList_Remove(item);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal virtual bool IList_Contains(ICustomTypeDescriptor item)
	{
		// Same rule as IList_IndexOf: other descriptor types are reported as absent.
		bool result = (item == null || item is NewDataItem) && mList.Contains(item as NewDataItem);
		GC.KeepAlive(this);
		return result;
	}

	bool ICollection<ICustomTypeDescriptor>.Contains(ICustomTypeDescriptor item)
	{
		return IList_Contains(item);
	}

	internal virtual IEnumerator<ICustomTypeDescriptor> IList_TGetEnumerator()
	{
		return GetEnumerator();
	}

	IEnumerator<ICustomTypeDescriptor> IEnumerable<ICustomTypeDescriptor>.GetEnumerator()
	{
		return IList_TGetEnumerator();
	}

	internal virtual IEnumerator IList_GetEnumerator()
	{
		return GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return IList_GetEnumerator();
	}

	/// <summary>
	/// With these base versions returning null, CurrentItem reads null and SetCurrentDataItem
	/// changes nothing unless a derived class supplies the mapping.
	/// </summary>
	internal virtual unsafe GcDiDynamicObject* GetItem(NewDataItem item)
	{
		return null;
	}

	unsafe GcDiDynamicObject* IDataItemCache.GetItem(NewDataItem item)
	{
		return GetItem(item);
	}

	internal virtual unsafe NewDataItem GetItem(GcDiDynamicObject* item)
	{
		return null;
	}

	unsafe NewDataItem IDataItemCache.GetItem(GcDiDynamicObject* item)
	{
		return GetItem(item);
	}

	internal virtual unsafe NewDataItem AddItem(GcDiDynamicObject* item)
	{
		return null;
	}

	internal virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
	{
	}

	internal void CurrentItemChanged()
	{
		OnPropertyChanged("CurrentItem");
	}

	ICustomTypeDescriptor IList<ICustomTypeDescriptor>.this[int index]
	{
		get
		{
			return this[index];
		}
		set
		{
			this[index] = value;
		}
	}

	public virtual void InvalidateProperty(string propertyName)
	{
		OnPropertyChanged(propertyName);
	}

	private void DisposeManaged()
	{
		ClearItems();
		DetachCollectionReactor();
	}

	public virtual ICustomTypeDescriptor this[int i]
	{
		get
		{
			// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException from the list.
			NewDataItem result = mList[i];
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			throw new NotSupportedException();
		}
	}

	public virtual bool IsReadOnly
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return true;
		}
	}

	public virtual int Count
	{
		get
		{
			int count = mList.Count;
			GC.KeepAlive(this);
			return count;
		}
	}

	public unsafe ICustomTypeDescriptor CurrentItem
	{
		get
		{
			NewDataItem result = GetItem(Module1.jyw(mpEnumCollection));
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			// The DoNothing marker leaves the selection alone and only asks the worker to
			// invalidate CurrentItem, so bindings read the value again.
			if (object.ReferenceEquals(value, DataBindings.DoNothing))
			{
				Solvania.Renvevel.ApplicationServices.Application.UIBindings.InvalidatePropertyWorker.InvalidateProperty(this, "CurrentItem");
			}
			else
			{
				// The cast throws for a value that is not a NewDataItem; the native selection is
				// set only when the item differs from the current one.
				NewDataItem item = (NewDataItem)(object)value;
				if ((NewDataItem)(object)CurrentItem != item)
				{
					SetCurrentDataItem(item);
				}
			}
		}
	}

	public virtual event PropertyChangedEventHandler PropertyChanged
	{
		add
		{
			mPropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(mPropertyChanged, value);
			GC.KeepAlive(this);
		}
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

	private protected virtual unsafe void SetCurrentDataItem(NewDataItem dataItem)
	{
		// A null native mapping means the item has no native counterpart, so the native current
		// object is left as it is.
		if (GetItem(dataItem) != null)
		{
			Module1.jyv(mpEnumCollection, GetItem(dataItem));
		}
		GC.KeepAlive(this);
	}

	private protected virtual void OnPropertyChanged(string info)
	{
		raise_PropertyChanged(this, new PropertyChangedEventArgs(info));
	}

	private protected IEnumerator IEnumableGetEnumerator()
	{
		return GetEnumerator();
	}

	private void ClearItems()
	{
		int num = 0;
		if (0 < mList.Count)
		{
			do
			{
				// Each item is disposed and its slot cleared before the list is emptied; null
				// entries are skipped.
				NewDataItem newDataItem = mList[num];
				if (newDataItem != null)
				{
					((IDisposable)newDataItem).Dispose();
				}
				mList[num] = null;
				num++;
			}
			while (num < mList.Count);
		}
		mList.Clear();
		GC.KeepAlive(this);
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Only the disposing path touches managed items; the other path detaches the native
		// reactor alone.
		if (disposing)
		{
			DisposeManaged();
		}
		else
		{
			DetachCollectionReactor();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
