using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    /// <summary>
    /// Abstract base for mesh control wrappers. It offers only a typed native pointer and the
    /// inherited hashing.
    /// </summary>
    [Solvania.Renvevel.Runtime.Wrapper("AcBrMeshControl")]
    public abstract class MeshControl : Solvania.Renvevel.Runtime.RXObject
    {
        internal MeshControl (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        unsafe internal GcBrMeshControl* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrMeshControl*)unmanagedPointer;
        }

        /// <summary>
        /// Forwards to the base, so hashing stays that of RXObject.
        /// </summary>
        public  override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
