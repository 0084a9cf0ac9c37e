/*
 * Enumerable view of the faces of a Brep. It keeps only the Brep and an optional start face, and
 * builds a new BrepFaceEnumerator from both on each GetEnumerator call.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class BrepFaceCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Face>
    {
        /// <summary>
        /// Both interface methods forward to the public GetEnumerator, so every caller gets the
        /// same enumerator type.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        System.Collections.Generic.IEnumerator<Solvania.Renvevel.BoundaryRepresentation.Face> System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Face>.GetEnumerator()
        {
            return GetEnumerator();
        }
        private Solvania.Renvevel.BoundaryRepresentation.Brep m_brep;
        /// <summary>
        /// Null for Brep.Faces. For GetFacesStartingFrom it is the face passed in.
        /// </summary>
        private Solvania.Renvevel.BoundaryRepresentation.Face m_face;

        internal BrepFaceCollection (Solvania.Renvevel.BoundaryRepresentation.Brep brep, Solvania.Renvevel.BoundaryRepresentation.Face face)
        {
            m_brep = brep;
            m_face = face;
        }

        /// <summary>
        /// A new enumerator per call, so the collection can be walked any number of times, each
        /// from the stored start.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.BrepFaceEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.BrepFaceEnumerator(m_brep, m_face);
        }
    }
}
