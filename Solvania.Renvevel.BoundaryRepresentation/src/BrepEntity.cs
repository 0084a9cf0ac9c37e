/*
 * Abstract base for the boundary-representation wrappers, holding the queries they share: a
 * validity check, a null test, a change flag, the bounding block and the Brep. Each query reads
 * the native pointer through GetImpObj, makes one Module1 call, then calls GC.KeepAlive so the
 * wrapper stays reachable for the whole call. BoundBlock and Brep allocate a fresh result wrapper
 * and let the native call fill it in place.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrEntity")]
    public abstract class BrepEntity : Solvania.Renvevel.Runtime.RXObject
    {
        /// <summary>
        /// Derived classes hide this with a typed GetImpObj. The pointer is the same and only the
        /// cast differs.
        /// </summary>
        unsafe internal GcBrEntity* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrEntity*)unmanagedPointer;
        }
        /// <summary>
        /// Internal, so only types in this assembly can derive from BrepEntity.
        /// </summary>
        internal BrepEntity (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        /// <summary>
        /// Returns what Module1.cfe reports. No status is turned into an exception here.
        /// </summary>
        public bool CheckEntity()
        {
            unsafe {
                	GcBrEntity* arxThisObj = this.GetImpObj();
                    bool returnValue = Module1.cfe(arxThisObj);
                    GC.KeepAlive(this);
                    return returnValue;
            }
        }

        /// <summary>
        /// Forwards to the base, so hashing behaves as in RXObject.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool IsNull
        {
            get {
                unsafe {
                    	GcBrEntity* arxThisObj = this.GetImpObj();
                        bool returnValue = Module1.cez(arxThisObj);
                        GC.KeepAlive(this);
                        return returnValue;
                }
            }
        }

        public Solvania.Renvevel.Geometry.BoundBlock3d BoundBlock
        {
            get {
                // A new BoundBlock3d is created on each read.
                Solvania.Renvevel.Geometry.BoundBlock3d first = new Solvania.Renvevel.Geometry.BoundBlock3d();
                unsafe {
                    	GcBrEntity* arxThisObj = this.GetImpObj();
                        	// The native call writes into the block's own unmanaged storage
                        	// through this raw pointer taken from UnmanagedObject.
                        	GcGeBoundBlock3d* arxSecond = ((GcGeBoundBlock3d*)((System.IntPtr)first.UnmanagedObject).ToPointer());
                            	// A status other than eOk throws Exception, and the block is not
                            	// returned.
                            	Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cex(arxThisObj, arxSecond));
                                GC.KeepAlive(this);
                }
                return first;
            }
        }

        public Solvania.Renvevel.BoundaryRepresentation.Brep Brep
        {
            get {
                // A fresh Brep that owns its own native object is filled from this entity, so two
                // reads give two separate Brep wrappers.
                Solvania.Renvevel.BoundaryRepresentation.Brep first = new Solvania.Renvevel.BoundaryRepresentation.Brep();
                unsafe {
                    	GcBrEntity* arxThisObj = this.GetImpObj();
                        	GcBrBrep* arxSecond = first.GetImpObj();
                            	Module1.cel(arxThisObj, arxSecond);
                                GC.KeepAlive(this);
                }
                return first;
            }
        }

        /// <summary>
        /// Asks the native object on every read, and nothing is cached on the managed side.
        /// </summary>
        public bool IsBrepChanged
        {
            get {
                unsafe {
                    	GcBrEntity* arxThisObj = this.GetImpObj();
                        bool returnValue = Module1.ceu(arxThisObj);
                        GC.KeepAlive(this);
                        return returnValue;
                }
            }
        }
    }
}
