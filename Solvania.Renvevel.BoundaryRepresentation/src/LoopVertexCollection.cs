/*
 * Exposes a boundary loop's vertices as an enumerable sequence; the stored loop and vertex go to a
 * new LoopVertexEnumerator each time enumeration begins.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class LoopVertexCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Vertex>
    {
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        /// <summary>
        /// Generic and non-generic interface calls both forward to the public GetEnumerator below,
        /// so they yield the same sequence.
        /// </summary>
        System.Collections.Generic.IEnumerator<Solvania.Renvevel.BoundaryRepresentation.Vertex> System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Vertex>.GetEnumerator()
        {
            return GetEnumerator();
        }
        private Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop m_loop;
        private Solvania.Renvevel.BoundaryRepresentation.Vertex m_vertex;

        /// <summary>
        /// Only code in this assembly can construct the collection; the loop and vertex are stored
        /// as given, without validation.
        /// </summary>
        internal LoopVertexCollection (Solvania.Renvevel.BoundaryRepresentation.BoundaryLoop loop, Solvania.Renvevel.BoundaryRepresentation.Vertex vertex)
        {
            m_loop = loop;
            m_vertex = vertex;
        }

        /// <summary>
        /// foreach uses this public method, which returns the concrete enumerator type; a new
        /// enumerator is built per call, so repeated enumeration starts independently.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.LoopVertexEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.LoopVertexEnumerator(m_loop, m_vertex);
        }
    }
}
