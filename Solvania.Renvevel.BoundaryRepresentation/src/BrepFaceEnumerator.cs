/*
 * Walks a Brep's faces by binding the inherited traverser to the Brep through Module1.cmd, with
 * the given face as the start or null.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class BrepFaceEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.Face>
    {
        unsafe internal BrepFaceEnumerator (Brep brep, Face face)
        {
            GcBrFace* start = face == null ? null : face.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmd(this.GetImpObj(), brep.GetImpObj(), start));
        }
    }
}
