/*
 * Presents a native observable collection as a read-only IList of ICustomTypeDescriptor wrappers.
 * mList holds the managed NewDataItem wrappers, and the two native pointers are the collection and
 * its change reactor. The mapping between native objects and wrappers goes through the virtual
 * GetItem and AddItem methods, which return null here, so lookups, current-item access and removal
 * depend on overrides. Public mutators throw NotSupportedException; the list changes only through
 * ClearItems and RemoveItem, and the PropertyChanged, CollectionChanged and ItemsChanged events
 * are raised explicitly by the code that changes it. Dispose(true) disposes every wrapper and then
 * detaches the reactor.
 */
using System.Collections.Specialized;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Runtime;
using Exception = System.Exception;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Windows;

namespace Solvania.Renvevel.Windows.Data;

/// <summary>
/// Event data for ItemsChanged; it stores the given list by reference and exposes it read-only.
/// </summary>
public class NotifyCollectionItemsChangedEventArgs : System.EventArgs
{
  private System.Collections.IList m_items;
  public NotifyCollectionItemsChangedEventArgs( System.Collections.IList items )
  {
    m_items = items;
  }
  public System.Collections.IList Items 
  {
    get { return m_items; }
  }
}



/// <summary>
/// Wrapper for a collection of styles or elements, e.g. Block references
/// </summary>
public partial class DataItemCollection : System.Collections.Generic.IList<System.ComponentModel.ICustomTypeDescriptor>, System.Collections.Specialized.INotifyCollectionChanged, System.ComponentModel.INotifyPropertyChanged, INotifyCollectionItemsChanged, System.IDisposable, IInvalidateProperty, IDataItemCache
{

  //--------------------------------------------------------------
  //
  // Internal
  //
  //--------------------------------------------------------------

#region Internal members
  private protected System.Collections.Generic.List<NewDataItem> mList;
  /// <summary>
  /// Native collection passed to Module1 for Active, CurrentItem and SetCurrentDataItem; it must
  /// stay valid while this object is in use.
  /// </summary>
  private protected unsafe global::GcDiObservableCollection* mpDataItemCollection;
  /// <summary>
  /// Native reactor pointer, detached both by Cleanup and by the non-disposing path of Dispose.
  /// </summary>
  private protected unsafe GcMgCollectionReactor* mpDataItemCollectionReactor;

#endregion Internal members

  #region Methods and Properties
  /// <summary>
  /// Get the list of DataItems
  /// </summary>

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
  {
    // Non-generic enumeration goes through the virtual IEnumerable_GetEnumerator, which enumerates
    // mList directly.
    return this.IEnumerable_GetEnumerator();
  }

  /// <summary>
  /// Find an item in the collection based on the comm item.
  /// </summary>
  /// <param name="item">This is a comm-item reference.</param>
  /// <returns>Null or the item that has been found.</returns>
  internal virtual unsafe NewDataItem GetItem(global::GcDiDynamicObject* item)
  {
    // The base version maps no native object, so CurrentItem returns null and RemoveItem removes
    // nothing unless a subclass overrides this.
    return null;
  }

  /// <summary>
  /// The explicit IDataItemCache member forwards to the virtual method, so subclass overrides also
  /// apply to cache callers.
  /// </summary>
  unsafe NewDataItem IDataItemCache.GetItem(global::GcDiDynamicObject* item)
  {
    return this.GetItem(item);
  }

  /// <summary>
  /// Find an element of the current list in the comm list.
  /// </summary>
  /// <param name="dataItem">The element in this list.</param>
  /// <returns>The comm equivalent; null if not found.</returns>
  internal virtual unsafe global::GcDiDynamicObject* GetItem(NewDataItem dataItem)
  {
    // The base version returns null, so SetCurrentDataItem makes no native call unless this is
    // overridden.
    return null;
  }

  unsafe global::GcDiDynamicObject* IDataItemCache.GetItem(NewDataItem dataItem)
  {
    return this.GetItem(dataItem);
  }

  /// <summary>
  /// Forwards to the class's public GetEnumerator; the explicit generic interface member below
  /// routes here.
  /// </summary>
  internal virtual System.Collections.Generic.IEnumerator<System.ComponentModel.ICustomTypeDescriptor> IEnumerableT_GetEnumerator()
  {
    return this.GetEnumerator();
  }

  System.Collections.Generic.IEnumerator<System.ComponentModel.ICustomTypeDescriptor> System.Collections.Generic.IEnumerable<System.ComponentModel.ICustomTypeDescriptor>.GetEnumerator()
  {
    return this.IEnumerableT_GetEnumerator();
  }

  /// <summary>
  /// Direct adds are rejected; new items enter through the subclass and native paths instead.
  /// </summary>
  internal virtual void Add(System.ComponentModel.ICustomTypeDescriptor item)
  {
    throw new System.NotSupportedException();
  }

  void System.Collections.Generic.ICollection<System.ComponentModel.ICustomTypeDescriptor>.Add(System.ComponentModel.ICustomTypeDescriptor item)
  {
    this.Add(item);
  }

  internal virtual void Clear()
  {
    throw new System.NotSupportedException();
  }

  void System.Collections.Generic.ICollection<System.ComponentModel.ICustomTypeDescriptor>.Clear()
  {
    this.Clear();
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal virtual bool Contains(System.ComponentModel.ICustomTypeDescriptor item)
  {
    // Only null or NewDataItem values are searched; any other ICustomTypeDescriptor returns false
    // without a search.
    bool result = (item == null || item is Solvania.Renvevel.Windows.Data.NewDataItem) && this.mList.Contains(item as Solvania.Renvevel.Windows.Data.NewDataItem);
    System.GC.KeepAlive(this);
    return result;
  }

  bool System.Collections.Generic.ICollection<System.ComponentModel.ICustomTypeDescriptor>.Contains(System.ComponentModel.ICustomTypeDescriptor item)
  {
    return this.Contains(item);
  }

  /// <summary>
  /// Uses List's non-generic CopyTo, which copies the NewDataItem entries into the descriptor array
  /// and throws if the array is too small from arrayIndex onward.
  /// </summary>
  internal virtual void CopyTo(System.ComponentModel.ICustomTypeDescriptor[] array, int arrayIndex)
  {
    ((System.Collections.ICollection)this.mList).CopyTo(array, arrayIndex);
    System.GC.KeepAlive(this);
  }

  void System.Collections.Generic.ICollection<System.ComponentModel.ICustomTypeDescriptor>.CopyTo(System.ComponentModel.ICustomTypeDescriptor[] array, int arrayIndex)
  {
    this.CopyTo(array, arrayIndex);
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal virtual bool Remove(System.ComponentModel.ICustomTypeDescriptor item)
  {
    throw new System.NotSupportedException();
  }

  bool System.Collections.Generic.ICollection<System.ComponentModel.ICustomTypeDescriptor>.Remove(System.ComponentModel.ICustomTypeDescriptor item)
  {
    return this.Remove(item);
  }

  internal virtual int IndexOf(System.ComponentModel.ICustomTypeDescriptor item)
  {
    // Returns -1 for descriptor types other than NewDataItem; null is searched like any other
    // value.
    int result = (item == null || item is Solvania.Renvevel.Windows.Data.NewDataItem) ? this.mList.IndexOf(item as Solvania.Renvevel.Windows.Data.NewDataItem) : -1;
    System.GC.KeepAlive(this);
    return result;
  }

  int System.Collections.Generic.IList<System.ComponentModel.ICustomTypeDescriptor>.IndexOf(System.ComponentModel.ICustomTypeDescriptor item)
  {
    return this.IndexOf(item);
  }

  internal virtual void Insert(int index, System.ComponentModel.ICustomTypeDescriptor item)
  {
    throw new System.NotSupportedException();
  }

  void System.Collections.Generic.IList<System.ComponentModel.ICustomTypeDescriptor>.Insert(int index, System.ComponentModel.ICustomTypeDescriptor item)
  {
    this.Insert(index, item);
  }

  internal virtual void RemoveAt(int index)
  {
    throw new System.NotSupportedException();
  }

  void System.Collections.Generic.IList<System.ComponentModel.ICustomTypeDescriptor>.RemoveAt(int index)
  {
    this.RemoveAt(index);
  }

  /// <summary>
  /// The flag is ignored; listeners are only told to re-read Active, which queries the native side
  /// afresh.
  /// </summary>
  internal virtual void Activated([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool active)
  {
    OnPropertyChanged("Active");
  }

  /// <summary>
  /// The pointer is ignored; the CurrentItem getter re-queries the native collection when read.
  /// </summary>
  internal virtual unsafe void CurrentItemChanged(global::GcDiDynamicObject* newObject)
  {
    OnPropertyChanged("CurrentItem");
  }

  System.ComponentModel.ICustomTypeDescriptor System.Collections.Generic.IList<System.ComponentModel.ICustomTypeDescriptor>.this[int index]
  {
    get
    {
      // Forwards to the public indexer, so an out-of-range index throws from List.
      return this[index];
    }
    set
    {
      // Forwards to the public setter, which always throws NotSupportedException.
      this[index] = value;
    }
  }

  /// <summary>
  /// Lets outside code force bindings to re-read any property by name.
  /// </summary>
  public virtual void InvalidateProperty(string propertyName)
  {
    OnPropertyChanged(propertyName);
  }

  /// <summary>
  /// Wrappers are disposed before the reactor is detached.
  /// </summary>
  private unsafe void Cleanup()
  {
    this.ClearItems();
    this.DetachCollectionReactor();
  }

#endregion Methods and Properties

  //--------------------------------------------------------------
  //
  // IList
  //
  //--------------------------------------------------------------

#region IList<DataItem>

  #region Properties

  /// <summary>
  /// IsReadonly
  /// </summary>
  public virtual bool IsReadOnly
  {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get
    {
      // Always true, which matches the mutators that throw.
      return true;
    }
  }

  /// <summary>
  /// Get the item at the index; setting is not supported
  /// </summary>
  public virtual System.ComponentModel.ICustomTypeDescriptor this[int i]
  {
    get
    {
      // An index outside 0 to Count-1 throws ArgumentOutOfRangeException from List.
      NewDataItem result = this.mList[i];
      System.GC.KeepAlive(this);
      return result;
    }
    set
    {
      throw new System.NotSupportedException();
    }
  }

  /// <summary>
  /// Count
  /// </summary>
  public virtual int Count
  {
    get
    {
      int result = this.mList.Count;
      System.GC.KeepAlive(this);
      return result;
    }
  }

  /// <summary>
  /// In-place editor is open if active
  /// </summary>
  public unsafe bool Active
  {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]get
    {
      // Read from the native collection on every access; the value is not cached.
      bool result = Module1.jxt(this.mpDataItemCollection);
      System.GC.KeepAlive(this);
      return result;
    }
  }

  /// <summary>
  /// Current item
  /// </summary>
  public unsafe System.ComponentModel.ICustomTypeDescriptor CurrentItem
  {
    get
    {
      // The native current object is mapped back to its wrapper; the result is null when GetItem
      // finds no match.
      NewDataItem result = this.GetItem(Module1.jxs(this.mpDataItemCollection));
      System.GC.KeepAlive(this);
      return result;
    }
    set
    {
      // The DoNothing sentinel leaves the native selection unchanged and only invalidates
      // CurrentItem, so the binding re-reads the actual value.
      if (System.Object.ReferenceEquals(value, Solvania.Renvevel.Windows.Data.DataBindings.DoNothing))
      {
        Solvania.Renvevel.ApplicationServices.Application.UIBindings.InvalidatePropertyWorker.InvalidateProperty(this, "CurrentItem");
      }
      else
      {
        // A value that is not a NewDataItem becomes null; a reference different from the current
        // item goes to SetCurrentDataItem, where an unmapped item causes no change.
        var ds = value as NewDataItem;
        if ((object)this.CurrentItem != ds)
        {
          this.SetCurrentDataItem(ds);
        }
      }
    }
  }

  #endregion Properties

  #region Methods

  /// <summary>
  /// Implementation of the IList<DataItem>.GetEnumerator method.
  /// </summary>
  /// <returns>IList(T).GetEnumerator</returns>
  internal virtual System.Collections.IEnumerator IEnumerable_GetEnumerator()
  {
    // Enumerates mList; changing the list during enumeration makes the next MoveNext throw
    // InvalidOperationException.
    System.Collections.IEnumerator result = (System.Collections.IEnumerator)this.mList.GetEnumerator();
    System.GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Raises the OnPropertyChanged event for the given property.
  /// </summary>
  /// <param name="propertyName">Name of the Property</param>
  private protected virtual void OnPropertyChanged(string propertyName)
  {
    // All property notifications pass through raise_PropertyChanged with this collection as the
    // sender.
    this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
  }

  /// <summary>
  /// Raises the OnCollectionChanged event for the given property.
  /// </summary>
  private protected virtual void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
  {
    // Subclasses use this to announce adds, as ColorCollection does after appending an item.
    this.raise_CollectionChanged(this, e);
  }

  /// <summary>
  /// Implementation of IList<DataItem>.Clear method.
  /// </summary>
  /// <returns>None</returns>
  private protected virtual void ClearItems()
  {
    int index;
    // Each non-null wrapper is disposed and its slot set to null before the final Clear; no
    // collection event is raised here, so callers must notify.
    if (0 < this.mList.Count)
    {
      index = 0;
      do
      {
        NewDataItem item = this.mList[index];
        if (item != null)
        {
          System.IDisposable disposable = (System.IDisposable)item;
          disposable.Dispose();
        }
        this.mList[index] = null;
        index = index + 1;
      }
      while (index < this.mList.Count);
    }
    this.mList.Clear();
    System.GC.KeepAlive(this);
  }

  private protected virtual unsafe NewDataItem AddItem(global::GcDiDynamicObject* item)
  {
    // The base version creates no wrapper.
    return null;
  }

  private protected virtual unsafe NewDataItem RemoveItem(global::GcDiDynamicObject* item)
  {
    // A null or unmapped native pointer returns null and leaves the list unchanged.
    if (item == null)
    {
      return null;
    }
    NewDataItem found = this.GetItem(item);
    if (found == null)
    {
      return null;
    }
    // Removes only the first occurrence and neither disposes the wrapper nor raises an event; the
    // caller receives the wrapper and handles both.
    this.mList.Remove(found);
    System.GC.KeepAlive(this);
    return found;
  }

  /// <summary>
  /// Set the current datItem
  /// </summary>
  /// <param name="dataItem"></param>
  private protected virtual unsafe void SetCurrentDataItem(NewDataItem dataItem)
  {
    // The native current item is set only when the wrapper maps to a native object.
    global::GcDiDynamicObject* pDataItem = this.GetItem(dataItem);
    if (pDataItem != null)
    {
      Module1.jxq(this.mpDataItemCollection, pDataItem);
    }
    System.GC.KeepAlive(this);
  }

  private protected System.Collections.IEnumerator IEnumableGetEnumerator()
  {
    // Protected access to the same enumerator that the generic interface members return.
    return this.GetEnumerator();
  }

#endregion Methods

#region IList<DataItem> Event Handling

#region INotifyCollectionItemsChanged Event Handling

  private NotifyCollectionItemsChangedEventHandler mpItemsChanged;
  /// <summary>
  ///   Occurs when an item is added, removed, or when the list is cleared.
  /// </summary>
  public virtual event NotifyCollectionItemsChangedEventHandler ItemsChanged
  {
    // Synchronized locks this instance during add and remove, so concurrent subscriptions do not
    // lose handlers.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
    {
      mpItemsChanged = (NotifyCollectionItemsChangedEventHandler)System.Delegate.Combine(mpItemsChanged, value);
      System.GC.KeepAlive(this);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
    {
      mpItemsChanged = (NotifyCollectionItemsChangedEventHandler)System.Delegate.Remove(mpItemsChanged, value);
      System.GC.KeepAlive(this);
    }
  }

  /// <summary>
  /// Raises the ItemsChanged event
  /// </summary>
  /// <param name="value0"></param>
  /// <param name="value1"></param>
  [System.Runtime.CompilerServices.SpecialName]
  protected virtual unsafe void raise_ItemsChanged(object value0, NotifyCollectionItemsChangedEventArgs value1)
  {
    if (mpItemsChanged != null)
    {
      // Handlers run in subscription order with the given sender and args.
      mpItemsChanged.Invoke(value0, value1);
    }

    System.GC.KeepAlive(this);
  }

#endregion INotifyCollectionItemsChanged Event Handling

#region INotifyCollectionChanged Event Handling

  private System.Collections.Specialized.NotifyCollectionChangedEventHandler mpCollectionChanged;
  /// <summary>
  ///   Occurs when an item is added, removed, or when the list is cleared.
  /// </summary>
  public virtual event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged
  {
    // Same locking as ItemsChanged, so concurrent subscriptions do not lose handlers.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
    {
      mpCollectionChanged = (System.Collections.Specialized.NotifyCollectionChangedEventHandler)System.Delegate.Combine(
                             mpCollectionChanged, value);
      System.GC.KeepAlive(this);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
    {
      mpCollectionChanged = (System.Collections.Specialized.NotifyCollectionChangedEventHandler)System.Delegate.Remove(
                             mpCollectionChanged, value);
      System.GC.KeepAlive(this);
    }
  }

  /// <summary>
  /// Raises the CollectionChanged event
  /// </summary>
  /// <param name="value0"></param>
  /// <param name="value1"></param>
  [System.Runtime.CompilerServices.SpecialName]
  protected virtual unsafe void raise_CollectionChanged(object value0, System.Collections.Specialized.NotifyCollectionChangedEventArgs value1)
  {
    if (mpCollectionChanged != null)
    {
      // Handlers run only when at least one is subscribed.
      mpCollectionChanged.Invoke(value0, value1);
    }

    System.GC.KeepAlive(this);
  }

#endregion INotifyCollectionChanged Event Handling

#region INotifyPropertyChanged Event Handling

  private System.ComponentModel.PropertyChangedEventHandler mpPropertyChanged;
  /// <summary>
  /// PropertyChanged event.
  /// </summary>
  public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
  {
    // Same locking as the other two events.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add
    {
      mpPropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(mpPropertyChanged,
                           value);
      System.GC.KeepAlive(this);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]remove
    {
      mpPropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(mpPropertyChanged,
                           value);
      System.GC.KeepAlive(this);
    }
  }

  /// <summary>
  /// Raises the PropertyChanged event
  /// </summary>
  /// <param name="value0"></param>
  /// <param name="value1"></param>
  [System.Runtime.CompilerServices.SpecialName]
  protected virtual unsafe void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
  {
    if (mpPropertyChanged != null)
    {
      // Handlers run only when at least one is subscribed.
      mpPropertyChanged.Invoke(value0, value1);
    }

    System.GC.KeepAlive(this);
  }

#endregion INotifyPropertyChanged Event Handling

#endregion IList<DataItem> Event Handling

#endregion IList<DataItem>

  /// <summary>
  /// Implementation of Dispose pattern.
  /// </summary>
  /// <returns>None</returns>
  protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      // The disposing path disposes the managed wrappers as well as detaching the reactor.
      this.Cleanup();
    }
    else
    {
      // When disposing is false, other managed objects may already be finalized, so only the
      // native reactor is detached.
      this.DetachCollectionReactor();
    }
  }

  public void Dispose()
  {
    this.Dispose(true);
    // Full cleanup has already run, so the finalizer is suppressed to keep the non-disposing path
    // from running later.
    System.GC.SuppressFinalize(this);
    System.GC.KeepAlive(this);
  }
}
