/*
 * Exposes a ribbon radio-button group whose layout settings all live in a
 * RibbonRadioButtonGroupImpl. The constructor enables toolbar placement and calls InitImpl, which
 * creates that impl once and hands it to CheckImpl. Every public property then reads or writes
 * through the Impl accessor. That accessor casts the shared _impl field and throws
 * ArgumentException when the field holds another impl type, so the properties work only after
 * InitImpl has run.
 */
using Solvania.Private.Windows;

using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Solvania.Windows
{
    #region == RibbonRadioButtonGroup ==
    [PublicApi]
    public partial class RibbonRadioButtonGroup : RibbonListButton
    {
        public RibbonRadioButtonGroup()
        {
            AllowInToolBar = true;

            // InitImpl is guarded by a null check on _impl, so when an impl is already set it is
            // left as it is and nothing new is created.
            InitImpl();
        }

        [HcUseOnly]
        internal override void InitImpl()
        {
            if (_impl == null)
            {
                _impl = new RibbonRadioButtonGroupImpl(this);
                CheckImpl();
            }
        }

        [HcUseOnly]
        internal RibbonRadioButtonGroupImpl Impl
        {
            get
            {
                // The pattern match both casts and rejects null, so an unset _impl also ends in
                // the ArgumentException below.
                if (_impl is RibbonRadioButtonGroupImpl conImpl)
                {
                    return conImpl;
                }
                else
                {
                    throw new System.ArgumentException("_impl is not RibbonComboImpl!");
                }
            }
        }

        /// <summary>
        /// 最大行数，当缩拢放置到下拉菜单中无效
        /// </summary>
        [DefaultValue(3)]
        [PublicApi]
        public int MaxRow
        {
            get { return Impl.MaxRow; }
            // The impl setter stores any integer without a range check and raises the MaxRow
            // notification only when the value differs.
            set { Impl.MaxRow = value; }
        }

        /// <summary>
        /// 最大列数，默认值足够大
        /// </summary>
        [DefaultValue(10000)]
        [PublicApi]
        public int MaxColumn
        {
            get { return Impl.MaxColumn; }
            set { Impl.MaxColumn = value; }
        }

        /// <summary>
        /// 展开方向，如果是水平方向则类似按钮居上，文本靠下的风格
        /// </summary>
        [DefaultValue(Orientation.Horizontal)]
        [PublicApi]
        public Orientation ExpandOrientation
        {
            get { return Impl.ExpandOrientation; }
            set { Impl.ExpandOrientation = value; }
        }

        /// <summary>
        /// 被缩拢时的显示风格，如果为广泛，则表现为一个大按钮，缩拢后按下此按钮弹出RadioButton菜单。如果为标准，并且可以缩拢，则显示为菜单。
        /// </summary>
        [DefaultValue(RibbonItemSize.Standard)]
        [PublicApi]
        public RibbonItemSize CollapsedSize
        {
            get { return Impl.CollapsedSize; }
            set { Impl.CollapsedSize = value; }
        }

        /// <summary>
        /// 当前是否缩拢，是一个属性集，属性可以更改所有缩拢数值
        /// </summary>
        [DefaultValue(false)]
        [PublicApi]
        public bool IsCollapsed
        {
            get { return Impl.IsCollapsed; }
            // Changing this also changes what SupportedSubPanel reports, because the impl's
            // computation branches first on IsCollapsed.
            set { Impl.IsCollapsed = value; }
        }

        /// <summary>
        /// 最小化时候是否可以按某种尺寸模式显示。例如true的情况下，如果为广泛则宽度小化成标准或紧凑，如果是准则缩小为紧凑，如果是false，则留下省略号的提示
        /// </summary>
        [DefaultValue(true)]
        [PublicApi]
        public bool CanCollapse
        {
            get { return Impl.CanCollapse; }
            set { Impl.CanCollapse = value; }
        }

        /// <summary>
        /// 支持的子类型
        /// </summary>
        [PublicApi]
        public override RibbonSupportedSubPanelStyle SupportedSubPanel
        {
            // The impl derives this from IsCollapsed, CollapsedSize, Size, MaxRow, ShowText and
            // Orientation, and the result always includes RibbonRowPanel, so a RibbonRowPanel
            // accepts the group as a child.
            get { return Impl.SupportedSubPanel; }
        }

        protected override void OnInitialized(object sender, EventArgs e)
        {
            // Only forwards to the base; the group's own default-selection logic is in
            // RibbonRadioButtonGroupImpl.OnInitialized.
            base.OnInitialized(sender, e);
        }



        [PrivateUseOnly]
        protected override void OnCurrentChanged(RibbonPropertyChangedEventArgs args)
        {
            // Only forwards to the base; checking the new current toggle button is done by
            // RibbonRadioButtonGroupImpl.OnCurrentChanged.
            base.OnCurrentChanged(args);
        }
    }
    #endregion == RibbonRadioButtonGroup ==
}
