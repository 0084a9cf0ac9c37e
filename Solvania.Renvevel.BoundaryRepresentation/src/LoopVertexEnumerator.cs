/*
 * Walks the vertices of a BoundaryLoop through Module1.cmk, from the given vertex on, or from a
 * null start when none is given.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class LoopVertexEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.Vertex>
    {
        unsafe internal LoopVertexEnumerator (BoundaryLoop loop, Vertex vertex)
        {
            GcBrVertex* start = vertex == null ? null : vertex.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmk(this.GetImpObj(), loop.GetImpObj(), start));
        }
    }
}
