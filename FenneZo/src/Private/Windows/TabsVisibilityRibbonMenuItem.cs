/*
 * Builds a menu for showing and hiding ribbon tabs. One root instance is created with a null tab;
 * assigning its Tabs property creates a checkable child entry for each non-contextual tab and
 * routes every child's Click to the root's MenuItem_Click. A click toggles the bound tab's
 * IsVisible, first activating another visible tab when the active one is about to be hidden. The
 * root's Unloaded handler removes those Click subscriptions again.
 */
namespace Solvania.Private.Windows
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Solvania.Windows;

    [ContentProperty("Items")]
    internal class TabsVisibilityRibbonMenuItem : MenuItem
    {
        private bool IsControlVisible { get; set; } = false;
        RibbonTabCollection mTabs = null;
        RibbonTab BindRibbonTab { get; } = null;

        /// <summary>
        /// Two modes: with a tab the instance is a child entry bound to that tab, and with null it
        /// is the root, which subscribes to Unloaded for cleanup. IsChecked follows the tab's
        /// visibility at creation, and every child entry is checkable.
        /// </summary>
        internal TabsVisibilityRibbonMenuItem(RibbonTab tab)
        {
            if (tab != null)
            {
                BindRibbonTab = tab;
                Header = tab.Title;
                IsCheckable = true;
                IsChecked = tab.IsVisible;
            }
            else
            {
                this.Unloaded += new RoutedEventHandler(TabsVisibilityRibbonMenuItem_Unloaded);
                this.Loaded += new RoutedEventHandler(TabsVisibilityRibbonMenuItem_Loaded);
            }
        }

        /// <summary>
        /// Each element of Items is cast to TabsVisibilityRibbonMenuItem, so the root's Items is
        /// expected to hold only the entries created in the Tabs setter.
        /// </summary>
        void TabsVisibilityRibbonMenuItem_Unloaded(object sender, RoutedEventArgs e)
        {
            foreach (TabsVisibilityRibbonMenuItem item in Items)
            {
                if (item != null)
                {
                    item.Click -= new RoutedEventHandler(MenuItem_Click);
                }
            }
        }

        private void TabsVisibilityRibbonMenuItem_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (TabsVisibilityRibbonMenuItem item in Items)
            {
                if (item != null)
                {
                    item.Click -= new RoutedEventHandler(MenuItem_Click);
                    item.Click += new RoutedEventHandler(MenuItem_Click);
                }
            }
        }

        /// <summary>
        /// Builds a new collection each time from the full Tabs set, so the click handler always
        /// works from the tabs that are visible at that moment.
        /// </summary>
        private RibbonTabCollection CollectionRibbonTabs()
        {
            RibbonTabCollection tabs = new RibbonTabCollection();
            foreach (RibbonTab tab in Tabs)
            {
                if (tab != null && tab.IsVisible)
                {
                    tabs.Add(tab);
                }
            }
            return tabs;
        }

        /// <summary>
        /// Activates the first visible tab that is not bound to the clicked entry. Example: visible
        /// tabs A (active), B and C with A clicked, so B becomes active and the loop stops.
        /// </summary>
        private void ActiveTab(RibbonTabCollection tabs, TabsVisibilityRibbonMenuItem menuItem)
        {
            if (tabs.Count > 1)
            {
                foreach (RibbonTab tab in tabs)
                {
                    if (tab != null && !tab.Equals(menuItem.BindRibbonTab))
                    {
                        tab.IsActive = true;
                        break;
                    }
                }
            }
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            TabsVisibilityRibbonMenuItem menuItem = sender as TabsVisibilityRibbonMenuItem;
            if (menuItem != null && menuItem.BindRibbonTab != null)
            {
                RibbonTabCollection tabs = CollectionRibbonTabs();
                // The switch happens only when the clicked tab is active and it is not the only
                // visible one. With a single visible tab nothing else is activated, and the tab's
                // visibility is still toggled below.
                if (menuItem.BindRibbonTab.IsActive && (tabs.Count != 1))
                {
                    // 当前页面为激活状态且不是唯一的页面，隐藏前先切换活动页面。
                    ActiveTab(tabs, menuItem);
                }
                menuItem.BindRibbonTab.IsVisible = !menuItem.BindRibbonTab.IsVisible;
            }
        }

        internal RibbonTabCollection Tabs
        {
            get { return mTabs; }
            set
            {
                // A null value or the collection already assigned returns at once, so setting the
                // same collection again creates no duplicate entries.
                if (value == null || mTabs == value) return;

                mTabs = value;

                foreach (RibbonTab tab in mTabs)
                {
                    // Contextual and merged contextual tabs get no entry, so they cannot be shown
                    // or hidden from this menu.
                    if (tab != null && 
                       !tab.IsContextualTab && !tab.IsMergedContextualTab)
                    {
                        TabsVisibilityRibbonMenuItem item = new TabsVisibilityRibbonMenuItem(tab);
                        item.IsControlVisible = true;
                        item.Click += new RoutedEventHandler(MenuItem_Click);
                        this.Items.Add(item);
                    }
                }
            }
        }
    }
}
