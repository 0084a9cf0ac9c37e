/*
 * Enumerable view of the shells of a Complex. It stores the complex and an optional start shell,
 * and each GetEnumerator call passes both to a new ComplexShellEnumerator.
 */
using System.Collections;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    public sealed class ComplexShellCollection : System.Collections.Generic.IEnumerable<Solvania.Renvevel.BoundaryRepresentation.Shell>
    {
        /// <summary>
        /// Both interface forms forward to the public GetEnumerator, so every caller uses the same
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
        private Solvania.Renvevel.BoundaryRepresentation.Complex m_complex;
        /// <summary>
        /// Null when the collection comes from Complex.Shells, or the caller's shell from
        /// GetShellsStartingFrom.
        /// </summary>
        private Solvania.Renvevel.BoundaryRepresentation.Shell m_shell;

        internal ComplexShellCollection (Solvania.Renvevel.BoundaryRepresentation.Complex complex, Solvania.Renvevel.BoundaryRepresentation.Shell shell)
        {
            m_complex = complex;
            m_shell = shell;
        }

        /// <summary>
        /// Each call starts a fresh, independent walk from the stored start.
        /// </summary>
        public Solvania.Renvevel.BoundaryRepresentation.ComplexShellEnumerator GetEnumerator()
        {
            return new Solvania.Renvevel.BoundaryRepresentation.ComplexShellEnumerator(m_complex, m_shell);
        }
    }
}
