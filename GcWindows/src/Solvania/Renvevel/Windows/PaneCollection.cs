/*
 * Exposes a status bar's panes as a non-generic IList over a native status bar pointer. The
 * explicit IList and ICollection members report no element: Contains is false, IndexOf and Add
 * return -1, and the object indexer returns null, while Insert, Remove and CopyTo make no change.
 * Enumeration goes through PaneCollectionEnumerator, which indexes the collection from 0 up to
 * Count.
 */
namespace Solvania.Renvevel.Windows {
    using System;
    using System.Collections;
    using global::Solvania.Renvevel.ApplicationServices;
    using global::Solvania.Renvevel.Runtime;
    using Solvania.Renvevel;

    public sealed unsafe class PaneCollection : IList {
        /// <summary>
        /// This native pointer comes from the internal constructor, so only this assembly creates a
        /// collection.
        /// </summary>
        GcApStatusBar * m_statusbarImpl;

        void ICollection.CopyTo(Array array, int index) {
        }

        void IList.Insert(int index, Object value) {
        }

        void IList.Remove(Object value) {
        }

        void IList.RemoveAt(int index) {
        }

        void IList.Clear() {
        }

        /// <summary>
        /// Contains always answers false and IndexOf returns -1, so a caller using IList sees no
        /// element present.
        /// </summary>
        bool IList.Contains(Object value) {
            return false;
        }

        int IList.IndexOf(Object value) {
            return -1;
        }

        /// <summary>
        /// Add returns -1, which in the IList contract means no item was added.
        /// </summary>
        int IList.Add(Object value) {
            return -1;
        }

        bool ICollection.IsSynchronized {
            get {
                return false;
            }
        }

        /// <summary>
        /// SyncRoot is the collection itself and IsSynchronized is false, so a caller locks on the
        /// collection.
        /// </summary>
        Object ICollection.SyncRoot {
            get {
                return this;
            }
        }

        Object IList.this[int index] {
            get {
                return null;
            }
            set {
            }
        }

        internal PaneCollection(GcApStatusBar * impl) {
            this.m_statusbarImpl = impl;
        }

        public IEnumerator GetEnumerator() {
            return new PaneCollectionEnumerator(this);
        }

        /// <summary>
        /// The typed indexer's setter rejects assignment with InvalidOperationException, so panes
        /// cannot be replaced by index.
        /// </summary>
        public Pane this[int index] {
            get {
                GcPane* item = Module1.GetStatusBarPane(this.m_statusbarImpl, index);
                return item == null ? null : Pane.Create(new IntPtr(item), false);
            }
            set {
                throw new InvalidOperationException();
            }
        }

        public bool IsReadOnly {
            get {
                return false;
            }
        }

        public bool IsFixedSize {
            get {
                return false;
            }
        }

        /// <summary>
        /// Assigning Count throws InvalidOperationException.
        /// </summary>
        public int Count {
            get {
                return Module1.GetStatusBarPaneCount(this.m_statusbarImpl);
            }
            set {
                throw new InvalidOperationException();
            }
        }
    }

    internal class PaneCollectionEnumerator : IEnumerator {
        PaneCollection m_col;
        int m_i;

        protected internal PaneCollectionEnumerator(PaneCollection collection) {
            this.m_col = collection;
            // This follows the same index protocol as the palette-set enumerator: -1 until the
            // first MoveNext.
            this.m_i = -1;
        }

        public virtual bool MoveNext() {
            this.m_i = this.m_i + 1;
            // Count is read again on every step, so the walk follows the collection's current
            // size.
            bool hasNext = this.m_i < this.m_col.Count;
            global::System.GC.KeepAlive(this);
            return hasNext;
        }

        public virtual void Reset() {
            this.m_i = -1;
        }

        public virtual Object Current {
            get {
                // Current throws InvalidOperationException before the first MoveNext or once the
                // walk has passed the end.
                if (this.m_i >= 0) {
                    int i = this.m_i;
                    if (i < this.m_col.Count) {
                        Pane pane = this.m_col[i];
                        global::System.GC.KeepAlive(this);
                        return pane;
                    }
                }

                throw new InvalidOperationException();
            }
        }
    }
}
