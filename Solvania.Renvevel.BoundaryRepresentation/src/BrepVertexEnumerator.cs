/*
 * Walks a Brep's vertices; the native traverser from the base constructor is bound through
 * Module1.cmf, and its status is passed to Interop.Check.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class BrepVertexEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.Vertex>
    {
        unsafe internal BrepVertexEnumerator (Brep brep, Vertex vertex)
        {
            GcBrVertex* start = vertex == null ? null : vertex.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmf(this.GetImpObj(), brep.GetImpObj(), start));
        }
    }
}
