/*
 * Defines a menu entry that can hold its own child entries, forming the nested trees that the list
 * button's FindMenuItem searches. Its implementation owns the child collection and checks that
 * each added child is a RibbonMenuItem or RibbonSeparator. CopyFrom copies the children by
 * reference.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Markup;

namespace Solvania.Windows {
    /// <summary>
    /// Child elements written as XAML content go into Items.
    /// </summary>
    [ContentProperty("Items")]
    [PublicApi]
    public class RibbonMenuItem : RibbonCommandItem {
        internal class RibbonMenuItemImpl : RibbonCommandItemImpl {
            private RibbonItemCollection _items = new RibbonItemCollection();

            public RibbonMenuItemImpl(RibbonItem item) : base(item) {
                // Subscribed in the constructor, so every later addition is checked, including
                // those made by CopyFrom.
                _items.CollectionChanged += MenuItemChanged;
            }

            public override void CopyFrom(RibbonItemImpl impl) {
                base.CopyFrom(impl);
                RibbonMenuItemImpl source = impl as RibbonMenuItemImpl;
                if (source != null) {
                    // Clearing first makes the copy replace the children rather than append; the
                    // same child instances then sit in both collections.
                    Items.Clear();
                    foreach (RibbonItem item in source.Items) {
                        Items.Add(item);
                    }
                }
            }

            private void MenuItemChanged(object sender, NotifyCollectionChangedEventArgs e) {
                if (e.NewItems != null) {
                    foreach (RibbonItem item in e.NewItems) {
                        // Checked per added item, so an addition of several items fails at the
                        // first one of another type.
                        if (!(item is RibbonMenuItem) && !(item is RibbonSeparator)) {
                            throw new System.InvalidOperationException(
                                "Not valid object RibbonSeparator or RibbonMenuItem ");
                        }
                    }
                }
            }

            protected override void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e) {
                base.OnDependencyPropertyChanged(e);
            }

            public RibbonItemCollection Items {
                get { return _items; }
            }

        }

        public RibbonMenuItem() {
            InitImpl();
        }

        [HcUseOnly]
        internal override void InitImpl() {
            if (_impl == null) {
                _impl = new RibbonMenuItemImpl(this);
                CheckImpl();
            }
        }

        [HcUseOnly]
        internal RibbonMenuItemImpl Impl {
            get {
                RibbonMenuItemImpl impl = _impl as RibbonMenuItemImpl;
                if (impl != null) {
                    return impl;
                }
                throw new System.ArgumentException("_impl is not RibbonMenuItemImpl!");
            }
        }

        [PublicApi]
        public RibbonItemCollection Items { get => Impl.Items; }
        protected internal override IEnumerable Children {
            get {
                return base.Children;
            }
        }

        /// <summary>
        /// True once any child is present, separators included.
        /// </summary>
        [PrivateUseOnly]
        public bool HasItems { get { return Items.Count > 0; } }

        /// <summary>
        /// Initialize this menu item with given source.
        /// </summary>
        [PublicApi]
        public override void CopyFrom(RibbonItem source) {
            base.CopyFrom(source);
        }
    }
}
