/*
 * Wraps a native vertex and exposes the edges and loops that use it, each as a collection holding
 * this vertex and an optional start element. No native call is made until a collection is
 * enumerated. The parameterless constructor allocates an owned native object, and Edge.Vertex1 and
 * Vertex2 use it as the target they fill.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrVertex")]
    public sealed class Vertex : Solvania.Renvevel.BoundaryRepresentation.BrepEntity
    {
        internal Vertex (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        /// <summary>
        /// Wraps the pointer from Module1.ckv with autoDelete true, so the wrapper owns it.
        /// </summary>
        unsafe public Vertex () : this(new IntPtr(Module1.ckv()), true)
        {

            return;
        }

        /// <summary>
        /// Hides BrepEntity.GetImpObj with the vertex-typed pointer.
        /// </summary>
        unsafe internal GcBrVertex* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrVertex*)unmanagedPointer;
        }

        /// <summary>
        /// Stores startFrom as given, including null, in a new collection.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.VertexLoopCollection GetLoopsStartingFrom(Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.VertexLoopCollection(this,startFrom);
        }

        public Solvania.Renvevel.BoundaryRepresentation.VertexEdgeCollection GetEdgesStartingFrom(Solvania.Renvevel.BoundaryRepresentation.Edge startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.VertexEdgeCollection(this,startFrom);
        }

        /// <summary>
        /// Null start, and a new collection on each read.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.VertexLoopCollection Loops
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.VertexLoopCollection(this,null);
            }
        }

        /// <summary>
        /// Works like GetEdgesStartingFrom with a null start.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.VertexEdgeCollection Edges
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.VertexEdgeCollection(this,null);
            }
        }
    }
}
