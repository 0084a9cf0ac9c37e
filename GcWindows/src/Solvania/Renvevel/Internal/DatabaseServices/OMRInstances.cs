/*
 * Declares managed wrappers over native evaluation objects. EvalConnectable derives from EvalExpr,
 * and both pass the native pointer and auto-delete flag up to DBObject. Each GetImpObj returns
 * UnmanagedObject cast to its own native type.
 */
#pragma warning disable 1591

namespace Solvania.Renvevel.Internal.DatabaseServices
{
    using System;

    [Solvania.Renvevel.Runtime.Wrapper("AcDbEvalExpr")]
    public class EvalExpr : global::Solvania.Renvevel.DatabaseServices.DBObject
    {
        internal unsafe global::GcDbEvalExpr* GetImpObj()
        {
            global::System.IntPtr _ptr = this.UnmanagedObject;
            void* _tmp = _ptr.ToPointer();
            // KeepAlive placed after the pointer is read keeps this wrapper reachable until that
            // point, so it cannot be collected while its native pointer is being extracted.
            GC.KeepAlive(this);
            return (global::GcDbEvalExpr*)_tmp;
        }
        protected internal EvalExpr(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    }

    [Solvania.Renvevel.Runtime.Wrapper("AcDbEvalConnectable")]
    public class EvalConnectable : global::Solvania.Renvevel.Internal.DatabaseServices.EvalExpr
    {
        internal unsafe global::GcDbEvalConnectable* GetImpObj()
        {
            global::System.IntPtr _ptr = this.UnmanagedObject;
            void* _tmp = _ptr.ToPointer();
            GC.KeepAlive(this);
            return (global::GcDbEvalConnectable*)_tmp;
        }
        protected internal EvalConnectable(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
    };
}
