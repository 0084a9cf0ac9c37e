/*
 * Abstract base for mesh wrappers such as Mesh, Element and Node. It offers a typed native pointer
 * and two queries, a null test and a change flag. Each query reads the pointer, makes one Module1
 * call and then calls GC.KeepAlive, so the wrapper stays reachable until the call returns.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrMeshEntity")]
    public abstract class MeshEntity : Solvania.Renvevel.Runtime.RXObject
    {
        internal MeshEntity (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        /// <summary>
        /// Derived classes hide this with their own typed GetImpObj that returns the same pointer.
        /// </summary>
        unsafe internal GcBrMeshEntity* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrMeshEntity*)unmanagedPointer;
        }

        public  override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Asks the native object on every read, and nothing is cached.
        /// </summary>
        public bool IsNull
        {
            get {
                unsafe {
                    	GcBrMeshEntity* arxThisObj = this.GetImpObj();
                        bool returnValue = Module1.ciw(arxThisObj);
                        GC.KeepAlive(this);
                        return returnValue;
                }
            }
        }

        /// <summary>
        /// Returns what Module1.cit reports, with no status check or exception.
        /// </summary>
        public bool IsBrepChanged
        {
            get {
                unsafe {
                    	GcBrMeshEntity* arxThisObj = this.GetImpObj();
                        bool returnValue = Module1.cit(arxThisObj);
                        GC.KeepAlive(this);
                        return returnValue;
                }
            }
        }
    }
}
