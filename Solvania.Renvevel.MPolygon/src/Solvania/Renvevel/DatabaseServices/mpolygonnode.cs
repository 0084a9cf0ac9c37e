/*
 * Wraps a native multi-polygon node and records a pointer to the native polygon it belongs to. If
 * construction fails, the node disposes itself.
 */
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.DatabaseServices;

#pragma warning disable 591
[Wrapper("AcDbMPolygonNode")]
public sealed class MPolygonNode : DisposableWrapper
{
    private unsafe GcDbMPolygon* m_parent;

    internal unsafe GcDbMPolygonNode* GetImpObj()
    {
        unsafe
        {
            GcDbMPolygonNode* ptr = (GcDbMPolygonNode*)(void*)base.UnmanagedObject;
            GC.KeepAlive(this);
            return ptr;
        }
    }

    internal MPolygonNode(IntPtr parentUnmanagedObj, IntPtr unmanagedObj, bool autoDelete)
        : base(unmanagedObj, autoDelete)
    {
        bool flag = false;
        try
        {
            unsafe
            {
                // The parent pointer is stored exactly as given, and nothing in this class frees
                // it.
                m_parent = (GcDbMPolygon*)(void*)parentUnmanagedObj;
                GC.KeepAlive(this);
            }

            flag = true;
        }
        finally
        {
            // flag becomes true only after the parent is stored, so any exception before that
            // point disposes the wrapper before the exception propagates.
            if (!flag)
            {
                Dispose();
            }
        }
    }
}
#pragma warning restore 591
