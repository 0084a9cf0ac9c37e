/*
 * Presents a status bar's tray items as a non-generic IList over the native GcApStatusBar pointer
 * given to the internal constructor. The explicit IList and ICollection members change nothing:
 * Add and IndexOf return -1, Contains returns false, the object indexer reads null and drops
 * writes. Enumeration is handed to TrayItemCollectionEnumerator, which is given this collection.
 * The public typed indexer and Count read the native tray items; assigning either throws
 * InvalidOperationException.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Colors;

namespace Solvania.Renvevel.Windows
{
    public unsafe sealed class TrayItemCollection : System.Collections.IList
    {
        #region IList Members    
        /// <summary>
        /// CopyTo, Insert and Remove have empty bodies, so the target array and the collection stay
        /// as they were.
        /// </summary>
        void System.Collections.ICollection.CopyTo(Array array, int index)
        {
        }

        void System.Collections.IList.Insert(int index, Object value)
        {
        }

        void System.Collections.IList.Remove(Object value)
        {
        }

        void System.Collections.IList.RemoveAt(int index)
        {
        }

        void System.Collections.IList.Clear()
        {
        }

        /// <summary>
        /// U1 marshals the bool as a single byte rather than a four-byte Win32 BOOL.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool System.Collections.IList.Contains(Object value)
        {
            return false;
        }

        int System.Collections.IList.IndexOf(Object value)
        {
            return -1;
        }

        /// <summary>
        /// Reports false and, through SyncRoot, gives the collection itself to lock on.
        /// </summary>
        bool System.Collections.ICollection.IsSynchronized
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        Object System.Collections.ICollection.SyncRoot
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Under the IList contract a return of -1 means the item was not added.
        /// </summary>
        int System.Collections.IList.Add(Object value)
        {
            return -1;
        }

        Object System.Collections.IList.this[int index]
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        #endregion

        /// <summary>
        /// Internal, so only this assembly creates the collection; the pointer is stored without
        /// any check.
        /// </summary>
        internal TrayItemCollection(GcApStatusBar* impl)
        {
            m_statusbarImpl = impl;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TrayItemCollectionEnumerator(this);
        }

        /// <summary>
        /// Any assignment through this indexer throws InvalidOperationException.
        /// </summary>
        public TrayItem this[int index]
        {
            get {
                GcTrayItem* item = Module1.GetStatusBarTrayItem(this.m_statusbarImpl, index);
                return item == null ? null : TrayItem.Create(new IntPtr(item), false);
            }
            set
            {
                throw new InvalidOperationException();
            }
        }

        public bool IsReadOnly
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        public bool IsFixedSize
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Assigning Count always throws InvalidOperationException.
        /// </summary>
        public int Count
        {
            get {
                return Module1.GetStatusBarTrayItemCount(this.m_statusbarImpl);
            }
            set
            {
                throw new InvalidOperationException();
            }
        }

        private GcApStatusBar* m_statusbarImpl;
    }
}
