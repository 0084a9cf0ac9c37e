/*
 * The tab bar: a list of tab buttons (RibbonTabItemButton) for the ribbon's tabs, with the tabs
 * that do not fit gathered behind a spill button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Solvania.Windows;

namespace Solvania.Private.Windows
{
    internal class RibbonTabList : RibbonTabItemsControl
    {
        static RibbonTabList()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonTabList), new FrameworkPropertyMetadata(typeof(RibbonTabList)));
        }

        private RibbonControl _ribbonControl;

        /// <summary>True for the list of the merged contextual tabs, false for the main tabs.</summary>
        public bool IsContextualList { get; set; }

        /// <summary>The ribbon whose tabs the list shows; setting it shows its main or contextual tabs.</summary>
        public RibbonControl RibbonControl
        {
            get { return _ribbonControl; }
            set
            {
                _ribbonControl = value;
                ItemsSource = value == null ? null : (IsContextualList ? value.MergedContextualTabs?.View : value.MainTabs?.View);
            }
        }
    }

    /// <summary>
    /// The tab buttons of a tab bar; the tabs that do not fit go behind the spill button
    /// (RibbonTabSpillToggleButton) of its template, and ReSetSpillBtn closes that list again.
    /// </summary>
    internal class RibbonTabItemsControl : ItemsControl
    {
        /// <summary>Closes the list of the tabs that did not fit.</summary>
        public void ReSetSpillBtn()
        {
            if (RibbonUtil.GetDescendantByType(this, typeof(RibbonTabSpillToggleButton)) is RibbonTabSpillToggleButton spillButton)
            {
                spillButton.IsChecked = false;
            }
            InvalidateMeasure();
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RibbonTabItemButton();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RibbonTabItemButton;
        }
    }

    /// <summary>The list of the tabs that did not fit in the tab bar.</summary>
    internal class RibbonTabItemsSpillPanel : StackPanel
    {
    }

    /// <summary>The button that opens the list of the tabs that did not fit.</summary>
    internal class RibbonTabSpillToggleButton : ToggleButton
    {
    }

    /// <summary>The panel that lays out the panels of the active tab side by side.</summary>
    internal class RibbonTabContentPanel : StackPanel
    {
        public RibbonTabContentPanel()
        {
            Orientation = Orientation.Horizontal;
        }
    }
}
