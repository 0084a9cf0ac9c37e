/*
 * Walks a RibbonItemCollection in order, flattening each RibbonRowPanel by draining a child
 * enumerator over its items before resuming the outer list. MoveToNextItem chooses the positions
 * and can keep the walk before or after the first RibbonPanelBreak, which PanelBreakIndex finds
 * once. GetEnumerator returns this instance, so every caller shares one cursor.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

namespace Solvania.Windows
{
	[PublicApi]
	public class RibbonItemEnumerator : IEnumerator<RibbonItem>
	{
		RibbonItemCollection _items;
		RibbonItemEnumeratorOption _enumOption = RibbonItemEnumeratorOption.None;
		/// <summary>
		/// While non-null, MoveNext yields from this child before advancing the outer position.
		/// </summary>
		RibbonItemEnumerator _subPanelEnumerator;
		int? _panelBreakIndex = null;	// The index for the RibbonPanelBreak in the _items	
		int	_nItem = -1;

		[InternalUseOnly]
		public RibbonItemEnumerator(RibbonItemCollection items)
		{
			if (items == null)
				throw new ArgumentNullException("items");

			_items = items;
		}

		internal RibbonItemEnumerator(RibbonItemCollection items, RibbonItemEnumeratorOption nEnumOption)
		{
			if (items == null)
				throw new ArgumentNullException("items");

			_items = items;
			_enumOption = nEnumOption;
		}

		[DefaultValue(null)]
		[PublicApi]
		public RibbonItem Current
		{
			get
			{
				// The sub panel's item while a row panel is being walked, else the item at the
				// current position; null before the first MoveNext and after the last.
				if (_subPanelEnumerator != null)
					return _subPanelEnumerator.Current;
				if (_nItem < 0 || _nItem >= _items.Count)
					return null;
				return _items[_nItem];
			}
		}

		[PrivateUseOnly]
		public IEnumerator<RibbonItem> GetEnumerator()
		{
			return this;
		}

		object System.Collections.IEnumerator.Current
		{
			get { return this.Current; }
		}

		[PublicApi]
		public void Reset()
		{
			_nItem = -1;
			_subPanelEnumerator = null;
		}

		[PublicApi]
		public bool MoveNext()
		{
			// First, try to sub panel enumerator
			if (_subPanelEnumerator != null)
			{
				if (_subPanelEnumerator.MoveNext())
					return true;

			_subPanelEnumerator = null;
			}

			while (true)
			{
				if (!MoveToNextItem())
					return false;

				// Found a new item, check the item type 
				RibbonItem item = Current;
				if (item == null)
					return false;

				// If the item is the panel, Create the sub panel items enumerator,
				// call its MoveNext() continously until it's End. 
				RibbonRowPanel panel = item as RibbonRowPanel;
				// Row panels are never returned themselves; an empty one yields nothing and the
				// loop moves on to the next outer item.
				if (panel != null)
				{
					_subPanelEnumerator = new RibbonItemEnumerator(panel.Items);
					if (_subPanelEnumerator.MoveNext())
						break;
					else
						_subPanelEnumerator = null;
				}
				else
					break;
			}

			return true;
		}

		[PrivateUseOnly]
		public void Dispose()	
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		[PrivateUseOnly]
		protected virtual void Dispose(bool disposing)
		{
		}
	
		private bool MoveToNextItem()
		{
			if (_items.Count < 1)
				return false;

			if (_nItem < 0)
			{	// MoveNext() never been called
				_nItem = 0;
				// Example: with [A, B, break, C] the break index is 2, so slide-out items start at
				// 3 (only C); with no break the start is Count, which yields nothing.
				if (_enumOption == RibbonItemEnumeratorOption.SlideOutPanelItems)
				{
					_nItem = this.PanelBreakIndex + 1;
					if (this.PanelBreakIndex < 0)	// No RibbonPanelBreak found
						_nItem = _items.Count;
				}
			}
			else
			{																		// Already on the way
				_nItem++;
				// Main-panel items stop at the break: with [A, B, break, C] positions 0 and 1 are
				// returned, then the position jumps to Count.
				if (_enumOption == RibbonItemEnumeratorOption.MainPanelItems	&&
					this.PanelBreakIndex >= 0																		&&
					_nItem >= this.PanelBreakIndex)
					_nItem = _items.Count;
			}

			return _nItem < _items.Count;
		}

		private int PanelBreakIndex
		{
			get
			{
				// The scan stores -1 when no RibbonPanelBreak exists, so later reads reuse the
				// cached value instead of rescanning.
				if (!_panelBreakIndex.HasValue)
				{
					_panelBreakIndex = -1;	// Not found
					int nItem = 0;	
					foreach (RibbonItem item in _items)
					{
						if (item is RibbonPanelBreak)
						{
							_panelBreakIndex = nItem;
							break;
						}
						else
							nItem++;
					}
				}

				return _panelBreakIndex.Value;
			}
		}
	}
}
