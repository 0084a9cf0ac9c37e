/*
 * Walks a Brep's complexes; the body runs after the base constructor has made the traverser, which
 * Module1.cmb then binds to the Brep and an optional start.
 */
using System;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class BrepComplexEnumerator : Solvania.Renvevel.BoundaryRepresentation.TraverserEnumerator<Solvania.Renvevel.BoundaryRepresentation.Complex>
    {
        unsafe internal BrepComplexEnumerator (Brep brep, Complex complex)
        {
            GcBrComplex* start = complex == null ? null : complex.GetImpObj();
            Solvania.Renvevel.BoundaryRepresentation.Interop.Check(Module1.cmb(this.GetImpObj(), brep.GetImpObj(), start));
        }
    }
}
