/*
 * Extends the Windows Forms DataGridView so that the grid is its own UI Automation provider, a
 * single node that is both fragment and fragment root. GetPatternProvider asks IsValidId whether a
 * pattern is supported, and for grid, selection, scroll and table it returns this same object, so
 * every pattern interface is answered by one instance. Counts, selection mode and horizontal
 * scroll figures are read live from the control. Many other members throw a plain Exception when
 * called, so automation clients get an error from them rather than data.
 */
using Solvania.Internal.Windows;
using System;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Forms;

namespace Solvania.Renvevel.Windows
{
    public class AutomationDataGridView : DataGridView, IRawElementProviderFragmentRoot, IRawElementProviderFragment,
      IRawElementProviderSimple, ISelectionProvider, IScrollProvider, ITableProvider, IGridProvider
    {
        /// <summary>
        /// Win32 message id that accessibility clients send to ask a window for its automation
        /// object; WndProc below passes every message, this one included, straight to the base
        /// DataGridView.
        /// </summary>
        public const int WM_GETOBJECT = 0x003D;
        /// <summary>
        /// Accepts only the Grid, Selection, Scroll and Table pattern ids, which are the patterns
        /// this class implements itself; any other id, for example the Value pattern, gives false.
        /// </summary>
        private bool IsValidId(int id)
        {
            return id == GridPatternIdentifiers.Pattern.Id || id == SelectionPatternIdentifiers.Pattern.Id
              || id == ScrollPatternIdentifiers.Pattern.Id || id == TablePatternIdentifiers.Pattern.Id;
        }

        #region IRawElementProviderSimple Members
        /// <summary>
        /// Returns this object for every id that IsValidId accepts; a null result tells the
        /// automation framework the pattern is unsupported.
        /// </summary>
        object IRawElementProviderSimple.GetPatternProvider(int patternId)
        {
            if (!IsValidId(patternId))
                return null;
            return this;
        }

        object IRawElementProviderSimple.GetPropertyValue(int propertyId)
        {
            throw new Exception("NotImplementedYet");
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        IRawElementProviderSimple IRawElementProviderSimple.HostRawElementProvider
        {
            get { throw new Exception("NotImplementedYet"); }
        }

        ProviderOptions IRawElementProviderSimple.ProviderOptions
        {
            get { return ProviderOptions.ServerSideProvider; }
        }

        #endregion

        #region IRawElementProviderFragment Members

        System.Windows.Rect IRawElementProviderFragment.BoundingRectangle
        {
            get { throw new Exception("NotImplementedYet"); }
        }

        /// <summary>
        /// The grid exposes no child fragments of its own here, so it names itself as the root of
        /// its fragment tree.
        /// </summary>
        IRawElementProviderFragmentRoot IRawElementProviderFragment.FragmentRoot
        {
            get { return this; }
        }

        IRawElementProviderSimple[] IRawElementProviderFragment.GetEmbeddedFragmentRoots()
        {
            throw new Exception("NotImplementedYet");
        }

        int[] IRawElementProviderFragment.GetRuntimeId()
        {
            return null;
        }

        IRawElementProviderFragment IRawElementProviderFragment.Navigate(NavigateDirection direction)
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// Automation calls can arrive on a thread other than the UI thread, so the focus change is
        /// marshalled through Invoke, which blocks until the UI thread has run it; the CanFocus
        /// check skips controls that are hidden or disabled.
        /// </summary>
        void IRawElementProviderFragment.SetFocus()
        {
            MethodInvoker invoker = delegate
             {
                 if (this.CanFocus)
                     this.Focus();
             };
            this.Invoke(invoker);
        }

        #endregion

        #region IRawElementProviderFragmentRoot Members

        IRawElementProviderFragment IRawElementProviderFragmentRoot.ElementProviderFromPoint(double x, double y)
        {
            throw new Exception("NotImplementedYet");
        }

        IRawElementProviderFragment IRawElementProviderFragmentRoot.GetFocus()
        {
            throw new Exception("NotImplementedYet");
        }

        #endregion

        #region IGridProvider Members

        IRawElementProviderSimple IGridProvider.GetItem(int row, int column)
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// Counts every column in the Columns collection, including hidden ones.
        /// </summary>
        int IGridProvider.ColumnCount
        {
            get { return Columns.Count; }
        }

        /// <summary>
        /// Follows the DataGridView MultiSelect setting, so clients see multiple selection exactly
        /// when the grid allows it.
        /// </summary>
        bool ISelectionProvider.CanSelectMultiple
        {
            get { return MultiSelect; }
        }

        /// <summary>
        /// Unqualified RowCount here binds to the inherited DataGridView property, not to this
        /// explicit interface member, so there is no recursion.
        /// </summary>
        int IGridProvider.RowCount
        {
            get { return RowCount; }
        }

        #endregion

        #region ISelectionProvider Members

        IRawElementProviderSimple[] ISelectionProvider.GetSelection()
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// False tells clients that the grid may be left with nothing selected.
        /// </summary>
        bool ISelectionProvider.IsSelectionRequired
        {
            get { return false; }
        }

        #endregion

        #region ITableProvider Members

        IRawElementProviderSimple[] ITableProvider.GetColumnHeaders()
        {
            throw new Exception("NotImplementedYet");
        }

        IRawElementProviderSimple[] ITableProvider.GetRowHeaders()
        {
            throw new Exception("NotImplementedYet");
        }

        System.Windows.Automation.RowOrColumnMajor ITableProvider.RowOrColumnMajor
        {
            get { return System.Windows.Automation.RowOrColumnMajor.RowMajor; }
        }

        #endregion

        #region IScrollProvider Members

        /// <summary>
        /// Percent is Value divided by the range (Maximum minus Minimum), times 100; for example
        /// Minimum 0, Maximum 400 and Value 100 give 25. A zero range returns 0 so the division
        /// never runs on zero.
        /// </summary>
        double IScrollProvider.HorizontalScrollPercent
        {
            get
            {
                double scrollLength = HorizontalScrollBar.Maximum - HorizontalScrollBar.Minimum;
                if (scrollLength == 0.0)
                {
                    return 0.0;
                }
                return (((double)HorizontalScrollBar.Value) / scrollLength) * 100.0;
            }
        }

        /// <summary>
        /// Visible client width as a percentage of the preferred width; for example
        /// ClientSize.Width 300 and PreferredSize.Width 600 give 50. A preferred width of 0 returns
        /// 0 instead of dividing.
        /// </summary>
        double IScrollProvider.HorizontalViewSize
        {
            get
            {
                if (PreferredSize.Width == 0)
                    return 0;
                return ((double)ClientSize.Width) / ((double)PreferredSize.Width) * 100;
            }
        }

        /// <summary>
        /// True only when the horizontal scroll bar is both visible and enabled; either condition
        /// failing gives false.
        /// </summary>
        bool IScrollProvider.HorizontallyScrollable
        {
            get
            {
                if (!HorizontalScrollBar.Visible)
                {
                    return false;
                }
                if (!HorizontalScrollBar.Enabled)
                {
                    return false;
                }
                return true;
            }
        }

        void IScrollProvider.Scroll(System.Windows.Automation.ScrollAmount horizontalAmount, System.Windows.Automation.ScrollAmount verticalAmount)
        {
            throw new Exception("NotImplementedYet");
        }

        void IScrollProvider.SetScrollPercent(double horizontalPercent, double verticalPercent)
        {
            throw new Exception("NotImplementedYet");
        }

        double IScrollProvider.VerticalScrollPercent
        {
            get { throw new Exception("NotImplementedYet"); }
        }

        double IScrollProvider.VerticalViewSize
        {
            get { throw new Exception("NotImplementedYet"); }
        }

        bool IScrollProvider.VerticallyScrollable
        {
            get { throw new Exception("NotImplementedYet"); }
        }

        #endregion
    }
}
