/*
 * Enumerable view of the loops of a Face. It keeps the face and an optional start loop, and each
 * GetEnumerator call builds a new FaceLoopEnumerator from them.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class FaceLoopCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop>
    {
        /// <summary>
        /// Both interface forms forward to the public GetEnumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        System.Collections.Generic.IEnumerator<Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop> System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop>.GetEnumerator()
        {
            return GetEnumerator();
        }
        private Solvania.Renvevel.BoundaryRepresentation.Face m_face;
        /// <summary>
        /// Null for Face.Loops, or the loop passed to GetLoopsStartingFrom.
        /// </summary>
        private Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop m_loop;

        internal FaceLoopCollection (Solvania.Renvevel.BoundaryRepresentation.Face face, Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop loop)
        {
            m_face = face;
            m_loop = loop;
        }

        /// <summary>
        /// Returns a new enumerator per call, so separate walks keep separate positions.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.FaceLoopEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.FaceLoopEnumerator(m_face, m_loop);
        }
    }
}
