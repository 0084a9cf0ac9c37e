/*
 * A disposable wrapper around a native array of block parameter property descriptors, exposed as a
 * non-generic ICollection with an int indexer returning BlockParameterPropertyDescriptor. Copying,
 * enumeration, the count, the synchronization members and the native delete hook all throw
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
  [Wrapper("AcDbBlkParamPropDescArray")]
  public  class BlockParameterPropertyDescriptorCollection : DisposableWrapper, ICollection
  {
    internal unsafe GcDbBlkParamPropDescArray* GetImpObj() { return (GcDbBlkParamPropDescArray*)((System.IntPtr) UnmanagedObject).ToPointer(); }

    /// <summary>
    /// Virtual target of the explicit ICollection.CopyTo below, so a subclass can change the
    /// non-generic copy without reimplementing the interface.
    /// </summary>
    internal virtual void ICollection_CopyTo(System.Array array, int index) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

#region ICollection Members
    /// <summary>
    /// The explicit implementation keeps CopyTo(Array, int) off the public surface, so callers
    /// reach it only through an ICollection reference, and it forwards to ICollection_CopyTo.
    /// </summary>
    void ICollection.CopyTo(System.Array array, int index) { this.ICollection_CopyTo(array, index); }
    /// <summary>
    /// Overrides the DisposableWrapper hook named for deleting the native object; like the other
    /// members, it throws here.
    /// </summary>
    protected override void DeleteUnmanagedObject() {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public virtual void ICollectionCopyTo(System.Array array, int size) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public virtual IEnumerator GetEnumerator() {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public virtual void CopyTo(BlockParameterPropertyDescriptor[] array, int size) {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
    public BlockParameterPropertyDescriptor this[int index] { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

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
