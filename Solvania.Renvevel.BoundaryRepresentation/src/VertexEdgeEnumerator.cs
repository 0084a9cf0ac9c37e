/*
 * Builds a BoundaryLoop enumerator by passing its own native object, the vertex's and an optional
 * start loop to Module1.cmn, with the result checked by Interop.Check.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class VertexEdgeEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.Edge>
    {
        unsafe internal VertexEdgeEnumerator (Vertex vertex, Edge edge)
        {
            // A null edge becomes a null native pointer, so no start edge is given.
            GcBrEdge* start = edge == null ? null : edge.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmm(this.GetImpObj(), vertex.GetImpObj(), start));
        }
    }
}
