/*
 * Walks the faces of one Shell through Module1.cmh; face may be null, giving a null start, but
 * shell may not.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class ShellFaceEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.Face>
    {
        unsafe internal ShellFaceEnumerator (Shell shell, Face face)
        {
            GcBrFace* start = face == null ? null : face.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmh(this.GetImpObj(), shell.GetImpObj(), start));
        }
    }
}
