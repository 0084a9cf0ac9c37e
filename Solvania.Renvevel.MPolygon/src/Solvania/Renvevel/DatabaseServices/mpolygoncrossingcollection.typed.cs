/*
 * The typed half of MPolygonCrossingCollection. The native array holds its crossings by value:
 * Add, Insert and the indexer's setter copy the crossing in, and the indexer's getter copies the
 * element out into a new native crossing that the returned wrapper owns.
 */
namespace Solvania.Renvevel.DatabaseServices;

using System;

#pragma warning disable 591
public sealed partial class MPolygonCrossingCollection
{
    internal MPolygonCrossingCollection(IntPtr unmanagedObjPtr, bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }

    public unsafe int Count
    {
        get
        {
            int result = Module1.bek(GetImpObj());
            GC.KeepAlive(this);
            return result;
        }
    }

    public unsafe MPolygonCrossing this[int index]
    {
        get
        {
            GcDbMPolygonCrossing* element = Module1.beg(GetImpObj(), index);
            MPolygonCrossing result = new MPolygonCrossing(new IntPtr(Module1.brc((GcDbMPolygonCrossing*)Module1.@new(8uL), element)), true);
            GC.KeepAlive(this);
            return result;
        }
        set
        {
            Module1.bes(GetImpObj(), index, value.GetImpObj());
            GC.KeepAlive(this);
        }
    }

    public unsafe int Add(MPolygonCrossing value)
    {
        int result = Module1.bea(GetImpObj(), value.GetImpObj());
        GC.KeepAlive(this);
        return result;
    }

    public bool Contains(MPolygonCrossing value)
    {
        return IndexOf(value) >= 0;
    }

    /// <summary>
    ///   Returns -1 when no element equals the crossing, and for null.
    /// </summary>
    public unsafe int IndexOf(MPolygonCrossing value)
    {
        if (value == null)
        {
            return -1;
        }

        int result = Module1.bef(GetImpObj(), value.GetImpObj());
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void Insert(int index, MPolygonCrossing value)
    {
        Module1.bei(GetImpObj(), index, value.GetImpObj());
        GC.KeepAlive(this);
    }

    public void Remove(MPolygonCrossing value)
    {
        int index = IndexOf(value);
        if (index >= 0)
        {
            RemoveAt(index);
        }
    }

    public unsafe void Clear()
    {
        Module1.bec(GetImpObj());
        GC.KeepAlive(this);
    }

    public unsafe void RemoveAt(int index)
    {
        Module1.ber(GetImpObj(), index);
        GC.KeepAlive(this);
    }
}
#pragma warning restore 591
