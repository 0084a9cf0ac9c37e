/*
 * Sealed MeshControl wrapper that adds only a typed GetImpObj. Instances come from existing
 * pointers through the internal constructor.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrMesh2dControl")]
    public sealed class Mesh2dControl : Solvania.Renvevel.BoundaryRepresentation.MeshControl
    {
        internal Mesh2dControl (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        /// <summary>
        /// Hides MeshControl.GetImpObj. GC.KeepAlive holds the wrapper while the pointer is read.
        /// </summary>
        unsafe internal GcBrMesh2dControl* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrMesh2dControl*)unmanagedPointer;
        }
    }
}
