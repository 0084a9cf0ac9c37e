/*
 * Wraps a native 2D mesh element and exposes its nodes through Element2dNodeCollection, from the
 * default start (null) or from a given node. The parameterless constructor allocates an owned
 * native object, and the null and change queries come from MeshEntity.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrElement2d")]
    public sealed class Element2d : Solvania.Renvevel.BoundaryRepresentation.Element
    {
        internal Element2d (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }

        /// <summary>
        /// Wraps the pointer from Module1.ckm with autoDelete true, so this wrapper owns it.
        /// </summary>
        unsafe public Element2d () : this(new IntPtr(Module1.ckm()), true)
        {

            return;
        }

        /// <summary>
        /// Hides MeshEntity.GetImpObj with the element-typed pointer.
        /// </summary>
        unsafe internal GcBrElement2d* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrElement2d*)unmanagedPointer;
        }
        /// <summary>
        /// Builds a new collection on each read with a null start.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.Element2dNodeCollection Nodes
        {
            get {
                return new Solvania.Renvevel.BoundaryRepresentation.Element2dNodeCollection(this,null);
            }
        }

        public Solvania.Renvevel.BoundaryRepresentation.Element2dNodeCollection GetNodesStartingFrom(Solvania.Renvevel.BoundaryRepresentation.Node startFrom)
        {
            return new Solvania.Renvevel.BoundaryRepresentation.Element2dNodeCollection(this,startFrom);
        }
    }
}
