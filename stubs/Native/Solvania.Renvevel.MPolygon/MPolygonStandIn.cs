// Stand-in for the CAD's side of 001: it makes native crossings and crossing arrays as the CAD would,
// and wraps them as the CAD does. Only the example and the tests call it.
using System;

namespace Solvania.Renvevel.DatabaseServices
{
    public static unsafe class MPolygonStandIn
    {
        /// <summary>A new native crossing holding value; the wrapper owns it.</summary>
        public static MPolygonCrossing NewCrossing(long value)
        {
            long* p = (long*)Module1.@new(8);
            *p = value;
            return new MPolygonCrossing(new IntPtr(p), true);
        }

        /// <summary>A new native crossing array holding a crossing per value; the wrapper owns it.</summary>
        public static MPolygonCrossingCollection NewCrossingArray(params long[] values)
        {
            GcDbMPolygonCrossingArray* array = Module1.NewCrossingArray();
            foreach (long value in values)
            {
                long crossing = value;
                Module1.bea(array, (GcDbMPolygonCrossing*)&crossing);
            }
            return new MPolygonCrossingCollection(new IntPtr(array), true);
        }

        /// <summary>The value the native crossing holds.</summary>
        public static long ValueOf(MPolygonCrossing crossing) => *(long*)crossing.UnmanagedObject;

        /// <summary>Native blocks allocated and not yet deleted.</summary>
        public static int LiveBlocks => Module1.LiveBlocks;
    }
}
