/*
 * Holds what a status bar shows as three lists: panes in display order, panes moved to overflow,
 * and tray items. The internal constructor creates each list empty. Code outside the assembly can
 * read and edit the lists, but only the assembly can replace Panes or OverflowPanes, and TrayItems
 * is never replaced after construction. UseIconMode starts true and NotifyOnRemove starts false.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Solvania.Renvevel.StatusBar
{
    public class StatusBar : IDisposable
    {
        /// <summary>
        /// Generic base that ties a collection to an owning StatusBar. The constraint limits
        /// elements to StatusBarItem types. Replacing an element by index is passed straight to
        /// ObservableCollection.SetItem, which raises a Replace notification.
        /// </summary>
        protected class StatusBarItemCollection<T> : ObservableCollection<T>
			where T : StatusBarItem
		{
			public StatusBarItemCollection(StatusBar owner)
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}

			protected override void InsertItem(int index, T item)
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}

			protected override void RemoveItem(int index)
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}

			protected override void SetItem(int index, T item)
			{
				base.SetItem(index, item);
			}

			protected override void ClearItems()
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		/// <summary>
		/// The three subclasses fix the element type: TrayItem here, and Pane for both the
		/// displayed and the overflow pane collections.
		/// </summary>
		protected class TrayItemCollection : StatusBarItemCollection<TrayItem>
		{
			public TrayItemCollection(StatusBar owner)
				: base(owner)
			{
			}

			protected override void InsertItem(int index, TrayItem item)
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		protected class PaneCollection : StatusBarItemCollection<Pane>
		{
			public PaneCollection( StatusBar owner ) 
				: base( owner )
			{
			}

			protected override void InsertItem( int index, Pane item )
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		protected class OverflowPaneCollection : StatusBarItemCollection<Pane>
		{
			public OverflowPaneCollection( StatusBar owner ) 
				: base( owner )
			{
			}

			protected override void InsertItem( int index, Pane item )
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		internal StatusBar()
		{
			// All three lists start empty. As ObservableCollection instances they raise
			// CollectionChanged for every add, remove or replace, which callers can observe by
			// casting the IList.
			Panes = new ObservableCollection<Pane>();
			TrayItems = new ObservableCollection<TrayItem>();
			OverflowPanes = new ObservableCollection<Pane>();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Expose a collection of all the panes on the status bar, in the position and order
		/// in which they are displayed
		/// </summary>
		public IList<Pane> Panes { get; internal set; }

		/// <summary>
		/// Expose a collection of all the 'overflow' panes on the status bar.
		/// </summary>
		/// <remarks>
		/// These are panes that were removed from the status bar because there
		/// wasn't enough space to display them but they were not explicitly removed
		/// by a call to StatusBarManager.RemovePane
		/// </remarks>
		public IList<Pane> OverflowPanes { get; internal set; }


		/// <summary>
		/// Expose a collection of all the tray items on the status bar.
		/// </summary>
		public IList<TrayItem> TrayItems { get; private set; }

		internal bool UseIconMode { get; set; } = true;

		public bool NotifyOnRemove { get; set; }
		/// <summary>
		/// Cleanup resources.
		/// </summary>
		public void Dispose( )
		{
		}


		protected void UpdateDividers(IList<Pane> panes)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}
		#endregion
	}
}
