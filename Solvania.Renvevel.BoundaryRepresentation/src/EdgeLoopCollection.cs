/*
 * Enumerable view of the loops that an Edge belongs to, holding the edge and an optional start
 * loop. Each GetEnumerator call hands both to a new EdgeLoopEnumerator.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class EdgeLoopCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop>
    {
        /// <summary>
        /// Both interface methods forward to the public GetEnumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        System.Collections.Generic.IEnumerator<Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop> System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop>.GetEnumerator()
        {
            return GetEnumerator();
        }
        private Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop m_loop;
        private Solvania.Renvevel.BoundaryRepresentation.Edge m_edge;

        /// <summary>
        /// The parameters come edge first and loop second, and are stored in fields declared in the
        /// opposite order. Callers must keep this order.
        /// </summary>
        internal EdgeLoopCollection (Solvania.Renvevel.BoundaryRepresentation.Edge edge, Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop loop)
        {
            m_loop = loop;
            m_edge = edge;
        }

        /// <summary>
        /// Passes the edge first and the loop second to the enumerator, and returns a new
        /// enumerator for each walk.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.EdgeLoopEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.EdgeLoopEnumerator(m_edge, m_loop);
        }
    }
}
