/*
 * Enumerable view of the edges that meet at a Vertex. It stores the vertex and an optional start
 * edge, and each GetEnumerator call builds a new VertexEdgeEnumerator from them.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class VertexEdgeCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Edge>
    {
        /// <summary>
        /// Both interface forms forward to the public GetEnumerator, so every caller gets the same
        /// enumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        System.Collections.Generic.IEnumerator<Solvania.Renvevel.BoundaryRepresentation.Edge> System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Edge>.GetEnumerator()
        {
            return GetEnumerator();
        }
        private Solvania.Renvevel.BoundaryRepresentation.Vertex m_vertex;
        /// <summary>
        /// Null for Vertex.Edges, or the caller's edge for GetEdgesStartingFrom.
        /// </summary>
        private Solvania.Renvevel.BoundaryRepresentation.Edge m_edge;

        internal VertexEdgeCollection (Solvania.Renvevel.BoundaryRepresentation.Vertex vertex, Solvania.Renvevel.BoundaryRepresentation.Edge edge)
        {
            m_vertex = vertex;
            m_edge = edge;
        }

        /// <summary>
        /// Each call starts a new walk from the stored start.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.VertexEdgeEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.VertexEdgeEnumerator(m_vertex, m_edge);
        }
    }
}
