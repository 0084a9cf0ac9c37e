/*
 * Exposes a native array of multi-polygon crossings as a non-generic IList of MPolygonCrossing
 * wrappers. The object-typed IList members cast their argument with as and forward it to the typed
 * overloads, so a value of any other type arrives there as null. Enumeration uses
 * MPolygonCrossingEnumerator, which walks indices against Count. When the wrapper releases its
 * native array, DeleteUnmanagedObject passes the pointer to Module1.bel and then to
 * Module1.delete.
 */
namespace Solvania.Renvevel.DatabaseServices;

using System;
using System.Collections;
using Solvania.Renvevel.Runtime;

#pragma warning disable 591
[Wrapper("AcDbMPolygonCrossingArray")]
public sealed partial class MPolygonCrossingCollection : DisposableWrapper, IList, ICollection, IEnumerable
{
    /// <summary>
    /// Reads the native pointer from the base wrapper. GC.KeepAlive keeps this wrapper reachable
    /// until the read completes, so finalization cannot release the array in between.
    /// </summary>
    internal unsafe GcDbMPolygonCrossingArray* GetImpObj()
    {
        unsafe
        {
            GcDbMPolygonCrossingArray* ptr = (GcDbMPolygonCrossingArray*)(void*)base.UnmanagedObject;
            GC.KeepAlive(this);
            return ptr;
        }
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
        // When the pointer is null, neither native call is made, and nothing is released.
        if (GetImpObj() != null)
        {
            GcDbMPolygonCrossingArray* impObj = GetImpObj();
            if (impObj != null)
            {
                // Module1.bel must run while the array is still allocated, so it comes before
                // Module1.delete; in the reverse order it would receive freed memory.
                Module1.bel(impObj);
                Module1.delete(impObj, 24uL);
            }
        }

        GC.KeepAlive(this);
    }

    #region ICollection Members
    /// <summary>
    ///   Copy MPolygonCrossing elements to IList array
    /// </summary>
    public void CopyTo(Array array, int index)
    {
        // A null destination is ignored rather than rejected.
        if (array != null)
        {
            for (int i = 0; i < Count; i++)
            {
                array.SetValue(this[i], i + index);
            }

            GC.KeepAlive(this);
        }
    }
    #endregion

    #region Typed Members
    /// <summary>
    ///   Copy MPolygonCrossing elements to an MPolygonCrossing array
    /// </summary>
    public void CopyTo(MPolygonCrossing[] myarray, int index)
    {
        // The typed overload also ignores a null destination array.
        if (myarray != null)
        {
            for (int i = 0; i < Count; i++)
            {
                myarray[i + index] = this[i];
            }
        }
    }
    #endregion

    #region IList Members
    /// <summary>
    ///   Add an MPolygonCrossing object to the collection
    /// </summary>
    public int Add(object value)
    {
        // A non-crossing value reaches the typed Add as null.
        return Add(value as MPolygonCrossing);
    }

    /// <summary>
    ///   Check whether or not an MPolygonCrossing object is in the collection
    /// </summary>
    public bool Contains(object value)
    {
        return Contains(value as MPolygonCrossing);
    }

    /// <summary>
    ///   Get the index of the specified MPolygonCrossing object.
    /// </summary>
    public int IndexOf(object value)
    {
        return IndexOf(value as MPolygonCrossing);
    }

    /// <summary>
    ///   Insert an MPolygonCrossing object into the collection at the specified index.
    /// </summary>
    public void Insert(int index, object value)
    {
        Insert(index, value as MPolygonCrossing);
    }

    /// <summary>
    ///   Remove an MPolygonCrossing object from the collection
    /// </summary>
    public void Remove(object value)
    {
        Remove(value as MPolygonCrossing);
    }

    /// <summary>
    ///   Get a generic IEnumerator
    /// </summary>
    public IEnumerator GetEnumerator()
    {
        // Each call creates a new enumerator positioned before the first element, so two loops
        // never share a position.
        return new MPolygonCrossingEnumerator(this);
    }

    /// <summary>
    ///   Get/set an MPolygonCrossing from/in the collection at the specified index.
    /// </summary>
    object IList.this[int index]
    {
        get
        {
            return this[index];
        }
        set
        {
            // A value that isn't an MPolygonCrossing reaches the typed indexer as null.
            this[index] = value as MPolygonCrossing;
        }
    }

    /// <summary>
    ///   Returns if the collection is read only. Always returns false.
    /// </summary>
    public bool IsReadOnly => false;

    /// <summary>
    ///   Returns if the collection is fixed size. Always returns false.
    /// </summary>
    public bool IsFixedSize => false;
    #endregion

    #region ICollection Members
    /// <summary>
    ///   Returns if the collection is synchronized. Always returns false.
    /// </summary>
    public bool IsSynchronized => false;

    /// <summary>
    ///   Get the syncRoot for the collection: the collection itself.
    /// </summary>
    public object SyncRoot => this;
    #endregion
}
#pragma warning restore 591
