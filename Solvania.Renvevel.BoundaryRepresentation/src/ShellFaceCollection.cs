/*
 * Enumerable view of the faces of a Shell. It holds the shell and an optional start face, and each
 * GetEnumerator call passes both to a new ShellFaceEnumerator.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class ShellFaceCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Face>
    {
        /// <summary>
        /// Both interface methods forward to the public GetEnumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        System.Collections.Generic.IEnumerator<Solvania.Renvevel.BoundaryRepresentation.Face> System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Face>.GetEnumerator()
        {
            return GetEnumerator();
        }
        private Solvania.Renvevel.BoundaryRepresentation.Shell m_shell;
        /// <summary>
        /// Holds the start face given at construction, or null for the default start.
        /// </summary>
        private Solvania.Renvevel.BoundaryRepresentation.Face m_face;

        internal ShellFaceCollection (Solvania.Renvevel.BoundaryRepresentation.Shell shell, Solvania.Renvevel.BoundaryRepresentation.Face face)
        {
            m_shell = shell;
            m_face = face;
        }

        /// <summary>
        /// A fresh enumerator per call, so concurrent walks keep separate positions.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.ShellFaceEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.ShellFaceEnumerator(m_shell, m_face);
        }
    }
}
