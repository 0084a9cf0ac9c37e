/*
 * Declares the public row-panel item that lays out a list of child ribbon items, taken either from
 * its own Items or from those of a RibbonSubPanelSource. Each member with a working body forwards
 * to a RibbonRowPanelImpl that the constructor creates once through InitImpl. The Items getter,
 * the Source setter and the layout parameters therefore follow the impl's rules: Source can only
 * be changed while the panel's own item list is empty, and Items falls back to the source's items
 * while that list is empty. ContentProperty sends XAML child elements into Items.
 */
#nullable disable

using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;

namespace Solvania.Windows
{
    #region == RibbonRowPanel ==

    /// <summary>
    /// 用于布局（从左到右放置子项）的Ribbon组。它事实上是一种临时支持嵌套的方式。子项可以是一个SubPanelSource supplied,
    /// 也可以是一系列RibbonItem的集合。在某些情况下，可以显示一样内容在此RowPanel中显示。
    /// 
    /// "Layout" (place child items left to right) group of ribbon items.
    /// It is meant as a temporary item for add items nesting capability.
    /// Items are either supplied by a RibbonSubPanelSource or defined in
    /// a Items collection. In some situations the same content can be
    /// layed out either way.
    /// </summary>
    [ContentProperty("Items")]
    [PublicApi]
    public partial class RibbonRowPanel : RibbonItem
    {
        [PublicApi]
        public RibbonRowPanel()
        {
            InitImpl();
        }

        [HcUseOnly]
        internal override void InitImpl()
        {
            if (_impl == null)
            {
                // Created only when no impl exists yet; CheckImpl then runs on the new instance.
                _impl = new RibbonRowPanelImpl(this);
                CheckImpl();
            }
        }

        [HcUseOnly]
        internal RibbonRowPanelImpl Impl
        {
            get
            {
                // A null or differently typed _impl falls through to the ArgumentException below.
                if (_impl is RibbonRowPanelImpl conImpl)
                {
                    return conImpl;
                }
                else
                {
                    throw new ArgumentException("_impl is not RibbonRowPanelImpl!");
                }
            }
        }

        [PublicApi]
        public RibbonItemCollection Items
        {
            // This returns the source's collection when Source is set and the panel's own list is
            // empty, so additions made through it go into that source collection rather than into
            // this panel.
            get => Impl.Items;
        }

        /// <summary>
        /// Items元素全部用SubPanelSources的Items元素，在CheckSubPanelSource时会自动设置
        /// </summary>
        [DefaultValue(null)]
        [PublicApi]
        public RibbonSubPanelSource Source
        {
            get { return Impl.Source; }
            // Throws InvalidOperationException when the panel already holds its own items and the
            // value differs; assigning the same source again does nothing.
            set { Impl.Source = value; }
        }

        #region == RowPanel Parameters ==
        /// <summary>
        /// 当容纳不下时的执行顺序，默认为100，值越大越大最先违反规则被缩小（或切换到下拉菜单）
        /// </summary>
        [DefaultValue(100)]
        [PublicApi]
        public int ResizePriority
        {
            get => Impl.ResizePriority;
            // Stored without any validation or change notification; the impl starts it at 100.
            set => Impl.ResizePriority = value;
        }

        /// <summary>
        /// 子项缩小时的执行规则（规则）
        /// </summary>
        [DefaultValue(RibbonRowPanelResizeStyle.None)]
        [PublicApi]
        public RibbonRowPanelResizeStyle SubPanelResizeStyle
        {
            get => Impl.SubPanelResizeStyle;
            // Stored in the impl without validation or change notification; the impl default is
            // None.
            set => Impl.SubPanelResizeStyle = value;
        }

        /// <summary>
        /// 是否是按照顶端排齐每个控件，基本上用于强制布局可能相同高度的走向不同的控件。
        /// 
        /// 或者说是否即使子元素高度不同，高度也根据最高元素计算（排齐时顶端对齐）
        /// </summary>
        [DefaultValue(false)]
        [PublicApi]
        public bool IsTopJustified
        {
            get => Impl.IsTopJustified;
            set => Impl.IsTopJustified = value;
        }

        /// <summary>
        /// 增加按照从右到左布局的方法
        /// </summary>
        [DefaultValue(false)]
        [InternalUseOnly]
        public bool AreItemsArrangedFromRightToLeft
        {
            get => Impl.AreItemsArrangedFromRightToLeft;
            set => Impl.AreItemsArrangedFromRightToLeft = value;
        }
        #endregion

        /// <summary>
        /// 从其它类复制属性
        /// </summary>
        /// <param name="source"></param>
        [PublicApi]
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
        }

        protected void RaiseItemsChanged()
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// 替代Items属性的访问器，用于执行时枚举元素。基础元素Items属性的集合
        /// 优先级高于Source属性Items属性的元素。
        /// </summary>
        /// <returns></returns>
        [InternalUseOnly]
        public RibbonItemEnumerator GetItemEnumerator()
        {
            // Wraps whatever Items resolves to at the moment of the call, so with an empty own
            // list and a Source set, it walks the source's items.
            return new RibbonItemEnumerator(Items);
        }

        protected virtual void CheckNewItems(IList newItems)
        {
            throw new Exception("NotImplementedYet");
        }

        protected virtual void CheckOldItems(IList oldItems)
        {
            throw new Exception("NotImplementedYet");
        }

        #region ==  Constant  ==
        [PublicApi]
        public static readonly string SourcePropertyName = "Source";
        #endregion
    }
    #endregion

}
