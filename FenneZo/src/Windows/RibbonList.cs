/*
 * Defines an abstract ribbon list whose public properties are thin wrappers over a nested
 * RibbonListImpl that holds the items, the current item and the drop-down settings. The
 * constructor creates the implementation through InitImpl and then re-raises its CurrentChanging
 * and CurrentChanged events with the list as sender. Items and Current can come from local fields
 * or from bindings: the implementation reads and writes them through two indirect dependency
 * properties and falls back to local storage when no binding answers. Setters that change a stored
 * value raise a property-changed notification keyed by the static name strings declared on the
 * list.
 */
using Solvania.Internal.Windows;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Solvania.Windows
{
    [ContentProperty("Items")]
    [PublicApi]
    public abstract class RibbonList : RibbonItem
    {
        protected RibbonList()
		{
            // InitImpl must run before the subscriptions below, because Impl throws
            // ArgumentException while _impl is null or of another type.
            InitImpl();
            // The handlers forward the implementation's events so subscribers see the RibbonList,
            // not RibbonListImpl, as sender.
            Impl.CurrentChanging += (s, a) => CurrentChanging?.Invoke(this, a);
            Impl.CurrentChanged += (s, a) => CurrentChanged?.Invoke(this, a);
        }

        [HcUseOnly]
        internal override void InitImpl()
        {
            // The null check keeps an implementation object that already exists, so repeated calls
            // create at most one.
            if (_impl is null)
            {
                _impl = new RibbonListImpl(this);
                CheckImpl();
            }
        }

        [HcUseOnly]
        internal RibbonListImpl Impl => _impl as RibbonListImpl
                ?? throw new ArgumentException("_impl is not RibbonListImpl!");

        [PublicApi]
        public ObservableCollection<object> Items { get => Impl.Items; }

        [DefaultValue(null)]
        [PublicApi]
        public object Current
        {
            get => Impl.Current;
            // Goes through Impl.Current, so assignments made before initialisation are dropped,
            // and once initialised the change events fire on every assignment.
            set => Impl.Current = value;
        }

        [DefaultValue(null)]
        [PublicApi]
        public DataTemplate ItemTemplate
        {
            get => Impl.ItemTemplate;
            set => Impl.ItemTemplate = value;
        }

        [DefaultValue(false)]
        [PublicApi]
        public bool IsGrouping
        {
            get => Impl.IsGrouping;
            set => Impl.IsGrouping = value;
        }

        [PublicApi]
        [DefaultValue(double.NaN)]
        public double DropDownWidth
        {
            get => Impl.DropDownWidth;
            set => Impl.DropDownWidth = value;
        }

        [PublicApi]
        [DefaultValue(double.NaN)]
        public double MaxDropDownHeight
        {
            get => Impl.MaxDropDownHeight;
            set => Impl.MaxDropDownHeight = value;
        }

        [DefaultValue(false)]
        [InternalUseOnly]
        internal bool IsDropDown 
        {
            get => Impl.IsDropDown;
            set => Impl.IsDropDown = value;
        }

        [DefaultValue("")]
        [InternalUseOnly]
        internal string NoItemsText
        {
            get => Impl.NoItemsText;
            set => Impl.NoItemsText = value;
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public BindingBase ItemsBinding
        {
            // The binding objects are kept as fields on the implementation object, not in a
            // dependency property.
            get => Impl._itemsBinding;
            set
            {
                // Reference comparison: reassigning the same binding object does nothing and
                // raises no notification.
                if (Impl._itemsBinding != value)
                {
                    // A new non-null binding empties whatever collection Items currently returns
                    // before it is stored; setting the binding to null keeps the existing items.
                    if (value is not null)
                    {
                        if (Items.Count > 0)
                        {
                            Items.Clear();
                        }
                    }
                    Impl._itemsBinding = value;
                    // The notification is raised after the field is stored, so listeners read the
                    // new binding.
                    NotifyPropertyChanged(ItemsBindingPropertyName);
                }
            }
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public BindingBase ItemsSourceBinding
        {
            // Stored through BindingsRibbonList rather than on the implementation object.
            get => BindingsRibbonList.GetItemsSourceBinding(this);
            set => BindingsRibbonList.SetItemsSourceBinding(this, value);
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public BindingBase CurrentBinding
        {
            get => BindingsRibbonList.GetCurrentBinding(this);
            set => BindingsRibbonList.SetCurrentBinding(this, value);
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public BindingBase TextBinding
        {
            get => Impl._textBinding;
            set
            {
                if (Impl._textBinding != value)
                {
                    // Unlike ImageBinding, only the implementation field is updated here.
                    Impl._textBinding = value;
                    NotifyPropertyChanged(TextBindingPropertyName);
                }
            }
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public BindingBase ImageBinding
        {
            get => Impl._imageBinding;
            set
            {
                if (Impl._imageBinding != value)
                {
                    Impl._imageBinding = value;
                    // Also assigned to the RibbonItem base property, so both levels hold the same
                    // binding before the notification is raised.
                    base.ImageBinding = value;
                    NotifyPropertyChanged(ImageBindingPropertyName);
                }
            }
        }

        internal override BindingsRibbonItem CreateBindingsOverride()
        {
            // Replaces the base bindings container with the list-specific BindingsRibbonList.
            return new BindingsRibbonList();
        }
        
        [DefaultValue(null)]
        [InternalUseOnly]
        public BindingBase ItemTemplateTextBinding
        {
            get => BindingsRibbonList.GetTemplateItemTextBinding(this);
            set => BindingsRibbonList.SetTemplateItemTextBinding(this, value);
        }

        [DefaultValue(null)]
        [InternalUseOnly]
        public BindingBase ItemTemplateIdBinding
        {
            get => BindingsRibbonList.GetItemTemplateIdBinding(this);
            set => BindingsRibbonList.SetTemplateItemIdBinding(this, value);
        }

        [InternalUseOnly]
        public BindingBase ItemTemplateToolTipBinding
        {
            get => BindingsRibbonList.GetTemplateItemToolTipBinding(this);
            set => BindingsRibbonList.SetTemplateItemToolTipBinding(this, value);
        }

        [InternalUseOnly]
        public BindingBase ItemTemplateImageBinding
        {
            get => BindingsRibbonList.GetTemplateItemImageBinding(this);
            set => BindingsRibbonList.SetTemplateItemImageBinding(this, value);
        }

        [InternalUseOnly]
        public BindingBase ItemTemplateStandardImageBinding
        {
            get => BindingsRibbonList.GetTemplateItemStandardImageBinding(this);
            set => BindingsRibbonList.SetTemplateItemStandardImageBinding(this, value);
        }

        [InternalUseOnly]
        public BindingBase ItemTemplateLargeImageBinding
        {
            get => BindingsRibbonList.GetTemplateItemLargeImageBinding(this);
            set => BindingsRibbonList.SetTemplateItemLargeImageBinding(this, value);
        }

        [InternalUseOnly]
        public BindingBase ItemTemplateShowOverlayImageBinding
        {
            get => BindingsRibbonList.GetTemplateItemShowOverlayImageBinding(this);
            set => BindingsRibbonList.SetTemplateItemShowOverlayImageBinding(this, value);
        }

        [InternalUseOnly]
        public BindingBase ItemTemplateOverlayImageBinding
        {
            get => BindingsRibbonList.GetTemplateItemOverlayImageBinding(this);
            set => BindingsRibbonList.SetTemplateItemOverlayImageBinding(this, value);
        }

        [PrivateUseOnly]
        public ListCollectionView ItemsView
        {
            // Created once in the RibbonListImpl constructor, over the collection Items returned
            // at that moment.
            get => Impl.ItemsView;
        }

        protected internal override IEnumerable Children => base.Children;

        [PublicApi]
        public event EventHandler<RibbonPropertyChangingEventArgs> CurrentChanging;
        [PublicApi]
        public event EventHandler<RibbonPropertyChangedEventArgs> CurrentChanged;
        [InternalUseOnly]
        public event EventHandler<EventArgs> DropDownClosed;
        [InternalUseOnly]
        public event EventHandler<EventArgs> DropDownOpened;

        internal void FireDropDownClosed()
        {
            // Raises DropDownClosed with the list as sender and empty arguments; it does nothing
            // when no handler is attached.
            DropDownClosed?.Invoke(this, new EventArgs());
        }

        internal void FireDropDownOpened(DropDownOpenedEventArgs args)
        {
            // DropDownOpenedEventArgs is passed through an EventArgs-typed event, so handlers must
            // cast to read its data.
            DropDownOpened?.Invoke(this, args);
        }

        [PublicApi]
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
        }

        [PrivateUseOnly]
        protected override void OnInitialized(object sender, EventArgs e)
        {
            base.OnInitialized(sender, e);
        }

        protected virtual void OnCurrentChanging(RibbonPropertyChangingEventArgs args)
        {
        }

        protected virtual void OnCurrentChanged(RibbonPropertyChangedEventArgs args)
        {
        }

        /// <summary>
        /// These names are the keys passed to property-change notifications and to BindingDatas
        /// lookups, so renaming one changes what listeners receive.
        /// </summary>
        [PublicApi]
        public static readonly string CurrentPropertyName = "Current";
        [PublicApi]
        public static readonly string DropDownWidthPropertyName = "DropDownWidth";
        [PublicApi]
        public static readonly string ItemTemplatePropertyName = "ItemTemplate";
        [PublicApi]
        public static readonly string IsGroupingPropertyName = "IsGrouping";
        [PublicApi]
        public static readonly string MaxDropDownHeightPropertyName = "MaxDropDownHeight";
        [InternalUseOnly]
        public static readonly string CurrentBindingPropertyName = "CurrentBinding";
        [InternalUseOnly]
        public static readonly string ItemsBindingPropertyName = "ItemsBinding";
        [InternalUseOnly]
        public static readonly string ImageBindingPropertyName = "ImageBinding";
        [InternalUseOnly]
        public static readonly string TextBindingPropertyName = "TextBinding";
        [HcUseOnly]
        internal static readonly string ItemsPropertyName = "Items";
        /// <summary>
        /// Notifications for the IsDropDown property carry this string, IsDropDownOpen, not the
        /// property's own name.
        /// </summary>
        [InternalUseOnly]
        internal static readonly string IsDropDownName = "IsDropDownOpen";
        [InternalUseOnly]
        internal static readonly string NoItemsTextName = "NoItemsText";

        [HcUseOnly]
        internal class RibbonListImpl : RibbonItemImpl
        {
            /// <summary>
            /// The initial values here match the DefaultValue attributes on the outer RibbonList
            /// properties.
            /// </summary>
            private DataTemplate _itemTemplate;
            private bool _isGrouping = false;
            private object _current = null;
            private double _dropDownWidth = double.NaN;
            private double _maxDropDownHeight = double.NaN;
            private bool _isDropDown = false;
            private string _noItemsText = string.Empty;
            /// <summary>
            /// Local item store, used whenever no Items binding supplies a value.
            /// </summary>
            private ObservableCollection<object> _items = new ObservableCollection<object>();
            private ListCollectionView _itemsView = null;

            /// <summary>
            /// Public fields, so the outer RibbonList reads and writes them directly; CopyFrom does
            /// not copy them.
            /// </summary>
            public BindingBase _imageBinding = null;
            public BindingBase _textBinding = null;
            public BindingBase _itemsBinding = null;

            public RibbonListImpl(RibbonItem item) : base(item)
            {
                // Items is read during construction, so the view wraps either the local list or
                // the bound collection available at that point.
                _itemsView = new ListCollectionView(Items);
            }

            public override void CopyFrom(RibbonItemImpl impl)
            {
                // Only list state is copied here; a source of another implementation type leaves
                // this object as the base copy set it.
                base.CopyFrom(impl);
                RibbonListImpl impl2 = impl as RibbonListImpl;
                if (impl2 != null)
                {
                    // Items are copied one by one into this object's own collection, so afterwards
                    // the two lists do not share a collection instance.
                    _items.Clear();
                    foreach (object item in impl2._items)
                    {
                        _items.Add(item);
                    }
                    // Fields are assigned directly, so no change events or notifications are
                    // raised, and _isDropDown and the binding fields keep their old values.
                    _current = impl2._current;
                    _itemTemplate = impl2._itemTemplate;
                    _isGrouping = impl2._isGrouping;
                    _dropDownWidth = impl2._dropDownWidth;
                    _maxDropDownHeight = impl2._maxDropDownHeight;
                    _noItemsText = impl2._noItemsText;
                }
            }

            /// <summary>
            /// The outer RibbonList subscribes to these two in its constructor and re-raises them.
            /// </summary>
            [PublicApi]
            public event EventHandler<RibbonPropertyChangingEventArgs> CurrentChanging;
            [PublicApi]
            public event EventHandler<RibbonPropertyChangedEventArgs> CurrentChanged;
            [InternalUseOnly]
            public event EventHandler<EventArgs> DropDownClosed;

            internal void FireDropDownClosed()
            {
                // Copying the delegate to a local first means a handler removed between the null
                // check and the call cannot cause a NullReferenceException.
                EventHandler<EventArgs> dropDownClosed = this.DropDownClosed;
                if (dropDownClosed != null)
                    dropDownClosed(this, new EventArgs());
            }

            protected virtual void OnCurrentChanged(RibbonPropertyChangedEventArgs args)
            {
                CurrentChanged?.Invoke(this, args);
            }

            protected virtual void OnCurrentChanging(RibbonPropertyChangingEventArgs args)
            {
                CurrentChanging?.Invoke(this, args);
            }

            /// <summary>
            /// These names must be unique for the owner type, because DependencyProperty.Register
            /// rejects a second registration of the same name.
            /// </summary>
            private static readonly string CurrentIndirectPropertyName = "CurrentIndirect";
            private static readonly string ItemsIndirectPropertyName = "ItemsIndirect";
            /// <summary>
            /// These serve as binding targets for Current and Items when BindingDatas holds a
            /// binding for them; their changes are reported through the registered change callback.
            /// </summary>
            public static readonly DependencyProperty CurrentIndirectProperty = DependencyProperty.Register(CurrentIndirectPropertyName, typeof(object), typeof(RibbonListImpl), new PropertyMetadata((new PropertyChangedCallback(OnDependencyPropertyChanged))));
            public static readonly DependencyProperty ItemsIndrectProperty = DependencyProperty.Register(ItemsIndirectPropertyName, typeof(object), typeof(RibbonListImpl), new PropertyMetadata((new PropertyChangedCallback(OnDependencyPropertyChanged))));

            private object CurrentInternal
            {
                get
                {
                    // A value from the binding wins; _current is returned only when
                    // GetBindingValue reports no bound value.
                    if (GetBindingValue(CurrentIndirectProperty, BindingDatas[CurrentPropertyName], out var actualValue))
                    {
                        return actualValue;
                    }
                    return _current;
                }
                set
                {
                    // When SetBindingValue takes the value, the local field is left alone, and any
                    // notification comes from the indirect property's change handling.
                    if (SetBindingValue(CurrentIndirectProperty, BindingDatas[CurrentPropertyName], value))
                    { }
                    else if (_current != value)
                    {
                        _current = value;
                        NotifyRibbonItemPropertyChanged(CurrentPropertyName);
                    }
                }
            }

            internal void SetCurrentInternal(object oldItem, object newItem)
            {
                // Before initialisation the call is ignored entirely: nothing is stored and no
                // events fire.
                if (IsInitialized)
                {
                    // Order matters: Changing carries only the new item and fires before the
                    // store, and Changed carries the old and new items after it; both fire even
                    // when the item is unchanged.
                    OnCurrentChanging(new RibbonPropertyChangingEventArgs(newItem));
                    CurrentInternal = newItem;
                    OnCurrentChanged(new RibbonPropertyChangedEventArgs(oldItem, newItem));
                }
            }

            protected override void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                // Maps the indirect properties back to the public names Current and Items, so
                // listeners see the same names as for local changes.
                if (e.Property == CurrentIndirectProperty)
                {
                    NotifyRibbonItemPropertyChanged(RibbonList.CurrentPropertyName);
                }
                else if (e.Property == ItemsIndrectProperty)
                {
                    NotifyRibbonItemPropertyChanged(RibbonList.ItemsPropertyName);
                }
                else base.OnDependencyPropertyChanged(e);
            }

            public ObservableCollection<object> Items
            {
                get
                {
                    // A bound value must be an ObservableCollection<object>; any other type,
                    // including null, throws ArgumentException.
                    if (GetBindingValue(ItemsIndrectProperty, BindingDatas[ItemsPropertyName], out var actualValue))
                    {
                        if (!(actualValue is ObservableCollection<object>))
                        {
                            throw new ArgumentException("Items collection must be of ObservableCollection<object>\u00A0type");
                        }
                        return actualValue as ObservableCollection<object>;
                    }
                    return _items;
                }
            }

            public ListCollectionView ItemsView => _itemsView;

            public object Current
            {
                get
                {
                    return CurrentInternal;
                }
                // The value read here is reported as the old item in CurrentChanged.
                set { SetCurrentInternal(CurrentInternal, value); }
            }

            [DefaultValue(null)]
            [PublicApi]
            public DataTemplate ItemTemplate
            {
                get => _itemTemplate;
                set
                {
                    if (_itemTemplate != value)
                    {
                        _itemTemplate = value;
                        // As in the other simple setters here, a notification goes out only when
                        // the reference actually changes.
                        NotifyRibbonItemPropertyChanged(ItemTemplatePropertyName);
                    }
                }
            }

            public bool IsGrouping
            {
                get => _isGrouping;
                set
                {
                    if (_isGrouping != value)
                    {
                        _isGrouping = value;
                        NotifyRibbonItemPropertyChanged(IsGroupingPropertyName);
                    }
                }
            }

            public double DropDownWidth
            {
                get => _dropDownWidth;
                set
                {
                    // double != treats NaN as unequal to itself, so assigning NaN while the width
                    // is already NaN raises the notification again.
                    if (_dropDownWidth != value)
                    {
                        _dropDownWidth = value;
                        NotifyRibbonItemPropertyChanged(DropDownWidthPropertyName);
                    }
                }
            }

            public double MaxDropDownHeight
            {
                get => _maxDropDownHeight;
                set
                {
                    if (_maxDropDownHeight != value)
                    {
                        _maxDropDownHeight = value;
                        NotifyRibbonItemPropertyChanged(MaxDropDownHeightPropertyName);
                    }
                }
            }

            public bool IsDropDown
            {
                get => _isDropDown;
                set
                {
                    if (_isDropDown != value)
                    {
                        _isDropDown = value;
                        NotifyRibbonItemPropertyChanged(IsDropDownName);
                    }
                }
            }

            public string NoItemsText
            {
                get => _noItemsText;
                set
                {
                    // String != compares contents, so an equal but distinct string does not
                    // notify.
                    if (_noItemsText != value)
                    {
                        _noItemsText = value;
                        NotifyRibbonItemPropertyChanged(NoItemsTextName);
                    }
                }
            }
        }
    }
}
