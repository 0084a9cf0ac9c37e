/*
 * Enumerable view of the shells of a Brep. It stores the Brep and an optional start shell, and
 * each GetEnumerator call hands them to a new BrepShellEnumerator.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class BrepShellCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Shell>
    {
        /// <summary>
        /// Forwards to the public GetEnumerator, so non-generic and generic callers share the same
        /// enumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        System.Collections.Generic.IEnumerator<Solvania.Renvevel.BoundaryRepresentation.Shell> System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Shell>.GetEnumerator()
        {
            return GetEnumerator();
        }
        private Solvania.Renvevel.BoundaryRepresentation.Brep m_brep;
        /// <summary>
        /// Null when built by Brep.Shells. When built by GetShellsStartingFrom it holds the
        /// caller's shell.
        /// </summary>
        private Solvania.Renvevel.BoundaryRepresentation.Shell m_shell;

        internal BrepShellCollection (Solvania.Renvevel.BoundaryRepresentation.Brep brep, Solvania.Renvevel.BoundaryRepresentation.Shell shell)
        {
            m_brep = brep;
            m_shell = shell;
        }

        /// <summary>
        /// foreach binds to this public method, and each call starts an independent walk from the
        /// stored start.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.BrepShellEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.BrepShellEnumerator(m_brep, m_shell);
        }
    }
}
