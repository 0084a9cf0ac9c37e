/*
 * Wraps a native shell: the public constructor makes a new one through Module1.cks and owns it,
 * while the internal one adopts a given pointer. Faces and GetFacesStartingFrom build face
 * collections, and Complex fills a fresh Complex through Module1.cfv.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrShell")]
    public sealed class Shell : Solvania.Renvevel.BoundaryRepresentation.BrepEntity
    {
        internal Shell (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        unsafe public Shell () : this(new IntPtr(Module1.cks()), true)
        {

            return;
        }

        /// <summary>
        /// KeepAlive holds this wrapper only until the pointer is read; callers must keep it alive
        /// themselves while they use the pointer, as Complex does.
        /// </summary>
        unsafe internal GcBrShell* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrShell*)unmanagedPointer;
        }

        /// <summary>
        /// A null startFrom gives the same collection as Faces.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.ShellFaceCollection GetFacesStartingFrom(Solvania.Renvevel.BoundaryRepresentation.Face startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.ShellFaceCollection(this,startFrom);
        }

        public Solvania.Renvevel.BoundaryRepresentation.ShellFaceCollection Faces
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.ShellFaceCollection(this,null);
            }
        }

        public Solvania.Renvevel.BoundaryRepresentation.Complex Complex
        {
            get {
                // Each read makes a new Complex, so two reads never return the same wrapper
                // object.
                Solvania.Renvevel.BoundaryRepresentation.Complex first = new Solvania.Renvevel.BoundaryRepresentation.Complex();
                unsafe {
                    	GcBrShell* arxThisObj = this.GetImpObj();
                        	GcBrComplex* arxSecond = first.GetImpObj();
                            	Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cfv(arxThisObj, arxSecond));
                                GC.KeepAlive(this);
                }
                return first;
            }
        }
    }
}
