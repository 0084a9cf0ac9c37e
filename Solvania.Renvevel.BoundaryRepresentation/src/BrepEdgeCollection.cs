/*
 * Enumerable view of the edges of a Brep. It stores only the Brep and an optional start edge, and
 * each GetEnumerator call passes both to a fresh BrepEdgeEnumerator.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class BrepEdgeCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Edge>
    {
        /// <summary>
        /// Forwards to the public GetEnumerator, so IEnumerable and IEnumerable&lt;Edge&gt; callers
        /// share one code path.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        System.Collections.Generic.IEnumerator<Solvania.Renvevel.BoundaryRepresentation.Edge> System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Edge>.GetEnumerator()
        {
            return GetEnumerator();
        }
        private Solvania.Renvevel.BoundaryRepresentation.Brep m_brep;
        /// <summary>
        /// Holds null when created by Brep.Edges, or the caller's edge when created by
        /// GetEdgesStartingFrom.
        /// </summary>
        private Solvania.Renvevel.BoundaryRepresentation.Edge m_edge;

        internal BrepEdgeCollection (Solvania.Renvevel.BoundaryRepresentation.Brep brep, Solvania.Renvevel.BoundaryRepresentation.Edge edge)
        {
            m_brep = brep;
            m_edge = edge;
        }

        /// <summary>
        /// foreach over a BrepEdgeCollection binds to this public method directly, and each call
        /// starts a new, independent walk.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.BrepEdgeEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.BrepEdgeEnumerator(m_brep, m_edge);
        }
    }
}
