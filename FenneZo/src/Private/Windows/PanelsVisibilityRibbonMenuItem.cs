/*
 * Builds a menu for showing and hiding the panels of one ribbon tab, the twin of
 * TabsVisibilityRibbonMenuItem. One root instance is created with a null panel; assigning its
 * ActionTab creates a checkable child entry for each of the tab's panels and routes every child's
 * Click to the root's MenuItem_Click, which toggles the bound panel's IsVisible. The root's
 * Unloaded handler removes those Click subscriptions again.
 */
namespace Solvania.Private.Windows
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Solvania.Windows;

    [ContentProperty("Items")]
    internal class PanelsVisibilityRibbonMenuItem : MenuItem
    {
        private RibbonTab mActionTab = null;
        RibbonPanel BindRibbonPanel { get; } = null;

        internal PanelsVisibilityRibbonMenuItem(RibbonPanel panel)
        {
            if (panel != null)
            {
                BindRibbonPanel = panel;
                Header = panel.Source?.Title;
                IsCheckable = true;
                IsChecked = panel.IsVisible;
            }
            else
            {
                this.Unloaded += new RoutedEventHandler(PanelsVisibilityRibbonMenuItem_Unloaded);
                this.Loaded += new RoutedEventHandler(PanelsVisibilityRibbonMenuItem_Loaded);
            }
        }

        void PanelsVisibilityRibbonMenuItem_Unloaded(object sender, RoutedEventArgs e)
        {
            foreach (PanelsVisibilityRibbonMenuItem item in Items)
            {
                if (item != null)
                {
                    item.Click -= new RoutedEventHandler(MenuItem_Click);
                }
            }
        }

        private void PanelsVisibilityRibbonMenuItem_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (PanelsVisibilityRibbonMenuItem item in Items)
            {
                if (item != null)
                {
                    item.Click -= new RoutedEventHandler(MenuItem_Click);
                    item.Click += new RoutedEventHandler(MenuItem_Click);
                }
            }
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            PanelsVisibilityRibbonMenuItem menuItem = sender as PanelsVisibilityRibbonMenuItem;
            if (menuItem != null && menuItem.BindRibbonPanel != null)
            {
                menuItem.BindRibbonPanel.IsVisible = !menuItem.BindRibbonPanel.IsVisible;
            }
        }

        /// <summary>
        /// The tab whose panels the menu lists; null or the tab already assigned changes nothing.
        /// </summary>
        internal RibbonTab ActionTab
        {
            get { return mActionTab; }
            set
            {
                if (value == null || mActionTab == value) return;

                mActionTab = value;

                foreach (RibbonPanel panel in mActionTab.Panels)
                {
                    if (panel != null)
                    {
                        PanelsVisibilityRibbonMenuItem item = new PanelsVisibilityRibbonMenuItem(panel);
                        item.Click += new RoutedEventHandler(MenuItem_Click);
                        this.Items.Add(item);
                    }
                }
            }
        }
    }
}
