/*
 * Event data derived from EventArgs, created only inside this assembly from two ribbon tab
 * collections, with read-only DisplayedTabs and HiddenTabs properties.
 */
using System;
using System.Collections.ObjectModel;
using Solvania.Windows;

namespace Solvania.Renvevel.Ribbon
{
	public class ContextualTabEventArgs : EventArgs
	{
		internal ContextualTabEventArgs(Collection<RibbonTab> displayedTabs, Collection<RibbonTab> hiddenTabs)
		{
		}

		public Collection<RibbonTab> DisplayedTabs
		{
			get
			{
                throw new Exception("NotImplementedYet");
			}
		}

		public Collection<RibbonTab> HiddenTabs
		{
			get
			{
                throw new Exception("NotImplementedYet");
			}
		}
	}
}
