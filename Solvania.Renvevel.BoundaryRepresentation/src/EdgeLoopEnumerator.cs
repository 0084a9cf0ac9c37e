/*
 * Walks the boundary loops related to an edge through Module1.cml; loop picks the start element
 * and may be null, but edge may not.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class EdgeLoopEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop>
    {
        unsafe internal EdgeLoopEnumerator (Edge edge, BoundaryLoop loop)
        {
            GcBrLoop* start = loop == null ? null : loop.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cml(this.GetImpObj(), edge.GetImpObj(), start));
        }
    }
}
