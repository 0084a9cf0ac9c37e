/*
 * Wraps a native edge and gives its two vertices and the loops that use it. Vertex1 and Vertex2
 * each allocate a new Vertex and have a native call fill it, throwing through Interop.Check on a
 * bad status. Loops and GetLoopsStartingFrom only build an EdgeLoopCollection holding this edge
 * and an optional start loop.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrEdge")]
    public sealed class Edge : Solvania.Renvevel.BoundaryRepresentation.BrepEntity
    {
        /// <summary>
        /// Hides BrepEntity.GetImpObj with the edge-typed pointer, and GC.KeepAlive keeps the
        /// wrapper alive until the pointer is read.
        /// </summary>
        unsafe internal GcBrEdge* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrEdge*)unmanagedPointer;
        }
        /// <summary>
        /// Adopts an existing pointer, and ownership follows autoDelete.
        /// </summary>
        internal Edge (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        /// <summary>
        /// Wraps the pointer from Module1.cke and marks the wrapper as its owner.
        /// </summary>
        unsafe public Edge () : this(new IntPtr(Module1.cke()), true)
        {

            return;
        }

        /// <summary>
        /// Passes this edge first and the start loop second, in the order the EdgeLoopCollection
        /// constructor expects.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.EdgeLoopCollection GetLoopsStartingFrom(Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.EdgeLoopCollection(this,startFrom);
        }

        public Solvania.Renvevel.BoundaryRepresentation.Vertex Vertex1
        {
            get {
                // A new Vertex is allocated per read, so Vertex1 never returns the same wrapper
                // twice.
                Solvania.Renvevel.BoundaryRepresentation.Vertex first = new Solvania.Renvevel.BoundaryRepresentation.Vertex();
                unsafe {
                    	GcBrEdge* arxThisObj = this.GetImpObj();
                        	// Module1.cga fills the new vertex, and any status other than eOk
                        	// throws before it is returned.
                        	Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cga(arxThisObj, first.GetImpObj()));
                            GC.KeepAlive(this);
                }
                return first;
            }
        }

        public Solvania.Renvevel.BoundaryRepresentation.Vertex Vertex2
        {
            get {
                Solvania.Renvevel.BoundaryRepresentation.Vertex first = new Solvania.Renvevel.BoundaryRepresentation.Vertex();
                unsafe {
                    	GcBrEdge* arxThisObj = this.GetImpObj();
                        	// Same as Vertex1 but through Module1.cgb. A failing status throws
                        	// here too.
                        	Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cgb(arxThisObj, first.GetImpObj()));
                            GC.KeepAlive(this);
                }
                return first;
            }
        }

        /// <summary>
        /// Null start, so the enumerator begins at its default position.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.EdgeLoopCollection Loops
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.EdgeLoopCollection(this,null);
            }
        }
    }
}
