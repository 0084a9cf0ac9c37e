/*
 * Walks the Element2d entries of a Mesh2d; the base constructor creates the traverser, then
 * Module1.cmo ties it to the mesh and an optional start element.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class Mesh2dElement2dEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.Element2d>
    {
        unsafe internal Mesh2dElement2dEnumerator (Mesh2d mesh, Element2d element)
        {
            GcBrElement2d* start = element == null ? null : element.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmo(this.GetImpObj(), mesh.GetImpObj(), start));
        }
    }
}
