/*
 * Wraps a native body and exposes its shells, faces, complexes, edges and vertices as enumerable
 * collections. Each accessor builds a small collection object that stores this Brep and an
 * optional start element, and only its enumerator walks the native data, so the walk starts afresh
 * on each foreach. The parameterless constructor allocates a native object that the wrapper owns.
 * GetImpObj hands the raw pointer to other wrappers, such as BrepEntity.Brep, which fills a new
 * Brep in place.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrBrep")]
    public sealed class Brep : Solvania.Renvevel.BoundaryRepresentation.BrepEntity
    {
        /// <summary>
        /// Wraps an existing pointer, and ownership follows the autoDelete value passed to the
        /// base.
        /// </summary>
        internal Brep (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        /// <summary>
        /// Marks the wrapper as owner of the pointer from Module1.ckb (autoDelete true).
        /// BrepEntity.Brep uses this constructor to get an empty target to fill.
        /// </summary>
        unsafe public Brep () : this(new IntPtr(Module1.ckb()), true)
        {

            return;
        }

        /// <summary>
        /// Hides BrepEntity.GetImpObj and differs from it only in the pointer type. The static type
        /// of the reference decides which one is called.
        /// </summary>
        unsafe internal GcBrBrep* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrBrep*)unmanagedPointer;
        }

        /// <summary>
        /// Each StartingFrom method stores the caller's element as the start, and the matching
        /// property stores null. startFrom is not checked here.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.BrepShellCollection GetShellsStartingFrom(Solvania.Renvevel.BoundaryRepresentation.Shell startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.BrepShellCollection(this,startFrom);
        }

        public Solvania.Renvevel.BoundaryRepresentation.BrepFaceCollection GetFacesStartingFrom(Solvania.Renvevel.BoundaryRepresentation.Face startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.BrepFaceCollection(this,startFrom);
        }

        public Solvania.Renvevel.BoundaryRepresentation.BrepComplexCollection GetComplexsStartingFrom(Solvania.Renvevel.BoundaryRepresentation.Complex startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.BrepComplexCollection(this,startFrom);
        }

        public Solvania.Renvevel.BoundaryRepresentation.BrepEdgeCollection GetEdgesStartingFrom(Solvania.Renvevel.BoundaryRepresentation.Edge startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.BrepEdgeCollection(this,startFrom);
        }

        public Solvania.Renvevel.BoundaryRepresentation.BrepVertexCollection GetVerticesStartingFrom(Solvania.Renvevel.BoundaryRepresentation.Vertex startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.BrepVertexCollection(this,startFrom);
        }

        /// <summary>
        /// Every read builds a new collection, so keeping the result and reading the property again
        /// both give an enumeration that starts from the stored start.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.BrepShellCollection Shells
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.BrepShellCollection(this,null);
            }
        }

        public Solvania.Renvevel.BoundaryRepresentation.BrepFaceCollection Faces
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.BrepFaceCollection(this,null);
            }
        }

        public Solvania.Renvevel.BoundaryRepresentation.BrepComplexCollection Complexes
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.BrepComplexCollection(this,null);
            }
        }

        public Solvania.Renvevel.BoundaryRepresentation.BrepEdgeCollection Edges
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.BrepEdgeCollection(this,null);
            }
        }

        /// <summary>
        /// Like the other four properties, this always returns a new collection object and never
        /// null, whatever the native body holds.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.BrepVertexCollection Vertices
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.BrepVertexCollection(this,null);
            }
        }
    }
}
