/*
 * Wraps a native loop object and gives managed access to the face that the native call reports for
 * it, and to the loop's edges and vertices. Face fills a newly allocated Face wrapper and turns a
 * failing native status into an exception through Interop.Check. Edges, Vertices and the
 * StartingFrom methods only build collections that hold this loop and an optional start element.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrLoop")]
    public sealed class BoundaryLoop : Solvania.Renvevel.BoundaryRepresentation.BrepEntity
    {
        /// <summary>
        /// Adopts an existing native pointer and passes autoDelete to the base unchanged, so the
        /// caller decides whether this wrapper owns the native object.
        /// </summary>
        internal BoundaryLoop (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        /// <summary>
        /// Wraps the pointer returned by Module1.ckl and passes autoDelete as true, so the new
        /// wrapper is marked as owner of that native object.
        /// </summary>
        unsafe public BoundaryLoop () : this(new IntPtr(Module1.ckl()), true)
        {

            return;
        }

        /// <summary>
        /// GC.KeepAlive keeps the wrapper reachable until its pointer has been read. Callers repeat
        /// it after their own native call for the same reason.
        /// </summary>
        unsafe internal GcBrLoop* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrLoop*)unmanagedPointer;
        }

        /// <summary>
        /// Returns a new collection on each call and stores startFrom as given, including null.
        /// Nothing is walked until GetEnumerator runs.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.LoopEdgeCollection GetEdgesStartingFrom(Solvania.Renvevel.BoundaryRepresentation.Edge startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.LoopEdgeCollection(this,startFrom);
        }

        public Solvania.Renvevel.BoundaryRepresentation.LoopVertexCollection GetVerticesStartingFrom(Solvania.Renvevel.BoundaryRepresentation.Vertex startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.LoopVertexCollection(this,startFrom);
        }

        public Solvania.Renvevel.BoundaryRepresentation.Face Face
        {
            get {
                // A new wrapper is allocated on each read, so two reads give two distinct Face
                // objects.
                Solvania.Renvevel.BoundaryRepresentation.Face first = new Solvania.Renvevel.BoundaryRepresentation.Face();
                unsafe {
                    	GcBrLoop* arxThisObj = this.GetImpObj();
                        	// Any status other than eOk throws Exception, and the new Face is not
                        	// returned.
                        	Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.ceb(arxThisObj, first.GetImpObj()));
                            GC.KeepAlive(this);
                }
                return first;
            }
        }

        /// <summary>
        /// Works like GetEdgesStartingFrom with a null start.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.LoopEdgeCollection Edges
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.LoopEdgeCollection(this,null);
            }
        }

        public Solvania.Renvevel.BoundaryRepresentation.LoopVertexCollection Vertices
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.LoopVertexCollection(this,null);
            }
        }
    }
}
