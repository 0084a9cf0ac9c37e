/*
 * Keeps a row panel's child list and layout parameters and validates each child that reaches the
 * panel. Items come from a private collection or, while that collection is empty, from a
 * RibbonSubPanelSource whose collection changes are followed through ItemsCollectionChanged.
 * CheckNewItems and CheckOldItems walk added and removed children recursively. They reject nulls
 * and items without RibbonRowPanel support, count nested row panels in _nestedRowPanelNumber, and
 * hook each nested panel's ItemsChanged so that changes inside it are re-raised as this panel's
 * ItemsChanged.
 */
#nullable disable

using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;

namespace Solvania.Windows
{
    public partial class RibbonRowPanel
    {
        #region == RibbonRowPanelImpl ==

        internal class RibbonRowPanelImpl : RibbonItemImpl
        {
            public RibbonRowPanelImpl(RibbonItem item) : base(item)
            {
            }

            public override void CopyFrom(RibbonItemImpl impl)
            {
                base.CopyFrom(impl);

                if (impl is RibbonRowPanelImpl rpImpl)
                {
                    // The list is cleared before Source is assigned because the Source setter
                    // throws while this list holds items.
                    _items.Clear();

                    Source = rpImpl._subPanelSource;
                    ResizePriority = rpImpl.ResizePriority;
                    SubPanelResizeStyle = rpImpl.SubPanelResizeStyle;
                    IsTopJustified = rpImpl.IsTopJustified;
                    AreItemsArrangedFromRightToLeft = rpImpl.AreItemsArrangedFromRightToLeft;

                    // Children are cloned, not shared, and items that do not implement ICloneable
                    // are left out of the copy; once any item is cloned, Items returns this list
                    // instead of the copied Source's items.
                    foreach (RibbonItem item in rpImpl._items)
                    {
                        ICloneable ic = item as ICloneable;
                        if (ic != null)
                        {
                            _items.Add((RibbonItem)ic.Clone());
                        }
                    }
                }
            }

            /// <summary>
            /// Items元素全部用SubPanelSources的Items元素，在CheckSubPanelSource时会自动设置
            /// </summary>
            [DefaultValue(null)]
            public RibbonSubPanelSource Source
            {
                get { return _subPanelSource; }
                set
                {
                    if (_subPanelSource != value)
                    {
                        // The lock applies only to a real change of source, and only while the
                        // panel has its own items.
                        if (_items.Count > 0)
                        {
                            throw new InvalidOperationException("Source property locked when Items collection contains elements");
                        }

                        RibbonSubPanelSource oldPS = _subPanelSource;

                        _subPanelSource = value;

                        // The old source's items are unhooked, and their nested row panels
                        // unsubscribed, before the new source is looked at.
                        if (oldPS != null && oldPS.Items != null)
                        {
                            oldPS.Items.CollectionChanged -= ItemsCollectionChanged;
                            CheckOldItems(oldPS.Items);
                        }
                        // This is reset after the old items are walked, so the count covers only
                        // the new source's nested panels; for example, a source holding one row
                        // panel that itself holds one row panel leaves a count of 2.
                        _nestedRowPanelNumber = 0;
                        if (_subPanelSource != null && _subPanelSource.Items != null)
                        {
                            // Validation runs before subscribing, so an invalid item throws before
                            // this panel starts listening to the source's collection.
                            CheckNewItems(_subPanelSource.Items);
                            _subPanelSource.Items.CollectionChanged += ItemsCollectionChanged;
                        }
                        NotifyRibbonItemPropertyChanged(RibbonRowPanel.SourcePropertyName);

                        // Raised after the property notification, so ItemsChanged subscribers such
                        // as a parent panel see the new Source already in place.
                        RaiseItemsChanged();
                    }
                }
            }


            /// <summary>
            /// 当Collection中的嵌套项（RowPanel）触发ItemsChanged时触发，ItemsChanged事件捕获CollectionChanged的EventHandler并转发之
            /// </summary>
            internal event EventHandler ItemsChanged = null;

            protected void RaiseItemsChanged()
            {
                ItemsChanged?.Invoke(this, EventArgs.Empty);
            }

            private void SubRowPanelItemsChanged(object sender, EventArgs e)
            {
                RibbonRowPanel rowPanel = sender as RibbonRowPanel;
                if (rowPanel != null)
                {
                    CheckNewItems(rowPanel.Items);
                }

                // The event is forwarded upward in every case, so a change deep in a nesting chain
                // reaches each enclosing panel's subscribers.
                RaiseItemsChanged();
            }

            private void ItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                // Removed items are processed before added ones, so a Replace first unhooks and
                // uncounts the old child and then hooks and counts the new one.
                CheckOldItems(e.OldItems);
                CheckNewItems(e.NewItems);
                RaiseItemsChanged();
            }

            protected virtual void CheckOldItems(IList oldItems)
            {
                // A null list covers actions such as Add, whose OldItems is null, and an empty
                // list needs no work either.
                if (oldItems == null || oldItems.Count <= 0)
                {
                    return;
                }

                foreach (RibbonItem oldItem in oldItems)
                {
                    RibbonRowPanel subRowPanel = oldItem as RibbonRowPanel;
                    if (subRowPanel != null)
                    {
                        // The handler is unhooked and the walk recurses into the nested panel's
                        // current Items, so its own nested panels are released and uncounted too.
                        subRowPanel.Impl.ItemsChanged -= SubRowPanelItemsChanged;
                        _nestedRowPanelNumber--;
                        CheckOldItems(subRowPanel.Items);
                    }
                }
            }

            protected virtual void CheckNewItems(IList newItems)
            {
                if (newItems == null || newItems.Count <= 0)
                {
                    return;
                }

                foreach (RibbonItem item in newItems)
                {
                    // A null child throws InvalidOperationException, as does any item whose
                    // SupportedSubPanel lacks the RibbonRowPanel flag; for example, a
                    // RibbonRadioButtonGroup always carries that flag and passes.
                    if (item == null)
                    {
                        throw new InvalidOperationException(
                            "Null values prohibited in RibbonRowPanel.Items collection");
                    }

                    if ((item.SupportedSubPanel & RibbonSupportedSubPanelStyle.RibbonRowPanel)
                        != RibbonSupportedSubPanelStyle.RibbonRowPanel)
                    {
                        throw new InvalidOperationException(
                            item.GetType().ToString() +
                            " is not supported in RibbonRowPanel.Items collection.");
                    }

                    RibbonRowPanel subRowPanel = item as RibbonRowPanel;
                    if (subRowPanel != null)
                    {
                        // Each nested panel found at any depth adds one, because recursing into
                        // its Items counts the deeper panels as well.
                        _nestedRowPanelNumber++;
                        subRowPanel.Impl.ItemsChanged += SubRowPanelItemsChanged;
                        CheckNewItems(subRowPanel.Items);
                    }
                }
            }

            public RibbonItemCollection Items
            {
                get
                {
                    // 根据需要， 当_subPanelSource不为null，并且_items为空时返回 _subPanelSource.Items
                    if (_subPanelSource != null && _items.Count == 0)
                    {
                        return _subPanelSource.Items;
                    }
                    else
                    {
                        return _items;
                    }
                }
            }

            #region == RibbonRowPanel Implementation Parameters ==

            /// <summary>
            /// 当容纳不下时的执行顺序，默认为100，值越大越大最先违反规则被缩小（或切换到下拉菜单）
            /// </summary>
            [DefaultValue(100)]
            public int ResizePriority { get; set; } = 100;

            /// <summary>
            /// 子项缩小时的执行规则（规则）
            /// </summary>
            [DefaultValue(RibbonRowPanelResizeStyle.None)]
            public RibbonRowPanelResizeStyle SubPanelResizeStyle { get; set; } = RibbonRowPanelResizeStyle.None;

            /// <summary>
            /// 是否是按照顶端排齐每个控件，基本上用于强制布局可能相同高度的走向不同的控件。
            /// 
            /// 或者说是否即使子元素高度不同，高度也根据最高元素计算（排齐时顶端对齐）
            /// </summary>
            [DefaultValue(false)]
            public bool IsTopJustified { get; set; } = false;

            /// <summary>
            /// 增加按照从右到左布局的方法
            /// </summary>
            [DefaultValue(false)]
            public bool AreItemsArrangedFromRightToLeft { get; set; } = false;
            #endregion

            /// <summary>
            /// Only changed through the Source setter, which enforces the rule that the own list
            /// must be empty.
            /// </summary>
            private RibbonSubPanelSource _subPanelSource = null;
            /// <summary>
            /// The panel's own children; Items prefers this list whenever it is non-empty.
            /// </summary>
            private RibbonItemCollection _items = new();

            #region == FIelds ==

            /// <summary>
            /// 嵌套的RowPanel的深度，当检查超过2级的深度将抛出异常。缺省限制两层，内部控制，无法通过外部控制。
            /// </summary>
            private int _nestedRowPanelNumber = 0;
            #endregion
        }
        #endregion
    }
}
