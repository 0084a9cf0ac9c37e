/*
 * Models a menu entry with text, an optional 16x16 icon, visible, enabled and checked flags, a
 * numeric id and a Click event. All state is kept in fields. Click fires from OnCommand when the
 * command id matches this item's id, and from OnClicked, which the IMenuItem interface routes to.
 */
using global::System;
using global::System.Drawing;

namespace Solvania.Renvevel.Windows
{
    public unsafe class MenuItem : Menu, Solvania.Renvevel.Runtime.IMenuItem
    {
        String m_text;
        bool m_visible;
        bool m_enabled;
        bool m_checked;
        Icon m_icon;
        uint m_id;
        /// <summary>
        /// Backing delegate of Click; it is null while no handler is attached.
        /// </summary>
        EventHandler m_pClickEvent;

        /// <summary>
        /// Copying to a local means the null check and the call use the same delegate, even if a
        /// handler is removed in between. The sender is always this item.
        /// </summary>
        internal void FireClick(EventArgs e)
        {
            EventHandler pClickEvent = this.m_pClickEvent;
            if (pClickEvent != null)
            {
                pClickEvent.Invoke(this, e);
            }
        }

        internal void AppendMenuW(Menu cme, CMenu* mainMenu, std.NativeBitmapList* bitmaps)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Ids of other items are ignored; a matching id fires Click with fresh, empty EventArgs.
        /// </summary>
        internal void OnCommand(uint id)
        {
            if (id == this.m_id)
            {
                EventArgs e = new EventArgs();
                this.FireClick(e);
            }
        }

        /// <summary>
        /// Virtual, so a subclass can change what a click does. The explicit IMenuItem member below
        /// calls this, so the override also applies to interface callers.
        /// </summary>
        internal virtual void OnClicked(EventArgs e)
        {
            this.FireClick(e);
        }
        void Solvania.Renvevel.Runtime.IMenuItem.OnClicked(EventArgs e)
        {
            this.OnClicked(e);
        }

        internal virtual System.Collections.Generic.IEnumerable<Solvania.Renvevel.Runtime.IMenuItem> Items
        {
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }

        /// <summary>
        /// An item starts enabled, visible and unchecked, with no icon, and its id keeps the
        /// default zero.
        /// </summary>
        public MenuItem(String value)
        {
            m_text = value;
            m_enabled = true;
            m_visible = true;
            m_checked = false;
            m_icon = null;
        }
        
        /// <summary>
        /// The icon is stored as given here. The 16x16 check runs only in the Icon setter.
        /// </summary>
        public MenuItem(String value, Icon icon)
        {
            m_text = value;
            m_enabled = true;
            m_visible = true;
            m_checked = false;
            m_icon = icon;
        }
        
        /// <summary>
        /// Delegate.Combine with a null field yields just the new handler. Removing the last
        /// handler sets the field back to null, so FireClick then does nothing.
        /// </summary>
        public virtual
         event System.EventHandler Click
        {
            add
            {
                EventHandler pClickEvent = this.m_pClickEvent;
                this.m_pClickEvent = (EventHandler)System.Delegate.Combine(pClickEvent, value);
                GC.KeepAlive(this);
            }
            remove
            {
                EventHandler pClickEvent = this.m_pClickEvent;
                this.m_pClickEvent = (EventHandler)System.Delegate.Remove(pClickEvent, value);
                GC.KeepAlive(this);
            }
        }

        public virtual Icon Icon
        {
            get
            {
                return m_icon;
            }
            set
            {
                // Size equality compares width and height. Null is allowed and clears the icon, a
                // 16x16 icon is accepted, and a 32x32 one throws ArgumentException.
                Size imageSize = new Size(16, 16);
                if (value != null && value.Size != imageSize)
                    throw new ArgumentException("Icons must be 16x16 pixel in size.");
                m_icon = value;
            }
        }

        /// <summary>
        /// The MarshalAs U1 attributes on these bool accessors marshal the value as a single byte
        /// for native callers.
        /// </summary>
        public virtual bool Checked
        {
            [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_checked;
            }
            [param:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_checked = value;
            }
        }

        public virtual bool Visible
        {
            [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_visible;
            }
            [param:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_visible= value;
            }
        }

        public virtual bool Enabled
        {
            [return:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_enabled;
            }
            [param:global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_enabled = value;
            }
        }

        /// <summary>
        /// Any string is stored, null included.
        /// </summary>
        public virtual String Text
        {
            get
            {
                return m_text;
            }
            set
            {
                m_text = value;
            }
        }
    }
}
