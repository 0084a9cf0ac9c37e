/*
 * Event data that keeps the native tab-extension manager pointer handed in by internal code,
 * alongside a Hashtable of tabs that is read internally through TabList.
 */
using System;
using System.Collections;

namespace Solvania.Renvevel.ApplicationServices
{
    public sealed class TabbedDialogEventArgs : EventArgs
    {
        private Hashtable m_tabs;
        private unsafe CGdUiTabExtensionManager* m_pTabMgr;

        internal unsafe TabbedDialogEventArgs(CGdUiTabExtensionManager* pTabMgr)
        {
            m_pTabMgr = pTabMgr;
        }

        internal Hashtable TabList
        {
            get
            {
                return m_tabs;
            }
        }
    }
}
