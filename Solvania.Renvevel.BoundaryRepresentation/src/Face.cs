/*
 * Wraps a native face, returns the shell that the native call reports for it, and exposes its
 * loops through FaceLoopCollection. Shell allocates a new Shell, lets a native call fill it, and
 * checks the status with Interop.Check. Loops and GetLoopsStartingFrom only build collections that
 * hold this face and an optional start loop.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrFace")]
    public sealed class Face : Solvania.Renvevel.BoundaryRepresentation.BrepEntity
    {
        internal Face (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        /// <summary>
        /// Wraps the pointer from Module1.ckf with autoDelete true. BoundaryLoop.Face uses this to
        /// get an empty target.
        /// </summary>
        unsafe public Face () : this(new IntPtr(Module1.ckf()), true)
        {

            return;
        }

        /// <summary>
        /// Hides BrepEntity.GetImpObj with the face-typed pointer.
        /// </summary>
        unsafe internal GcBrFace* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrFace*)unmanagedPointer;
        }

        public Solvania.Renvevel.BoundaryRepresentation.Shell Shell
        {
            get {
                // A new Shell is allocated on every read.
                Solvania.Renvevel.BoundaryRepresentation.Shell first = new Solvania.Renvevel.BoundaryRepresentation.Shell();
                unsafe {
                    	GcBrFace* arxThisObj = this.GetImpObj();
                        	GcBrShell* arxSecond = first.GetImpObj();
                            	// Module1.cha writes into the new shell through its raw pointer. A
                            	// status other than eOk throws Exception and nothing is returned.
                            	Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cha(arxThisObj, arxSecond));
                                GC.KeepAlive(this);
                }
                return first;
            }
        }

        /// <summary>
        /// Null start. Each read builds a new collection.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.FaceLoopCollection Loops
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.FaceLoopCollection(this,null);
            }
        }

        public Solvania.Renvevel.BoundaryRepresentation.FaceLoopCollection GetLoopsStartingFrom(Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.FaceLoopCollection(this,startFrom);
        }
    }
}
