// Stand-in for the CAD's native multi-polygon functions that 001 calls, compiled into 001's assembly.
// A crossing is an 8-byte value. A crossing array is a 24-byte header { data, length, capacity } over
// a block of crossings that grows as it fills; it holds its crossings by value. Blocks come from the
// process heap through @new and go back in delete, which LiveBlocks counts.
// Names beyond brn, bel and delete (which 001 calls as given) are this stand-in's:
//   brc copy-constructs a crossing, bek length, beg element at, bes set at, bea append, bei insert at, bef find, ber remove at, bec clear.
using System;
using System.Runtime.InteropServices;
using System.Threading;

internal static unsafe partial class Module1
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    private struct CrossingArray
    {
        public long* Data;
        public int Length;
        public int Capacity;
    }

    internal static int LiveBlocks;

    internal static void* @new(ulong size)
    {
        Interlocked.Increment(ref LiveBlocks);
        return Marshal.AllocHGlobal((IntPtr)(long)size).ToPointer();
    }

    internal static void delete(void* p, ulong size)
    {
        Marshal.FreeHGlobal(new IntPtr(p));
        Interlocked.Decrement(ref LiveBlocks);
    }

    /// <summary>Constructs an empty crossing array in place.</summary>
    internal static GcDbMPolygonCrossingArray* NewCrossingArray()
    {
        CrossingArray* a = (CrossingArray*)@new(24);
        *a = default(CrossingArray);
        return (GcDbMPolygonCrossingArray*)a;
    }

    /// <summary>Destructs a crossing: it holds nothing to release.</summary>
    internal static void brn(GcDbMPolygonCrossing* p)
    {
    }

    /// <summary>Constructs a crossing in place as a copy of another.</summary>
    internal static GcDbMPolygonCrossing* brc(GcDbMPolygonCrossing* p, GcDbMPolygonCrossing* other)
    {
        *(long*)p = *(long*)other;
        return p;
    }

    /// <summary>Destructs a crossing array: frees its block of crossings.</summary>
    internal static void bel(GcDbMPolygonCrossingArray* p)
    {
        CrossingArray* a = (CrossingArray*)p;
        if (a->Data != null)
            delete(a->Data, (ulong)a->Capacity * 8);
        *a = default(CrossingArray);
    }

    internal static int bek(GcDbMPolygonCrossingArray* p) => ((CrossingArray*)p)->Length;

    internal static GcDbMPolygonCrossing* beg(GcDbMPolygonCrossingArray* p, int index) =>
        (GcDbMPolygonCrossing*)(((CrossingArray*)p)->Data + Within(index, bek(p) - 1));

    internal static void bes(GcDbMPolygonCrossingArray* p, int index, GcDbMPolygonCrossing* crossing) =>
        *(long*)beg(p, index) = *(long*)crossing;

    internal static int bea(GcDbMPolygonCrossingArray* p, GcDbMPolygonCrossing* crossing)
    {
        int index = bek(p);
        bei(p, index, crossing);
        return index;
    }

    internal static void bei(GcDbMPolygonCrossingArray* p, int index, GcDbMPolygonCrossing* crossing)
    {
        CrossingArray* a = (CrossingArray*)p;
        long value = *(long*)crossing;
        Within(index, a->Length);
        if (a->Length == a->Capacity)
        {
            int capacity = a->Capacity == 0 ? 4 : a->Capacity * 2;
            long* data = (long*)@new((ulong)capacity * 8);
            for (int i = 0; i < a->Length; i++)
                data[i] = a->Data[i];
            if (a->Data != null)
                delete(a->Data, (ulong)a->Capacity * 8);
            a->Data = data;
            a->Capacity = capacity;
        }
        for (int i = a->Length; i > index; i--)
            a->Data[i] = a->Data[i - 1];
        a->Data[index] = value;
        a->Length++;
    }

    internal static int bef(GcDbMPolygonCrossingArray* p, GcDbMPolygonCrossing* crossing)
    {
        CrossingArray* a = (CrossingArray*)p;
        for (int i = 0; i < a->Length; i++)
            if (a->Data[i] == *(long*)crossing)
                return i;
        return -1;
    }

    internal static void ber(GcDbMPolygonCrossingArray* p, int index)
    {
        CrossingArray* a = (CrossingArray*)p;
        for (int i = Within(index, a->Length - 1); i < a->Length - 1; i++)
            a->Data[i] = a->Data[i + 1];
        a->Length--;
    }

    internal static void bec(GcDbMPolygonCrossingArray* p) => ((CrossingArray*)p)->Length = 0;

    private static int Within(int index, int last)
    {
        if (index < 0 || index > last)
            throw new ArgumentOutOfRangeException(nameof(index));
        return index;
    }
}
