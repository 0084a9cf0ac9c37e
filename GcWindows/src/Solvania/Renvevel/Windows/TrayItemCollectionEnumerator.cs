/*
 * Walks a TrayItemCollection by index, as PaneCollectionEnumerator walks the panes.
 */
namespace Solvania.Renvevel.Windows {
    using System;
    using System.Collections;

    internal class TrayItemCollectionEnumerator : IEnumerator {
        TrayItemCollection m_col;
        int m_i;

        protected internal TrayItemCollectionEnumerator(TrayItemCollection collection) {
            this.m_col = collection;
            // Starts before the first item, so Current throws until MoveNext has run.
            this.m_i = -1;
        }

        public virtual bool MoveNext() {
            // Increments before comparing: an empty collection moves to 0 and returns false at
            // once.
            this.m_i = this.m_i + 1;
            return this.m_i < this.m_col.Count;
        }

        public virtual void Reset() {
            this.m_i = -1;
        }

        public virtual Object Current {
            get {
                // Count is read on every access, so an index past a shrunk collection throws here.
                if (this.m_i >= 0 && this.m_i < this.m_col.Count) {
                    return this.m_col[this.m_i];
                }

                throw new InvalidOperationException();
            }
        }
    }
}
