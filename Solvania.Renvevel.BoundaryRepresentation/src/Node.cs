/*
 * Wraps a native mesh node, with no members beyond construction and a typed pointer. The
 * parameterless constructor allocates a native object that the wrapper owns.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrNode")]
    public sealed class Node : Solvania.Renvevel.BoundaryRepresentation.MeshEntity
    {
        internal Node (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        /// <summary>
        /// Wraps the pointer from Module1.ckn with autoDelete true.
        /// </summary>
        unsafe public Node () : this(new IntPtr(Module1.ckn()), true)
        {

            return;
        }

        unsafe internal GcBrNode* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrNode*)unmanagedPointer;
        }
    }
}
