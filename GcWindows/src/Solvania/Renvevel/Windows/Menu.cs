/*
 * Abstract base that owns the menu's item list and creates it empty on construction. Each read of
 * MenuItems builds a new MenuItemCollection from this menu, and subclasses override IssueMenuId,
 * whose default returns 0.
 */
using System.Collections.Generic;

namespace Solvania.Renvevel.Windows
{
    public abstract class Menu
    {
        internal System.Collections.Generic.IList<Solvania.Renvevel.Runtime.IMenuItem> m_menuItems;
        internal virtual uint IssueMenuId() { return 0; }

        protected Menu()
        {
            if (m_menuItems == null)
                m_menuItems = new List<Solvania.Renvevel.Runtime.IMenuItem>();
        }

        public virtual MenuItemCollection MenuItems => new MenuItemCollection(this);
    }
}
