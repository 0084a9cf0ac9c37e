/*
 * Walks a Brep's edges; a null edge passes a null start pointer to Module1.cme, and the returned
 * status goes through Interop.Check.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class BrepEdgeEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.Edge>
    {
        unsafe internal BrepEdgeEnumerator (Brep brep, Edge edge)
        {
            GcBrEdge* start = edge == null ? null : edge.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cme(this.GetImpObj(), brep.GetImpObj(), start));
        }
    }
}
