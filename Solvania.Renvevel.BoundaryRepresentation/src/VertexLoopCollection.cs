/*
 * Enumerable view of the loops that pass through a Vertex. It holds the vertex and an optional
 * start loop, and builds a new VertexLoopEnumerator from both on each GetEnumerator call.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class VertexLoopCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop>
    {
        /// <summary>
        /// Both interface methods forward to the public GetEnumerator, so all callers share one
        /// code path.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        System.Collections.Generic.IEnumerator<Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop> System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop>.GetEnumerator()
        {
            return GetEnumerator();
        }
        private Solvania.Renvevel.BoundaryRepresentation.Vertex m_vertex;
        /// <summary>
        /// Null when created by Vertex.Loops, or the loop passed to GetLoopsStartingFrom.
        /// </summary>
        private Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop m_loop;

        internal VertexLoopCollection (Solvania.Renvevel.BoundaryRepresentation.Vertex vertex, Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop loop)
        {
            m_vertex = vertex;
            m_loop = loop;
        }

        /// <summary>
        /// A new enumerator per call lets the collection be enumerated any number of times, each
        /// from the stored start.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.VertexLoopEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.VertexLoopEnumerator(m_vertex, m_loop);
        }
    }
}
