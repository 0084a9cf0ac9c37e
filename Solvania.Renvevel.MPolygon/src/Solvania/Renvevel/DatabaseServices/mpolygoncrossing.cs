/*
 * Wraps a single native multi-polygon crossing. When the wrapper releases it, the pointer goes to
 * Module1.brn and is then freed with Module1.delete.
 */
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.DatabaseServices;

#pragma warning disable 591
[Wrapper("AcDbMPolygonCrossing")]
public sealed class MPolygonCrossing : DisposableWrapper
{
    internal MPolygonCrossing(IntPtr unmanagedObjPtr, bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe GcDbMPolygonCrossing* GetImpObj()
    {
        unsafe
        {
            GcDbMPolygonCrossing* ptr = (GcDbMPolygonCrossing*)(void*)base.UnmanagedObject;
            GC.KeepAlive(this);
            return ptr;
        }
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
        // Both native calls are skipped when the pointer is null. GC.KeepAlive keeps the wrapper
        // reachable until they finish.
        if (GetImpObj() != null)
        {
            GcDbMPolygonCrossing* impObj = GetImpObj();
            if (impObj != null)
            {
                Module1.brn(impObj);
                Module1.delete(impObj, 8uL);
            }
        }

        GC.KeepAlive(this);
    }
}
#pragma warning restore 591
