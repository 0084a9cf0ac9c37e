/*
 * Specialises the list button into a plain menu button whose implementation starts as a
 * menu-style, non-split button that does not track a current item, and rejects any added child
 * that is not a RibbonMenuItem or RibbonSeparator.
 */
using Solvania.Private.Windows;
using System;
using System.Windows;

namespace Solvania.Windows {
    [PublicApi]
    public class RibbonMenuButton : RibbonListButton {
        [HcUseOnly]
        internal class RibbonMenuButtonImpl : RibbonListButtonImpl {
            public RibbonMenuButtonImpl(RibbonItem item)
                : base(item) {
                ListButtonStyle = RibbonListButtonStyle.MenuButton;
                // With synchronization off, assigning Current without a binding leaves it
                // unchanged.
                IsSynchronizedWithCurrentItem = false;
                IsSplit = false;
                Items.CollectionChanged += MenuButtonChanged;
            }
            private void MenuButtonChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
                // Notifications that carry no new items, such as removals or a clear, pass
                // unchecked.
                if (e.NewItems == null) {
                    return;
                }
                foreach (RibbonItem item in e.NewItems) {
                    if (!(item is RibbonMenuItem) && !(item is RibbonSeparator)) {
                        throw new InvalidOperationException("Invalid element type: Only RibbonSeparator/RibbonMenuItem permitted");
                    }
                }
            }
            protected override void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e) {
                base.OnDependencyPropertyChanged(e);
            }
        }

        /// <summary>
        /// The base constructor's InitImpl call already dispatches to this class's override, so
        /// this call finds _impl set.
        /// </summary>
        public RibbonMenuButton() {
            InitImpl();
        }

        [HcUseOnly]
        internal override void InitImpl() {
            if (_impl == null) {
                _impl = new RibbonMenuButtonImpl(this);
                CheckImpl();
            }
        }

        internal RibbonMenuButtonImpl Impl {
            get {
                RibbonMenuButtonImpl impl = _impl as RibbonMenuButtonImpl;
                if (impl != null) {
                    return impl;
                }
                throw new ArgumentException("_impl is not RibbonMenuButtonImpl!");
            }
        }
    }
}
