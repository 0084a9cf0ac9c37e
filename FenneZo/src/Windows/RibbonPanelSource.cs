/*
 * The content of a ribbon panel: its id, title, key tip, dialog launcher and items. The items
 * before the first RibbonPanelBreak show in the panel, those after it in the slide-out. For the
 * panel's layout (PanelView) both parts are also kept as flat lists in which each row panel
 * stands as a RibbonSubPanelStart, its own items and a RibbonSubPanelEnd; these lists are built
 * again when the panel's items change, and on PreRebuildCollections (a row panel's own items may
 * have changed since).
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Markup;
using Solvania.Private.Windows;

namespace Solvania.Windows
{
    /// <summary>
    /// Because Items is the content property, child elements written inside a RibbonPanelSource in
    /// XAML are added to Items.
    /// </summary>
    [ContentProperty("Items")]
    [PublicApi]
    public class RibbonPanelSource : INotifyPropertyChanged, ICloneable
    {
        private string _id = null;
        private string _name = null;
        private string _title = null;
        private string _description = null;
        private string _keyTip = null;
        private object _tag = null;
        private RibbonCommandItem _dialogLauncher = null;
        /// <summary>
        /// Only this collection raises the event that rebuilds the flat lists. A change inside a
        /// row panel's own items is not watched here, so the flat lists catch up only on the next
        /// top-level change or an explicit PreRebuildCollections call.
        /// </summary>
        private readonly RibbonItemCollection _items = new RibbonItemCollection();
        private readonly RibbonObservableCollection<RibbonItem> _mainPanelItems = new RibbonObservableCollection<RibbonItem>();
        private readonly RibbonObservableCollection<RibbonItem> _slideOutPanelItems = new RibbonObservableCollection<RibbonItem>();

        public RibbonPanelSource()
        {
            // Without this subscription the flat lists would stay empty. Clone creates its
            // instance through this constructor, so a clone is already subscribed before CopyFrom
            // fills its items.
            _items.CollectionChanged += Items_CollectionChanged;
        }

        #region Properties

        [DefaultValue(null)]
        [PublicApi]
        public string Id
        {
            get { return _id; }
            set
            {
                // Setting the current value again raises nothing; strings compare by value, so an
                // equal but separate string counts as unchanged.
                if (_id != value)
                {
                    _id = value;
                    NotifyPropertyChanged(IdPropertyName);
                }
            }
        }

        [DefaultValue(null)]
        [PublicApi]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    NotifyPropertyChanged(NamePropertyName);
                }
            }
        }

        /// <summary>The text of the panel's title bar.</summary>
        [DefaultValue(null)]
        [PublicApi]
        public string Title
        {
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    NotifyPropertyChanged(TitlePropertyName);
                }
            }
        }

        [DefaultValue(null)]
        [PublicApi]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    NotifyPropertyChanged(DescriptionPropertyName);
                }
            }
        }

        [DefaultValue(null)]
        [PublicApi]
        public string KeyTip
        {
            get { return _keyTip; }
            set
            {
                if (_keyTip != value)
                {
                    _keyTip = value;
                    NotifyPropertyChanged(KeyTipPropertyName);
                }
            }
        }

        [DefaultValue(null)]
        [PublicApi]
        public object Tag
        {
            get { return _tag; }
            set
            {
                // For object, != compares references, so assigning a value equal to the current
                // one but boxed separately still raises a notification.
                if (_tag != value)
                {
                    _tag = value;
                    NotifyPropertyChanged(TagPropertyName);
                }
            }
        }

        /// <summary>The command behind the small button in the corner of the title bar.</summary>
        [DefaultValue(null)]
        [PublicApi]
        public RibbonCommandItem DialogLauncher
        {
            get { return _dialogLauncher; }
            set
            {
                if (_dialogLauncher != value)
                {
                    _dialogLauncher = value;
                    NotifyPropertyChanged(DialogLauncherPropertyName);
                }
            }
        }

        [PublicApi]
        public RibbonItemCollection Items
        {
            get { return _items; }
        }

        /// <summary>The panel's own items, flat, for its layout.</summary>
        [InternalUseOnly]
        public RibbonObservableCollection<RibbonItem> MainPanelItems
        {
            get { return _mainPanelItems; }
        }

        /// <summary>The slide-out's items, flat, for its layout.</summary>
        [InternalUseOnly]
        public RibbonObservableCollection<RibbonItem> SlideOutPanelItems
        {
            get { return _slideOutPanelItems; }
        }

        /// <summary>True when items follow a RibbonPanelBreak.</summary>
        [InternalUseOnly]
        public bool HasSlideOutPanel
        {
            // A RibbonPanelBreak that is the last item leaves the slide-out list empty, so this
            // stays false.
            get { return SlideOutPanelItems.Count > 0; }
        }

        #endregion

        #region Collections

        /// <summary>
        /// Builds the flat lists again.
        /// </summary>
        [InternalUseOnly]
        public void PreRebuildCollections()
        {
            // Clearing first makes repeated calls rebuild the lists rather than append duplicates.
            _mainPanelItems.Clear();
            _slideOutPanelItems.Clear();
            RibbonObservableCollection<RibbonItem> target = _mainPanelItems;
            foreach (RibbonItem item in _items)
            {
                // Only the first break switches the target; any later break is not skipped and is
                // added to the slide-out list as an ordinary item. Example: [A, Break, B, Break,
                // C] gives main [A] and slide-out [B, Break, C].
                if (item is RibbonPanelBreak && target == _mainPanelItems)
                {
                    target = _slideOutPanelItems;
                    continue;
                }
                AddFlat(target, item);
            }
        }

        /// <summary>
        /// Recursion flattens nested row panels, each framed by its own pair of markers: Row(X,
        /// Row(Y)) becomes Start, X, Start, Y, End, End. RibbonSubPanelEnd carries no reference, so
        /// an end pairs with its start only by order. New marker objects are created on every
        /// rebuild.
        /// </summary>
        private static void AddFlat(RibbonObservableCollection<RibbonItem> target, RibbonItem item)
        {
            RibbonRowPanel rowPanel = item as RibbonRowPanel;
            if (rowPanel == null)
            {
                target.Add(item);
                return;
            }
            target.Add(new RibbonSubPanelStart(rowPanel));
            foreach (RibbonItem child in rowPanel.Items)
            {
                AddFlat(target, child);
            }
            target.Add(new RibbonSubPanelEnd());
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The lists are rebuilt before the notifications so that listeners reading
            // MainPanelItems, SlideOutPanelItems or HasSlideOutPanel see the new state.
            PreRebuildCollections();
            NotifyPropertyChanged(ItemsPropertyName);
            // Raised on every change of Items, whether or not the value actually changed.
            NotifyPropertyChanged(nameof(HasSlideOutPanel));
        }

        #endregion

        #region Copy

        [PublicApi]
        public void CopyFrom(RibbonPanelSource source)
        {
            // source must not be null. Tag and DialogLauncher are assigned by reference, so the
            // copy and the source share those objects.
            Name = source.Name;
            Title = source.Title;
            Description = source.Description;
            KeyTip = source.KeyTip;
            Tag = source.Tag;
            DialogLauncher = source.DialogLauncher;
            // Calling CopyFrom on an existing panel source also clears that object's own Id.
            Id = null; // Id is unique, don't copy it.
            // Each change to _items that raises CollectionChanged rebuilds the flat lists and
            // raises Items and HasSlideOutPanel again, once per added item.
            _items.Clear();
            foreach (RibbonItem item in source.Items)
            {
                // Items that do not implement ICloneable are skipped, so the copy can hold fewer
                // items than the source.
                if (item is ICloneable cloneable)
                {
                    _items.Add((RibbonItem)cloneable.Clone());
                }
            }
        }

        [PublicApi]
        public RibbonPanelSource Clone()
        {
            return (RibbonPanelSource)((ICloneable)this).Clone();
        }

        object ICloneable.Clone()
        {
            // Creating the instance from GetType() lets a subclass clone to its own type; the type
            // needs a public parameterless constructor, or Activator.CreateInstance throws.
            RibbonPanelSource clone = (RibbonPanelSource)Activator.CreateInstance(GetType());
            clone.CopyFrom(this);
            return clone;
        }

        #endregion

        #region Find

        /// <summary>
        /// The item with the given id among the items (row panel items included); with
        /// searchSubItems also among the items of list buttons and menu items. Null when none.
        /// </summary>
        [PublicApi]
        public RibbonItem FindItem(string id, bool searchSubItems)
        {
            // The enumerator also yields the items inside row panels, and the using block disposes
            // it even when a match returns early.
            using (RibbonItemEnumerator items = new RibbonItemEnumerator(Items))
            {
                while (items.MoveNext())
                {
                    RibbonItem item = items.Current;
                    // String == compares by value, and a null id matches the first item whose Id
                    // is null.
                    if (item.Id == id)
                    {
                        return item;
                    }
                    // Search is depth-first per item: an item's sub-items are searched before the
                    // next item is visited, so a sub-item of an earlier item wins over a later
                    // top-level item with the same id.
                    if (searchSubItems)
                    {
                        RibbonItem subItem = FindSubItem(item, id);
                        if (subItem != null)
                        {
                            return subItem;
                        }
                    }
                }
            }
            return null;
        }

        [PublicApi]
        public RibbonItem FindItem(string id)
        {
            return FindItem(id, false);
        }

        private static RibbonItem FindSubItem(RibbonItem item, string id)
        {
            // A list button's items are tried first; an item that is neither a RibbonListButton
            // nor a RibbonMenuItem has no sub-items and yields null.
            RibbonItemCollection subItems = (item as RibbonListButton)?.Items ?? (item as RibbonMenuItem)?.Items;
            if (subItems == null)
            {
                return null;
            }
            foreach (RibbonItem subItem in subItems)
            {
                // Null entries are skipped rather than read.
                if (subItem == null)
                {
                    continue;
                }
                if (subItem.Id == id)
                {
                    return subItem;
                }
                // The recursion reaches nested menus of any depth, returning the first match in
                // depth-first order.
                RibbonItem found = FindSubItem(subItem, id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        #endregion

        #region Notification

        [PrivateUseOnly]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// protected internal lets subclasses and code in the same assembly raise notifications, as
        /// Items_CollectionChanged does for HasSlideOutPanel.
        /// </summary>
        protected internal void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Each constant equals its property's name, so handlers can compare
        /// PropertyChangedEventArgs.PropertyName against it; HasSlideOutPanel has no constant and
        /// is raised through nameof.
        /// </summary>
        [PublicApi]
        public static readonly string IdPropertyName = "Id";
        [PublicApi]
        public static readonly string NamePropertyName = "Name";
        [PublicApi]
        public static readonly string TitlePropertyName = "Title";
        [PublicApi]
        public static readonly string DescriptionPropertyName = "Description";
        [PublicApi]
        public static readonly string KeyTipPropertyName = "KeyTip";
        [PublicApi]
        public static readonly string TagPropertyName = "Tag";
        [PublicApi]
        public static readonly string DialogLauncherPropertyName = "DialogLauncher";
        [PublicApi]
        public static readonly string ItemsPropertyName = "Items";

        #endregion
    }
}
