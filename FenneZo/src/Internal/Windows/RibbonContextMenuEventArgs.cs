/*
 * Carries the data for a right-click menu event: the menu itself, the kind of target, and an
 * optional tab, panel and item. Every property is get-only and set once by the internal
 * constructor, so handlers can read the values but not replace them. The ContextMenu reference is
 * shared, so any change a handler makes to it affects that same menu instance.
 */
using System;
using System.Windows.Controls;
using Solvania.Windows;

namespace Solvania.Internal.Windows
{
    /// <summary>
    /// 表示向用户显示右键菜单时传出的几种参数集
    /// </summary>
    [InternalUseOnly]
    public class RibbonContextMenuEventArgs : EventArgs
    {
        #region constructors

        /// <summary>
        /// 初始化 <see cref="RibbonContextMenuEventArgs"/> 类的新实例
        /// </summary>
        internal RibbonContextMenuEventArgs(ContextMenu menu, RibbonContextMenuTarget target, RibbonTab? tab, RibbonPanel? panel, RibbonItem? item)
        {
            // Arguments are stored exactly as given, with no null checks. Which of tab, panel and
            // item is set depends only on the caller, and nothing here checks them against Target.
            ContextMenu = menu;
            Target = target;
            Tab = tab;
            Panel = panel;
            Item = item;
        }
        #endregion

        #region Properties

        /// <summary>
        /// 获取即将显示的右键菜单
        /// </summary>
        [InternalUseOnly]
        public ContextMenu ContextMenu { get; }

        /// <summary>
        /// 获取右键菜单的对象类型
        /// </summary>
        [InternalUseOnly]
        public RibbonContextMenuTarget Target { get; }

        /// <summary>
        /// 获取表示选项卡的对象
        /// </summary>
        [InternalUseOnly]
        public RibbonTab? Tab { get; }

        /// <summary>
        /// 获取表示选项卡面板的对象
        /// </summary>
        [InternalUseOnly]
        public RibbonPanel? Panel { get; }

        /// <summary>
        /// 获取表示功能项的对象
        /// </summary>
        [InternalUseOnly]
        public RibbonItem? Item { get; }

        #endregion
    }
}
