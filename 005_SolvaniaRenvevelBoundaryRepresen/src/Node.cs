using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrNode")]
    public sealed class Node : Solvania.Renvevel.BoundaryRepresentation.MeshEntity
    {
        unsafe internal GcBrNode* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrNode*)unmanagedPointer;
        }
    }
}
