/*
 * Exposes a boundary loop's edges as an enumerable sequence by handing the stored loop and edge to
 * a new LoopEdgeEnumerator whenever enumeration starts.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class LoopEdgeCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Edge>
    {
        /// <summary>
        /// Both interface routes forward to the public GetEnumerator, so every caller gets the same
        /// enumerator type.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        System.Collections.Generic.IEnumerator<Solvania.Renvevel.BoundaryRepresentation.Edge> System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Edge>.GetEnumerator()
        {
            return GetEnumerator();
        }
        private Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop m_loop;
        private Solvania.Renvevel.BoundaryRepresentation.Edge m_edge;

        /// <summary>
        /// Internal, so only this assembly creates the collection; both arguments are kept
        /// unchanged and not checked.
        /// </summary>
        internal LoopEdgeCollection (Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop loop, Solvania.Renvevel.BoundaryRepresentation.Edge edge)
        {
            m_loop = loop;
            m_edge = edge;
        }

        /// <summary>
        /// foreach binds to this public method and gets the concrete enumerator type; each call
        /// builds a new enumerator, so separate loops never share position.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.LoopEdgeEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.LoopEdgeEnumerator(m_loop, m_edge);
        }
    }
}
