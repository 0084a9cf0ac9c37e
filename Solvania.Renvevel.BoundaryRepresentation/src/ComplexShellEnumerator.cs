/*
 * Walks the shells of one Complex rather than a whole Brep; complex must be non-null, and shell
 * may be null for a null start.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class ComplexShellEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.Shell>
    {
        unsafe internal ComplexShellEnumerator (Complex complex, Shell shell)
        {
            GcBrShell* start = shell == null ? null : shell.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmg(this.GetImpObj(), complex.GetImpObj(), start));
        }
    }
}
