/*
 * Holds MPolygonLoop objects in a CollectionBase, with typed members that read and write its
 * InnerList directly.
 */
using System;
using System.Collections;

namespace Solvania.Renvevel.DatabaseServices;

#pragma warning disable 591
public class MPolygonLoopCollection : CollectionBase
{
    public int Add(MPolygonLoop value)
    {
        int result = ((IList)base.InnerList).Add((object)value);
        GC.KeepAlive(this);
        return result;
    }

    public int IndexOf(MPolygonLoop value)
    {
        // Returns -1 when the loop is absent; ArrayList compares entries with Equals.
        int result = ((IList)base.InnerList).IndexOf((object)value);
        GC.KeepAlive(this);
        return result;
    }

    public void Insert(int index, MPolygonLoop value)
    {
        ((IList)base.InnerList).Insert(index, (object)value);
    }

    public void Remove(MPolygonLoop value)
    {
        ((IList)base.InnerList).Remove((object)value);
    }

    public bool Contains(MPolygonLoop value)
    {
        bool result = ((IList)base.InnerList).Contains((object)value);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Copies every loop into Arr starting at index; ArrayList.CopyTo throws if Arr is null or has
    /// too little room.
    /// </summary>
    public void CopyTo(MPolygonLoop[] Arr, int index)
    {
        ((ICollection)base.InnerList).CopyTo((Array)Arr, index);
    }

    /// <summary>
    /// CollectionBase runs this check on items passed through its own IList interface, and anything
    /// that isn't an MPolygonLoop, null included, throws InvalidCastException. The typed members
    /// write straight to InnerList, where this check does not run.
    /// </summary>
    protected override void OnValidate(object value)
    {
        if (!(value is MPolygonLoop))
        {
            throw new InvalidCastException();
        }
    }

    public MPolygonLoop this[int index]
    {
        get
        {
            ArrayList innerList = base.InnerList;
            // as yields null for an entry of another type. An index outside 0 to Count-1 makes
            // ArrayList throw ArgumentOutOfRangeException.
            MPolygonLoop result = innerList[index] as MPolygonLoop;
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            ((IList)base.InnerList)[index] = (object)value;
        }
    }
}
#pragma warning restore 591
