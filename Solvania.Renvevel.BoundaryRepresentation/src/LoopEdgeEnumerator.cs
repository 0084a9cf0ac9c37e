/*
 * Walks the edges of a BoundaryLoop; loop must be non-null, and the Module1.cmj status is checked
 * before the constructor returns.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class LoopEdgeEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.Edge>
    {
        unsafe internal LoopEdgeEnumerator (BoundaryLoop loop, Edge edge)
        {
            GcBrEdge* start = edge == null ? null : edge.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmj(this.GetImpObj(), loop.GetImpObj(), start));
        }
    }
}
