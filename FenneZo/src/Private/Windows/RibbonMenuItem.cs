/*
 * Defines a ribbon menu entry whose sub-items may only be other menu entries or separators. The
 * constructor creates one item collection and subscribes to its change event, so every addition,
 * including those made by CopyFrom, passes through the type check in ItemsCollectionChanged. That
 * handler also raises the HasItems notification, which keeps the computed HasItems value current
 * for bindings. CopyFrom copies the base command properties and then replaces the sub-items with
 * those of another RibbonMenuItem.
 */
namespace Solvania.Private.Windows
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Windows.Automation.Peers;
    using System.Windows.Markup;
    using Solvania.Windows;

    /// <summary>
    /// Represents a Menu item in the Ribbon.
    /// </summary>
    [PublicApi]
    [ContentProperty("Items")]
    internal class RibbonMenuItem : RibbonCommandItem
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so the CollectionChanged
        /// subscription stays attached for the object's lifetime.
        /// </summary>
        private RibbonItemCollection _items;

        #region Constructors
        /// <summary>
        /// Parameterless constuctor.
        /// Creates an un-initialized instance of a RibbonMenuItem class.
        /// </summary>
        public RibbonMenuItem()
        {
            _items = new RibbonItemCollection();
            _items.CollectionChanged += new NotifyCollectionChangedEventHandler(ItemsCollectionChanged);
        }
        #endregion Constructors

        #region Public Methods

        #region CopyFrom
        /// <summary>
        /// Copies the values of the source object's properties to this instance.
        /// </summary>
        /// <param name="source">The object to copy properties from.</param>
        [PublicApi]
        public override void CopyFrom(RibbonItem source)
        {
            // Base properties are always copied; the sub-items are replaced only when the source
            // is also a RibbonMenuItem, so any other RibbonItem source leaves Items as it was.
            base.CopyFrom(source);

            RibbonMenuItem menuItem = source as RibbonMenuItem;

            if (menuItem != null)
            {
                // Copy the Menu Items from source to this instance.
                CopyItems(menuItem.Items);
            }
        }
        #endregion CopyFrom

        #endregion Public Methods

        #region Event Handlers

        #region OnItemsChanged
        /// <summary>
        /// Runs after every change to Items. Each new element is cast to RibbonItem and checked;
        /// the first one that is neither a RibbonMenuItem nor a RibbonSeparator stops the loop with
        /// the exception, and HasItems is then not notified. Removals and Clear carry no NewItems,
        /// so they skip the check but still notify.
        /// </summary>
        private void ItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Validate Type of Added Elements.
            if (e.NewItems != null)
            {
                foreach (RibbonItem childItem in e.NewItems)
                {
                    if (!(childItem is RibbonMenuItem) &&
                        !(childItem is RibbonSeparator))
                    {
                        throw new InvalidOperationException(
                            "RibbonMenuItem.Items restricted to RibbonMenuItem and RibbonSeparator");
                    }
                }
            }

            // Property Changed Notifications.
            NotifyPropertyChanged("HasItems");
        }
        #endregion OnItemsChanged

        #endregion Event Handlers

        #region Public Properties

        #region Items
        /// <summary>
        /// Gets the collection of items contained by this item.
        /// </summary>
        [PublicApi]
        public RibbonItemCollection Items
        {
            get { return _items; }
        }
        #endregion Items

        #region HasItems
        /// <summary>
        /// Gets whether or not the collection of items contained by this item is not empty.
        /// </summary>
        /// <remarks>
        /// If HasItems is False, then Windows Presentation Foundation (WPF) controls
        /// like QuickAccessToolBar will bind the RibbonMenuItem.Text as the full content.
        /// If HasItems is True then Title and Description are bound as the content.
        /// </remarks>
        [PrivateUseOnly]
        public bool HasItems
        {
            // Computed on each read rather than stored, so it cannot go stale; bindings learn of
            // changes only through the notification raised in ItemsCollectionChanged.
            get { return (this.Items.Count > 0); }
        }
        #endregion HasItems

        #region Children
        /// <summary>
        /// Gets the enumerator for visual/logical tree.
        /// </summary>
        protected internal override IEnumerable Children
        {
            get { return this.Items; }
        }
        #endregion Children

        #endregion Public Properties

        #region Private Methods

        #region CopyItems
        /// <summary>
        /// Clears first, so the result mirrors the source rather than being merged with it.
        /// Example: this menu has 2 items and the source has 3, so afterwards this menu holds
        /// exactly those 3. The same instances are added, not copies, so both menus then refer to
        /// the same sub-item objects.
        /// </summary>
        private void CopyItems(RibbonItemCollection items)
        {
            Items.Clear();

            foreach (RibbonItem subitem in items)
            {
                Items.Add(subitem);
            }
        }
        #endregion CopyItems
        #endregion Private Methods
    }
}
