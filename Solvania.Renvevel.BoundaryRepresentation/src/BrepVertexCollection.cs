/*
 * Enumerable view of the vertices of a Brep. It holds the Brep and an optional start vertex, and
 * builds a BrepVertexEnumerator from them on each GetEnumerator call.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class BrepVertexCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Vertex>
    {
        /// <summary>
        /// Both interface forms forward to the public method, so all callers get the same
        /// enumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        System.Collections.Generic.IEnumerator<Solvania.Renvevel.BoundaryRepresentation.Vertex> System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Vertex>.GetEnumerator()
        {
            return GetEnumerator();
        }
        private Solvania.Renvevel.BoundaryRepresentation.Brep m_brep;
        /// <summary>
        /// Null for Brep.Vertices. Otherwise it holds the vertex given to GetVerticesStartingFrom.
        /// </summary>
        private Solvania.Renvevel.BoundaryRepresentation.Vertex m_vertex;

        internal BrepVertexCollection (Solvania.Renvevel.BoundaryRepresentation.Brep brep, Solvania.Renvevel.BoundaryRepresentation.Vertex vertex)
        {
            m_brep = brep;
            m_vertex = vertex;
        }

        /// <summary>
        /// A new enumerator on every call lets separate enumerations proceed independently.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.BrepVertexEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.BrepVertexEnumerator(m_brep, m_vertex);
        }
    }
}
