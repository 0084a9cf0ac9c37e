/*
 * A disposable wrapper around a native array of LookupColumnDescriptor, exposed as a non-generic
 * ICollection plus list-style editing: Add, Insert, Remove, RemoveAt, Clear and a read-write int
 * indexer. BlockLookupAction's validators and its table getter and setter pass one of these
 * alongside the table array. Apart from the explicit ICollection.CopyTo path, every member throws
 * Solvania.Renvevel.Runtime.Exception with NotImplementedYet.
 */
using Solvania.Renvevel.Runtime;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;

#pragma warning disable 1591

namespace Solvania.Renvevel.Internal.DatabaseServices 
{
  [Wrapper("AcDbLookupColumnDescArray")]
  public  class LookupColumnDescriptorCollection : DisposableWrapper, ICollection
  {
    /// <summary>
    /// Virtual with an empty body, and the explicit ICollection.CopyTo below forwards here. A copy
    /// made through an ICollection reference therefore returns without writing to the array and
    /// without throwing, unlike the typed CopyTo; a subclass can override it.
    /// </summary>
    internal virtual void ICollection_CopyTo(System.Array array, int index) {}

#region ICollection Members
    /// <summary>
    /// Explicit interface member, reachable only through an ICollection reference.
    /// </summary>
    void ICollection.CopyTo(System.Array array, int index) { this.ICollection_CopyTo(array, index); }
    public void CopyTo(LookupColumnDescriptor[] array, int size) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public virtual void ICollectionCopyTo(System.Array array, int size) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void RemoveAt(int index) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void Clear() {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public virtual IEnumerator GetEnumerator() {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public int Add(LookupColumnDescriptor value) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void Insert(int index, LookupColumnDescriptor value) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void Remove(LookupColumnDescriptor value) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
    public LookupColumnDescriptor this[int index] {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
      set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public virtual int Count {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public virtual bool IsSynchronized {
      [return: MarshalAs(UnmanagedType.U1)]
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }

    public virtual object SyncRoot {
      get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }
#endregion //ICollection Members
  }
}
#pragma warning restore 1591
