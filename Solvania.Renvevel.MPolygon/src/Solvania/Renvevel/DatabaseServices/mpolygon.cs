/*
 * Wraps a native multi-polygon entity pointer as a managed Entity, and lets plug-ins reach that
 * native object through GetImpObj while the wrapper is kept alive.
 */
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.DatabaseServices;

#pragma warning disable 591
/// <summary>
///   This class represents the MPOLYGON entity.
/// </summary>

[Wrapper("AcDbMPolygon")]
public class MPolygon : Entity
{
    internal unsafe GcDbMPolygon* GetImpObj()
    {
        unsafe
        {
            GcDbMPolygon* ptr = (GcDbMPolygon*)(void*)base.UnmanagedObject;
            GC.KeepAlive(this);
            return ptr;
        }
    }

    protected internal MPolygon(IntPtr unmanagedObjPtr, bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }
}
#pragma warning restore 591
