/*
 * Builds an Edge enumerator by passing its own native object, the vertex's and an optional start
 * edge to Module1.cmm, with the result checked by Interop.Check.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class VertexLoopEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop>
    {
        unsafe internal VertexLoopEnumerator (Vertex vertex, BoundaryLoop loop)
        {
            // A null loop becomes a null native pointer, so no start loop is given.
            GcBrLoop* start = loop == null ? null : loop.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmn(this.GetImpObj(), vertex.GetImpObj(), start));
        }
    }
}
