/*
 * Defines the abstract base for ribbon buttons that hold a list of child items and track one of
 * them as the current item. The public class is a thin facade: each list property forwards to a
 * nested implementation object created by InitImpl. That object holds the state and announces
 * changes under the outer class's name constants. It can also route Current and CurrentIndex
 * through a binding by way of two indirect dependency properties. Setting Current passes the value
 * through a changing hook, resolves it against Items (and, for menu buttons, nested menu items),
 * and stores it. It then calls back into the button's OnCurrentChanged, which raises the public
 * CurrentChanged event.
 */
using Solvania.Internal.Windows;
using Solvania.Private.Windows;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

namespace Solvania.Windows {
    /// <summary>
    /// Child elements written as XAML content go into Items.
    /// </summary>
    [ContentProperty("Items")]
    [PublicApi]
    public abstract class RibbonListButton : RibbonButton {
        /// <summary>
        /// Values are bits: Image is 1, Text is 2, and All is 3, holding both bits.
        /// </summary>
        [PublicApi]
        public enum RibbonListButtonSynchronizeOption {
            Image = 0x1,
            Text = 0x2,
            All = Image | Text,
            /// <summary>The shell's name of Image: the button shows the current item's image.</summary>
            SynchronizeWithCurrentItemAndImage = Image,
        }
        /// <summary>
        /// Holds the state behind RibbonListButton; each setter changes its field only when the
        /// value differs, then announces the change under the outer class's name constant, so those
        /// constants and these notifications must stay in step.
        /// </summary>
        [HcUseOnly]
        internal class RibbonListButtonImpl : RibbonButtonImpl {
            private static readonly string CurrentIndirectPropertyName = "CurrentIndirect";
            private static readonly string CurrentIndexIndirectPropertyName = "CurrentIndexIndirect";
            /// <summary>
            /// These indirect properties give a binding somewhere to land: Current and CurrentIndex
            /// read and write them through GetBindingValue and SetBindingValue, and
            /// OnDependencyPropertyChanged below handles changes on them.
            /// </summary>
            public static readonly DependencyProperty CurrentIndirectProperty =
                DependencyProperty.Register(CurrentIndirectPropertyName, typeof(RibbonItem), typeof(RibbonListButtonImpl), new PropertyMetadata(null, OnDependencyPropertyChanged));
            public static readonly DependencyProperty CurrentIndexIndirectProperty =
                DependencyProperty.Register(CurrentIndexIndirectPropertyName, typeof(int), typeof(RibbonListButtonImpl), new PropertyMetadata(0, OnDependencyPropertyChanged));

            private RibbonItemCollection _items = new RibbonItemCollection();
            /// <summary>
            /// Local store for Current when no binding supplies it; it can keep an item that has
            /// since left Items, which the Current getter then reports as null.
            /// </summary>
            private RibbonItem _currentItem = null;
            /// <summary>
            /// These defaults match what the DefaultValue attributes on the outer properties
            /// advertise (None, false, true, false, true, SplitButton, All, SplitFollow).
            /// </summary>
            private HighlightMode _highlightDropDown = HighlightMode.None;
            private bool _isGroup = false;
            private bool _isSplit = true;

            private bool _isQuickAccessUndoSplit = false;
            private bool _isSynWithCurrentItem = true;
            private RibbonListButtonStyle _listButtonStyle = RibbonListButtonStyle.SplitButton;
            private RibbonListButtonSynchronizeOption _synOption = RibbonListButtonSynchronizeOption.All;
            private RibbonListButtonBehavior _listButtonBehavior = RibbonListButtonBehavior.SplitFollow;

            /// <summary>
            /// Local store for CurrentIndex when unbound; nothing in this class keeps it within the
            /// bounds of Items.
            /// </summary>
            private int _currentIndex = 0;
            /// <summary>
            /// The outer button, kept so OnCurrentChanged can reach its public event; it is null
            /// when the constructor is given any other kind of item.
            /// </summary>
            private RibbonListButton _ribbonListButton = null;

            public RibbonListButtonImpl(RibbonItem item)
                : base(item) {
                _ribbonListButton = item as RibbonListButton;
            }

            /// <summary>
            /// Copies list state from another list-button implementation after the base copy; the
            /// same item instances are added to this collection, so both collections share them.
            /// Current and CurrentIndex are not copied, and a source of another implementation type
            /// contributes only the base state.
            /// </summary>
            public override void CopyFrom(RibbonItemImpl impl) {
                base.CopyFrom(impl);
                RibbonListButtonImpl source = impl as RibbonListButtonImpl;
                if (source != null) {
                    // Clearing first makes the copy replace the existing items rather than append
                    // to them.
                    _items.Clear();
                    foreach (RibbonItem item in source._items) {
                        _items.Add(item);
                    }
                    _listButtonBehavior = source._listButtonBehavior;
                    _highlightDropDown = source._highlightDropDown;
                    _isGroup = source._isGroup;
                    _isSplit = source._isSplit;
                    _isQuickAccessUndoSplit = source._isQuickAccessUndoSplit;
                    _isSynWithCurrentItem = source._isSynWithCurrentItem;
                    _listButtonStyle = source._listButtonStyle;
                    _synOption = source._synOption;
                }
            }

            /// <summary>
            /// Hook called before Current changes; an override may replace args.NewValue, which
            /// SetRibbonItemCurrentSelect then requires to be a RibbonItem or null.
            /// </summary>
            protected virtual void OnCurrentChanging(RibbonPropertyChangingEventArgs args) {
            }
            /// <summary>
            /// Without an outer list button nothing is raised here.
            /// </summary>
            protected virtual void OnCurrentChanged(RibbonPropertyChangedEventArgs args) {
                if (_ribbonListButton != null) {
                    _ribbonListButton.OnCurrentChanged(args);
                }
            }

            /// <summary>
            /// Raw current item: a value held by the Current binding takes precedence over the
            /// local field.
            /// </summary>
            private RibbonItem CurrentInternal {
                get {
                    object value;

                    if (GetBindingValue(CurrentIndirectProperty, BindingDatas[RibbonListButton.CurrentPropertyName], out value)) {
                        return value as RibbonItem;
                    }
                    return _currentItem;
                }
                set {
                    // When SetBindingValue does not take the value, the field changes only if the
                    // value differs, the button is synchronized with its current item and the
                    // value is not a separator; otherwise the assignment is dropped silently,
                    // which is why callers read the property back.
                    if (!SetBindingValue(CurrentIndirectProperty, BindingDatas[RibbonListButton.CurrentPropertyName], value)) {
                        if (_currentItem != value && IsSynchronizedWithCurrentItem && !(value is RibbonSeparator)) {
                            _currentItem = value;
                            NotifyRibbonItemPropertyChanged(RibbonListButton.CurrentPropertyName);
                        }
                    }
                }
            }

            /// <summary>
            /// Runs the changing hook, resolves and stores the new value, then raises
            /// CurrentChanged if the stored value really changed. Example: Items holds A and B,
            /// Current is A, and C (found nowhere) is assigned; FindRibbonItem gives null, so a
            /// synchronized button stores null and raises CurrentChanged(A, null), while an
            /// unsynchronized one keeps A and raises nothing, though the Current name is still
            /// announced.
            /// </summary>
            private void SetRibbonItemCurrentSelect(RibbonItem oldValue, object newValue) {
                RibbonItem selectedItem = newValue as RibbonItem;
                // The hook runs only once the item is initialized; values set before that also
                // raise no CurrentChanged below.
                if (IsInitialized) {
                    RibbonPropertyChangingEventArgs changingEvent = new RibbonPropertyChangingEventArgs(newValue);
                    OnCurrentChanging(changingEvent);
                    selectedItem = changingEvent.NewValue as RibbonItem;
                    if (selectedItem == null && changingEvent.NewValue != null) {
                        throw new InvalidOperationException("RibbonPropertyChangingEventArgs.NewValue requires RibbonItem type during CurrentChanging");
                    }
                }
                // Resolving through FindRibbonItem turns any value not found into null and
                // substitutes the stored instance that Equals the requested one.
                CurrentInternal = FindRibbonItem(selectedItem);
                // Read back rather than reusing selectedItem, because the setter may have ignored
                // the value or handed it to a binding.
                RibbonItem newCurrent = CurrentInternal;
                object boundValue;

                // When a binding holds a non-null current item, raising CurrentChanged is left to
                // NotifyCurrentChange, which handles changes on CurrentIndirectProperty.
                if (IsInitialized && newCurrent != oldValue && (newCurrent == null || !GetBindingValue(CurrentIndirectProperty, BindingDatas[RibbonListButton.CurrentPropertyName], out boundValue))) {
                    OnCurrentChanged(new RibbonPropertyChangedEventArgs(oldValue, newCurrent));
                }
                // Announced even when the current item did not change.
                NotifyRibbonItemPropertyChanged(RibbonListButton.CurrentPropertyName);
            }

            /// <summary>
            /// Searches Items in order by Equals and returns the stored item, not the argument.
            /// When the owner is a RibbonMenuButton, each top-level item's submenu tree is searched
            /// depth-first before moving on, so the first match in that order wins. If the owner
            /// reference can no longer be resolved, submenus are not searched.
            /// </summary>
            private RibbonItem FindRibbonItem(object value) {
                foreach (RibbonItem item in Items) {
                    if (item.Equals(value)) {
                        return item;
                    }
                    RibbonItem ribbonItem;
                    if (_owner.TryGetTarget(out ribbonItem)) {
                        if (ribbonItem is RibbonMenuButton) {
                            RibbonItem menuItem = FindMenuItem(item, value);
                            if (menuItem != null) {
                                return menuItem;
                            }
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// Depth-first recursion through nested RibbonMenuItem children; an item that is not a
            /// menu item, or whose Items is null, ends that branch.
            /// </summary>
            private RibbonItem FindMenuItem(RibbonItem item, object value) {
                RibbonMenuItem menu = item as RibbonMenuItem;
                if (menu != null && menu.Items != null) {
                    foreach (RibbonItem subItem in menu.Items) {
                        if (subItem.Equals(value)) {
                            return subItem;
                        }
                        RibbonItem inner = FindMenuItem(subItem, value);
                        if (inner != null) {
                            return inner;
                        }
                    }
                }
                return null;
            }

            [InternalUseOnly]
            public event EventHandler<EventArgs> DropDownClosed;
            /// <summary>
            /// Raised with this implementation object as sender, not the outer button; the outer
            /// class's FireDropDownOpened and FireDropDownClosed raise separate events of the same
            /// names.
            /// </summary>
            internal virtual void OnDropDownOpened() {
                if (DropDownOpened != null) {
                    DropDownOpened(this, new EventArgs());
                }
            }

            [InternalUseOnly]
            public event EventHandler<EventArgs> DropDownOpened;
            internal void OnDropDownClosed() {
                if (DropDownClosed != null) {
                    DropDownClosed(this, new EventArgs());
                }
            }

            private void NotifyCurrentChange(DependencyPropertyChangedEventArgs e) {
                // Raises CurrentChanged for a bound change whose new value is a RibbonItem; int
                // values from CurrentIndex and a null new value do not pass this check.
                if (e.NewValue != e.OldValue && e.NewValue is RibbonItem) {
                    OnCurrentChanged(new RibbonPropertyChangedEventArgs(e.OldValue, e.NewValue));
                }

                if (Id == "AcTransparencyMethodSplitDropDown") {
                    if (e.NewValue != e.OldValue) {
                        OnCurrentChanged(new RibbonPropertyChangedEventArgs(e.OldValue, e.NewValue));
                    }
                }
            }
            /// <summary>
            /// Each indirect property first re-announces its public name (Current or CurrentIndex),
            /// so listeners of the item's property notifications also see bound updates; all other
            /// properties go to the base handler.
            /// </summary>
            protected override void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e) {
                if (e.Property == CurrentIndirectProperty) {
                    NotifyRibbonItemPropertyChanged(RibbonListButton.CurrentPropertyName);
                    NotifyCurrentChange(e);
                }
                else if (e.Property == CurrentIndexIndirectProperty) {
                    NotifyRibbonItemPropertyChanged(RibbonListButton.CurrentIndexPropertyName);
                    NotifyCurrentChange(e);
                }
                else {
                    // For next layer
                    base.OnDependencyPropertyChanged(e);
                }
            }

            public RibbonItemCollection Items {
                get { return _items; }
            }
            public RibbonListButtonBehavior Behavior {
                get { return _listButtonBehavior; }
                set {
                    if (_listButtonBehavior != value) {
                        _listButtonBehavior = value;
                        NotifyRibbonItemPropertyChanged(RibbonListButton.ListBehaviorPropertyName);
                    }
                }
            }
            /// <summary>
            /// The getter filters the raw value through FindRibbonItem, so an item removed from
            /// Items after becoming current reads as null; the setter passes the raw old value so
            /// the change test compares against what was stored.
            /// </summary>
            public RibbonItem Current {
                get { return FindRibbonItem(CurrentInternal); }
                set { SetRibbonItemCurrentSelect(CurrentInternal, value); }
            }
            public HighlightMode HighlightDropDown {
                get { return _highlightDropDown; }
                set {
                    if (_highlightDropDown != value) {
                        _highlightDropDown = value;
                        NotifyRibbonItemPropertyChanged(RibbonListButton.HighlightDropDownPropertyName);
                    }
                }
            }
            public bool IsGrouping {
                get { return _isGroup; }
                set {
                    if (_isGroup != value) {
                        _isGroup = value;
                        NotifyRibbonItemPropertyChanged(RibbonListButton.IsGroupingPropertyName);
                    }
                }
            }
            /// <summary>
            /// Same binding-first pattern as CurrentInternal, but without the synchronization and
            /// separator checks and without relating the index to Items.
            /// </summary>
            public int CurrentIndex {
                get {
                    object value;
                    if (GetBindingValue(CurrentIndexIndirectProperty, BindingDatas[RibbonListButton.CurrentIndexPropertyName], out value)) {
                        // Unboxing throws InvalidCastException if the binding yields anything but
                        // a boxed int.
                        return (int)value;
                    }
                    return _currentIndex;
                }
                set {
                    // This indirect property is just for binding
                    if (!SetBindingValue(CurrentIndexIndirectProperty, BindingDatas[RibbonListButton.CurrentIndexPropertyName], value)) {
                        if (_currentIndex != value) {
                            _currentIndex = value;
                            NotifyRibbonItemPropertyChanged(RibbonListButton.CurrentIndexPropertyName);
                        }
                    }
                }
            }
            public bool IsSplit {
                get { return _isSplit; }
                set {
                    if (_isSplit != value) {
                        _isSplit = value;
                        NotifyRibbonItemPropertyChanged(RibbonListButton.IsSplitPropertyName);
                    }
                }
            }
            public bool IsQuickAccessUndo {
                get { return _isQuickAccessUndoSplit; }
                set {
                    if (_isQuickAccessUndoSplit != value) {
                        _isQuickAccessUndoSplit = value;
                        NotifyRibbonItemPropertyChanged(RibbonListButton.IsQuickAccessUndoSplitName);
                    }
                }
            }
            /// <summary>
            /// Turning this off freezes the unbound current item, because CurrentInternal's setter
            /// then ignores every assignment; a binding is not affected.
            /// </summary>
            public bool IsSynchronizedWithCurrentItem {
                get { return _isSynWithCurrentItem; }
                set {
                    if (_isSynWithCurrentItem != value) {
                        _isSynWithCurrentItem = value;
                        NotifyRibbonItemPropertyChanged(RibbonListButton.IsSynchronizedWithCurrentItemPropertyName);
                    }
                }
            }
            public RibbonListButtonStyle ListButtonStyle {
                get { return _listButtonStyle; }
                set {
                    if (_listButtonStyle != value) {
                        _listButtonStyle = value;
                        // Announced under a literal name, because the outer class has no constant
                        // for this property.
                        NotifyRibbonItemPropertyChanged("ListButtonStyle");
                    }
                }
            }
            public RibbonListButtonSynchronizeOption SynchronizeOption{
                get { return _synOption; }
                set {
                    if (_synOption != value) {
                        _synOption = value;
                        NotifyRibbonItemPropertyChanged(RibbonListButton.SynchronizeOptionPropertyName);
                    }
                }
            }
        }

        /// <summary>
        /// Kept on the outer button rather than in the implementation, so
        /// RibbonListButtonImpl.CopyFrom does not carry it.
        /// </summary>
        private System.Windows.Style _menuItemStyle;
        private bool _bAllowOrientation = true;

        /// <summary>
        /// These names serve both as keys into BindingDatas and as the names in property-change
        /// notifications, so bindings and listeners depend on their exact text.
        /// </summary>
        [PublicApi]
        public static readonly string CurrentPropertyName = "Current";
        [PublicApi]
        public static readonly string HighlightDropDownPropertyName = "HighlightDropDown";
        [PublicApi]
        public static readonly string IsSplitPropertyName = "IsSplit";
        [PublicApi]
        public static readonly string IsGroupingPropertyName = "IsGrouping";
        [PublicApi]
        public static readonly string IsSynchronizedWithCurrentItemPropertyName = "IsSynchronizedWithCurrentItem";
        [PublicApi]
        public static readonly string SynchronizeOptionPropertyName = "SynchronizeOption";
        [InternalUseOnly]
        internal static readonly string CurrentIndexPropertyName = "CurrentIndex";
        [InternalUseOnly]
        internal static readonly string IsQuickAccessUndoSplitName = "IsQuickAccessUndoSplit";
        [InternalUseOnly]
        internal static readonly string ListBehaviorPropertyName = "ListBehavior";

        /// <summary>
        /// InitImpl is virtual, so this call already runs the most-derived override; subclass
        /// constructors that call it again find _impl set and do nothing.
        /// </summary>
        protected RibbonListButton() {
            InitImpl();
        }

        [HcUseOnly]
        internal override void InitImpl() {
            // The null check stops a later call from replacing an existing implementation and the
            // state it holds.
            if (_impl == null) {
                _impl = new RibbonListButtonImpl(this);
                CheckImpl();
            }
        }

        /// <summary>
        /// Throws ArgumentException when _impl holds an implementation of another type; subclasses
        /// declare their own Impl that returns their narrower type.
        /// </summary>
        internal RibbonListButtonImpl Impl {
            get {
                RibbonListButtonImpl impl = _impl as RibbonListButtonImpl;
                if (impl != null) {
                    return impl;
                }
                throw new ArgumentException("_impl is not RibbonListButtonImpl!");
            }
        }

        [PublicApi]
        public RibbonItemCollection Items { get => Impl.Items; }
        /// <summary>
        /// Indicating button behavior when clicked on dropdown item...
        ///
        /// DropThenSplitClick means drop the menu when dropdown, after choosing one item, current selected item
        /// will become the default click option, and show a split button
        /// 
        /// SplitFollow means a split button in advance, after choosing one item, current selected item will be refreshed
        /// </summary>
        [InternalUseOnly]
        [DefaultValue(RibbonListButtonBehavior.SplitFollow)]
        internal RibbonListButtonBehavior Behavior {
            get { return Impl.Behavior; }
            set { Impl.Behavior = value; }
        }
        [PublicApi]
        [DefaultValue(null)]
        public RibbonItem Current {
            get { return Impl.Current; }
            set { Impl.Current = value; }
        }
        [PublicApi]
        [DefaultValue(0)]
        internal int CurrentIndex {
            get { return Impl.CurrentIndex; }
            set { Impl.CurrentIndex = value; }
        }
        [PublicApi]
        [DefaultValue(HighlightMode.None)]
        public HighlightMode HighlightDropDown {
            get { return Impl.HighlightDropDown; }
            set { Impl.HighlightDropDown = value; }
        }
        [PublicApi]
        [DefaultValue(false)]
        public bool IsGrouping {
            get { return Impl.IsGrouping; }
            set { Impl.IsGrouping = value; }
        }
        [PublicApi]
        [DefaultValue(true)]
        public bool IsSplit {
            get { return Impl.IsSplit; }
            set { Impl.IsSplit = value; }
        }
        [PublicApi]
        [DefaultValue(false)]
        internal bool IsQuickAccessUndo {
            get { return Impl.IsQuickAccessUndo; }
            set { Impl.IsQuickAccessUndo = value; }
        }
        [PublicApi]
        [DefaultValue(true)]
        public bool IsSynchronizedWithCurrentItem {
            get { return Impl.IsSynchronizedWithCurrentItem; }
            set { Impl.IsSynchronizedWithCurrentItem = value; }
        }
        [PrivateUseOnly]
        public RibbonListButtonStyle ListButtonStyle {
            get { return Impl.ListButtonStyle; }
            set { Impl.ListButtonStyle = value; }
        }
        [PublicApi]
        [DefaultValue(RibbonListButtonSynchronizeOption.All)]
        public RibbonListButtonSynchronizeOption SynchronizeOption {
            get { return Impl.SynchronizeOption; }
            set { Impl.SynchronizeOption = value; }
        }
        [PublicApi]
        [DefaultValue(null)]
        public System.Windows.Style MenuItemStyle {
            // Styles are compared by reference, and assigning the same style raises no
            // notification.
            get { return _menuItemStyle; }
            set {
                if (_menuItemStyle == value) {
                    return;
                }
                _menuItemStyle = value;
                // Notifies from the outer object, unlike the forwarded properties, which notify
                // from the implementation.
                NotifyPropertyChanged("MenuItemStyle");
            }
        }

        [PrivateUseOnly]
        public override string TextOverride { get { return base.TextOverride; } }
        protected internal override ImageSource ImageOverride {
            get {
                throw new Exception("NotImplementedYet");
            }
        }
        protected internal override ImageSource LargeImageOverride {
            get {
                return base.LargeImageOverride;
            }
        }
        [PublicApi]
        public override RibbonSupportedSubPanelStyle SupportedSubPanel {
            get {
                return base.SupportedSubPanel;
            }
        }
        [DefaultValue(null)]
        [InternalUseOnly]
        public BindingBase CurrentBinding {
            get {
                throw new Exception("NotImplementedYet");
            }
            set {
                throw new Exception("NotImplementedYet");
            }
        }
        [PublicApi]
        [DefaultValue(true)]
        public bool AllowOrientation {
            get { return _bAllowOrientation; }
            set {
                // Assigning the current value raises no notification.
                if (_bAllowOrientation == value) {
                    return;
                }
                _bAllowOrientation = value;
                NotifyPropertyChanged("AllowOrientation");
            }
        }

        protected internal override IEnumerable Children {
            get {
                return base.Children;
            }
        }

        [PrivateUseOnly]
        public System.Windows.Data.ListCollectionView ItemsView {
            get {
                throw new Exception("NotImplementedYet");
            }
            set {
                throw new Exception("NotImplementedYet");
            }
        }

        /// <summary>
        /// Initialize this item with given source.
        /// </summary>
        [PublicApi]
        public override void CopyFrom(RibbonItem source) {
            base.CopyFrom(source);
        }

        /// <summary>
        /// Raised from OnCurrentChanged below with this button as sender, after the implementation
        /// records a change of Current.
        /// </summary>
        [PublicApi]
        public event EventHandler<RibbonPropertyChangedEventArgs> CurrentChanged;

        [InternalUseOnly]
        public event EventHandler<EventArgs> DropDownOpened;
        [InternalUseOnly]
        public event EventHandler<EventArgs> DropDownClosed;
        /// <summary>
        /// Raises the outer button's event with the button as sender; subscribers to the
        /// implementation's event of the same name are not called.
        /// </summary>
        internal void FireDropDownOpened() {
            if (DropDownOpened != null) {
                DropDownOpened(this, new EventArgs());
            }
        }

        internal void FireDropDownClosed() {
            if (DropDownClosed != null) {
                DropDownClosed(this, new EventArgs());
            }
        }

        /// <summary>
        /// Override this to implement your own behaviour while Current is changing.
        /// </summary>
        [InternalUseOnly]
        protected virtual void OnCurrentChanging(RibbonPropertyChangingEventArgs args) {
        }
        /// <summary>
        /// Override this to implement your own behavior when Current property changed.
        /// </summary>
        [InternalUseOnly]
        protected virtual void OnCurrentChanged(RibbonPropertyChangedEventArgs args) {
            // An override that skips the base call suppresses CurrentChanged.
            if (CurrentChanged != null) {
                CurrentChanged(this, args);
            }
        }

        [PrivateUseOnly]
        protected override void OnInitialized(object sender, EventArgs e) {
            base.OnInitialized(sender, e);
        }

    }
}
