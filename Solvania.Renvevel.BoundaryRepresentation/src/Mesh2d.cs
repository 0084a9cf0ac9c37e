/*
 * Wraps a native 2D mesh and exposes its elements through Mesh2dElement2dCollection, from a null
 * start or a given element. There is no public constructor, so only this assembly creates
 * instances from existing pointers. The null and change queries come from MeshEntity.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrMesh2d")]
    public sealed class Mesh2d : Solvania.Renvevel.BoundaryRepresentation.Mesh
    {
        internal Mesh2d (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        /// <summary>
        /// Hides MeshEntity.GetImpObj with the mesh-typed pointer.
        /// </summary>
        unsafe internal GcBrMesh2d* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrMesh2d*)unmanagedPointer;
        }
        /// <summary>
        /// Builds a new collection on each read with a null start.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.Mesh2dElement2dCollection Element2ds
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.Mesh2dElement2dCollection(this,null);
            }
        }

        public Solvania.Renvevel.BoundaryRepresentation.Mesh2dElement2dCollection GetElement2dsStartingFrom(Solvania.Renvevel.BoundaryRepresentation.Element2d startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.Mesh2dElement2dCollection(this,startFrom);
        }
    }
}
