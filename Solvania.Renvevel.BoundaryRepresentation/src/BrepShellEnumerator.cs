/*
 * Walks a Brep's shells; brep must not be null, since its GetImpObj is called directly, while
 * shell may be null and then passes a null start.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class BrepShellEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.Shell>
    {
        unsafe internal BrepShellEnumerator (Brep brep, Shell shell)
        {
            GcBrShell* start = shell == null ? null : shell.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmc(this.GetImpObj(), brep.GetImpObj(), start));
        }
    }
}
