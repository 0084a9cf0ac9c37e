/*
 * Enumerable view of the nodes of an Element2d. It stores the element and an optional start node,
 * and each GetEnumerator call builds an Element2dNodeEnumerator from them.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class Element2dNodeCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Node>
    {
        /// <summary>
        /// Both interface forms forward to the public GetEnumerator, so every caller gets the same
        /// enumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        System.Collections.Generic.IEnumerator<Solvania.Renvevel.BoundaryRepresentation.Node> System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Node>.GetEnumerator()
        {
            return GetEnumerator();
        }
        private Solvania.Renvevel.BoundaryRepresentation.Element2d m_element;
        /// <summary>
        /// Null for Element2d.Nodes, or the caller's node for GetNodesStartingFrom.
        /// </summary>
        private Solvania.Renvevel.BoundaryRepresentation.Node m_node;

        internal Element2dNodeCollection (Solvania.Renvevel.BoundaryRepresentation.Element2d element, Solvania.Renvevel.BoundaryRepresentation.Node node)
        {
            m_element = element;
            m_node = node;
        }

        /// <summary>
        /// Each call gives a fresh enumerator, so walks do not share position.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.Element2dNodeEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.Element2dNodeEnumerator(m_element, m_node);
        }
    }
}
