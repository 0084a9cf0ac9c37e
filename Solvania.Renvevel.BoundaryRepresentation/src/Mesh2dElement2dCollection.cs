/*
 * Enumerable view of the 2D elements of a Mesh2d. It stores the mesh and an optional start
 * element, and each GetEnumerator call hands both to a new Mesh2dElement2dEnumerator.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class Mesh2dElement2dCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Element2d>
    {
        /// <summary>
        /// Both interface forms forward to the public GetEnumerator, so all callers get one
        /// enumerator type.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        System.Collections.Generic.IEnumerator<Solvania.Renvevel.BoundaryRepresentation.Element2d> System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Element2d>.GetEnumerator()
        {
            return GetEnumerator();
        }
        private Solvania.Renvevel.BoundaryRepresentation.Mesh2d m_mesh;
        /// <summary>
        /// Null for Mesh2d.Element2ds. Otherwise it holds the element passed to
        /// GetElement2dsStartingFrom.
        /// </summary>
        private Solvania.Renvevel.BoundaryRepresentation.Element2d m_element;

        internal Mesh2dElement2dCollection (Solvania.Renvevel.BoundaryRepresentation.Mesh2d mesh, Solvania.Renvevel.BoundaryRepresentation.Element2d element)
        {
            m_mesh = mesh;
            m_element = element;
        }

        /// <summary>
        /// A new enumerator per call, so the view can be walked repeatedly from the stored start.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.Mesh2dElement2dEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.Mesh2dElement2dEnumerator(m_mesh, m_element);
        }
    }
}
