/*
 * Passes a palette's context-menu item list, the list of items to remove, and hit and tab values
 * to handlers that build the context menu.
 */
using System;
using System.Collections.Generic;

namespace Solvania.Renvevel.Windows
{
    public sealed partial class PaletteAddContextMenuEventArgs : EventArgs
    {
        private List<int> m_removeMenuItems;
        private int m_nHitFlag;
        private int m_nRightClkTab;

        /// <summary>
        /// The lists are stored by reference and not copied, so a handler that adds to MenuItems or
        /// RemoveMenuItems changes the caller's own lists.
        /// </summary>
        public PaletteAddContextMenuEventArgs(List<MenuItem> menuitems, List<int> removeMenuItems, int nHitFlag, int nRightClkTab)
        {
            this.m_menuitems = menuitems;
            this.m_removeMenuItems = removeMenuItems;
            this.m_nHitFlag = nHitFlag;
            this.m_nRightClkTab = nRightClkTab;
        }

        public List<MenuItem> MenuItems => this.m_menuitems;

        public List<int> RemoveMenuItems => this.m_removeMenuItems;

        public int RightClickTab => this.m_nRightClkTab;

        public int HitFlag => this.m_nHitFlag;
    }
}
