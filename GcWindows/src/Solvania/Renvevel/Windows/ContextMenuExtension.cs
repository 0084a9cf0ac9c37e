/*
 * Context-menu wrapper that inherits its item list from Menu and adds a title, a Popup event and
 * menu-ID numbering. Internal code raises Popup through FirePopup, which calls the subscribed
 * handlers in subscription order and does nothing when none is attached. IDs come from one static
 * counter shared by all instances, so numbering runs across every ContextMenuExtension rather than
 * per menu. Dispose() runs ReleaseResources and then suppresses finalization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows
{
    public partial class ContextMenuExtension : Menu, IDisposable
    {
        private static uint m_menuID = 0;

        private unsafe ContextMenuExtImpl* m_imp = null;
        private EventHandler m_pPopupEvent = null;
        private string m_title = null;

        internal void FirePopup(EventArgs e)
        {
            if (m_pPopupEvent != null)
                m_pPopupEvent(this, e);
        }

        internal override uint IssueMenuId()
        {
            // Pre-increment, so the first ID issued is 1, the next is 2, and so on; 0 is not
            // returned from here.
            return ++m_menuID;
        }

        internal IList<IMenuItem> getMenuItems()
        {
            return m_menuItems;
        }

        public event EventHandler Popup
        {
            add
            {
                m_pPopupEvent = (EventHandler)Delegate.Combine(m_pPopupEvent, value);
                GC.KeepAlive(this);
            }
            remove
            {
                // Delegate.Remove drops the last matching occurrence, and removing a handler that
                // was never added leaves the list as it was.
                m_pPopupEvent = (EventHandler)Delegate.Remove(m_pPopupEvent, value);
                GC.KeepAlive(this);
            }
        }

        public string Title
        {
            get
            {
                return m_title;
            }
            set
            {
                m_title = value;
            }
        }

        public unsafe ContextMenuExtension()
        {
            m_imp = null;
        }


        static ContextMenuExtension()
        {
            m_menuID = 0;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit Dispose path, which passes true, reaches ReleaseResources; a call
            // with false returns without releasing anything.
            if (!disposing)
            {
                return;
            }
            this.ReleaseResources();
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
