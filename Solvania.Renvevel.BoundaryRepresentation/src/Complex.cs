/*
 * Wraps a native complex and exposes its shells through ComplexShellCollection, either from the
 * default start (null) or from a given shell. The parameterless constructor allocates an owned
 * native object, and the query methods come from BrepEntity.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrComplex")]
    public sealed class Complex : Solvania.Renvevel.BoundaryRepresentation.BrepEntity
    {
        internal Complex (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        /// <summary>
        /// Wraps the pointer from Module1.ckc with autoDelete true, so this wrapper is marked as
        /// its owner.
        /// </summary>
        unsafe public Complex () : this(new IntPtr(Module1.ckc()), true)
        {

            return;
        }

        /// <summary>
        /// Hides BrepEntity.GetImpObj with the complex-typed pointer. GC.KeepAlive keeps the
        /// wrapper reachable while the pointer is read.
        /// </summary>
        unsafe internal GcBrComplex* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrComplex*)unmanagedPointer;
        }

        /// <summary>
        /// Builds a new collection on each read with a null start.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.ComplexShellCollection Shells
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.ComplexShellCollection(this,null);
            }
        }

        public Solvania.Renvevel.BoundaryRepresentation.ComplexShellCollection GetShellsStartingFrom(Solvania.Renvevel.BoundaryRepresentation.Shell startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.ComplexShellCollection(this,startFrom);
        }
    }
}
