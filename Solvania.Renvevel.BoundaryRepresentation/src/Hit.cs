/*
 * Wraps a native hit object and answers two questions through Module1 calls, whether it is null
 * and whether the Brep has changed. It derives straight from RXObject, not BrepEntity, so it has
 * only these members and the pointer access.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrHit")]
    public sealed class Hit : Solvania.Renvevel.Runtime.RXObject
    {
        /// <summary>
        /// Internal, so a Hit can only be created by code in this assembly from an existing
        /// pointer.
        /// </summary>
        internal Hit (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        /// <summary>
        /// GC.KeepAlive keeps the wrapper reachable while the raw pointer is read.
        /// </summary>
        unsafe internal GcBrHit* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrHit*)unmanagedPointer;
        }

        /// <summary>
        /// Queries the native object on every read, with nothing cached.
        /// </summary>
        public bool IsNull
        {
            get {
                unsafe {
                    	GcBrHit* arxThisObj = this.GetImpObj();
                        bool returnValue = Module1.cho(arxThisObj);
                        GC.KeepAlive(this);
                        return returnValue;
                }
            }
        }

        public bool IsBrepChanged
        {
            get {
                unsafe {
                    	GcBrHit* arxThisObj = this.GetImpObj();
                        bool returnValue = Module1.chh(arxThisObj);
                        GC.KeepAlive(this);
                        return returnValue;
                }
            }
        }

        /// <summary>
        /// Forwards to the base and is sealed, so hashing stays that of RXObject.
        /// </summary>
        public override sealed int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
