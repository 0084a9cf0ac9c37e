/*
 * Walks the boundary loops of a face, starting at the given loop or, when it is null, with a null
 * start passed to Module1.cmi.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class FaceLoopEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop>
    {
        unsafe internal FaceLoopEnumerator (Face face, BoundaryLoop loop)
        {
            GcBrLoop* start = loop == null ? null : loop.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmi(this.GetImpObj(), face.GetImpObj(), start));
        }
    }
}
