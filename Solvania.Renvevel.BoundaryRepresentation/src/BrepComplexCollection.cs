/*
 * Enumerable view of the complexes of a Brep. It only stores the Brep and an optional start
 * complex, and each GetEnumerator call hands both to a new BrepComplexEnumerator.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class BrepComplexCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Complex>
    {
        /// <summary>
        /// Both interface forms forward to the public GetEnumerator, so generic and non-generic
        /// callers get the same enumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        System.Collections.Generic.IEnumerator<Solvania.Renvevel.BoundaryRepresentation.Complex> System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Complex>.GetEnumerator()
        {
            return GetEnumerator();
        }
        private Solvania.Renvevel.BoundaryRepresentation.Brep m_brep;
        /// <summary>
        /// Null when the collection comes from Brep.Complexes. Otherwise it holds the element
        /// passed to the StartingFrom method.
        /// </summary>
        private Solvania.Renvevel.BoundaryRepresentation.Complex m_complex;

        internal BrepComplexCollection (Solvania.Renvevel.BoundaryRepresentation.Brep brep, Solvania.Renvevel.BoundaryRepresentation.Complex complex)
        {
            m_brep = brep;
            m_complex = complex;
        }

        /// <summary>
        /// A new enumerator per call lets several enumerations run side by side, each from the
        /// stored start.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.BrepComplexEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.BrepComplexEnumerator(m_brep, m_complex);
        }
    }
}
