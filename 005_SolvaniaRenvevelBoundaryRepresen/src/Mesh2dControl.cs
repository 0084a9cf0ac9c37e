using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrMesh2dControl")]
    public sealed class Mesh2dControl : Solvania.Renvevel.BoundaryRepresentation.MeshControl
    {
        unsafe internal GcBrMesh2dControl* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrMesh2dControl*)unmanagedPointer;
        }
    }
}
