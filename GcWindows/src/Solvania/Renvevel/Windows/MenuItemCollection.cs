/*
 * Wraps the owning Menu's m_menuItems list and keeps no items of its own, so every change made
 * through it is seen through the owner, and the reverse. The typed members forward each call to
 * that list and then call GC.KeepAlive(this), which keeps the wrapper reachable until the call
 * returns. Both enumerators hand out the list's own enumerator, typed as IMenuItem.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Windows
{
    public sealed class MenuItemCollection : System.Collections.IList, IEnumerable<Solvania.Renvevel.Runtime.IMenuItem>
    {
        /// <summary>
        /// Set once by the constructor. Every forwarding member dereferences it, so a null owner
        /// throws NullReferenceException on first use.
        /// </summary>
        private protected Menu m_owner;

        /// <summary>
        /// Bounds and length checks, and their exceptions, come from the underlying list.
        /// </summary>
        public void CopyTo(MenuItem[] array, int index)
        {
            m_owner.m_menuItems.CopyTo(array, index);
            GC.KeepAlive(this);
        }

        void System.Collections.ICollection.CopyTo(Array array, int index)
        {
        }

        public void Insert(int index, MenuItem value)
        {
            m_owner.m_menuItems.Insert(index, value);
            GC.KeepAlive(this);
        }

        void System.Collections.IList.Insert(int index, object value)
        {
        }

        public void Remove(MenuItem value)
        {
            m_owner.m_menuItems.Remove(value);
            GC.KeepAlive(this);
        }

        void System.Collections.IList.Remove(object value)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(MenuItem value)
        {
            bool result = m_owner.m_menuItems.Contains(value);
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        bool System.Collections.IList.Contains(object value)
        {
            return false;
        }

        public int IndexOf(MenuItem value)
        {
            int result = m_owner.m_menuItems.IndexOf(value);
            GC.KeepAlive(this);
            return result;
        }

        int System.Collections.IList.IndexOf(object value)
        {
            return -1;
        }

        /// <summary>
        /// Returns the new item's index, which is Count minus one after the append: with three
        /// items present, it returns 3.
        /// </summary>
        public int Add(MenuItem value)
        {
            m_owner.m_menuItems.Add(value);
            int result = m_owner.m_menuItems.Count - 1;
            GC.KeepAlive(this);
            return result;
        }

        int System.Collections.IList.Add(object value)
        {
            return -1;
        }

        bool System.Collections.ICollection.IsSynchronized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The collection itself serves as the lock object.
        /// </summary>
        object System.Collections.ICollection.SyncRoot => this;

        object System.Collections.IList.this[int index]
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            System.Collections.Generic.IEnumerator<Solvania.Renvevel.Runtime.IMenuItem> enumerator = m_owner.m_menuItems.GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;
        }

        public MenuItemCollection(Menu owner)
        {
            m_owner = owner;
        }

        public IEnumerator<Solvania.Renvevel.Runtime.IMenuItem> GetEnumerator()
        {
            System.Collections.Generic.IEnumerator<Solvania.Renvevel.Runtime.IMenuItem> enumerator = m_owner.m_menuItems.GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;
        }

        public void RemoveAt(int index)
        {
            m_owner.m_menuItems.RemoveAt(index);
            GC.KeepAlive(this);
        }

        public void Clear()
        {
            m_owner.m_menuItems.Clear();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The getter casts each element to MenuItem, so an element that is some other IMenuItem
        /// throws InvalidCastException.
        /// </summary>
        public MenuItem this[int index]
        {
            get
            {
                MenuItem result = (MenuItem)m_owner.m_menuItems[index];
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                m_owner.m_menuItems[index] = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read-only status comes straight from the owner's list.
        /// </summary>
        public bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool isReadOnly = m_owner.m_menuItems.IsReadOnly;
                GC.KeepAlive(this);
                return isReadOnly;
            }
        }

        public bool IsFixedSize
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        public int Count
        {
            get
            {
                // Counts the owner's list at each read, so it reflects changes made through the
                // owner.
                int count = m_owner.m_menuItems.Count;
                GC.KeepAlive(this);
                return count;
            }
        }
    }
}
