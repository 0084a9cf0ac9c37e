/*
 * Declares a ribbon separator item whose only setting of its own is SeparatorStyle, stored in a
 * RibbonSeparatorImpl that the constructor creates once through InitImpl. The style getter and
 * setter forward to the impl, which raises a notification named by SeparatorStylePropertyName only
 * when the value changes. RibbonRadioButtonGroup accepts separators alongside its toggle buttons.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;


namespace Solvania.Windows
{
    #region == RibbonSeparator ==

    /// <summary>
    /// 类似ToolBar的Separator或Menu的Separator都用来做分割线。RibbonPanel在构造下拉面板时，按照此设置分割线风格。此条目自身并不提供任何显示模式，仅用来提供设置，用于做拷贝操作。主要是提过一个此种类型，可藏合RibbonPanel来使用。
    /// </summary>
    [PublicApi]
    public partial class RibbonSeparator : RibbonItem
    {
        public RibbonSeparator()
        {
            InitImpl();
        }

        [HcUseOnly]
        internal override void InitImpl()
        {
            // The null check keeps an existing impl, so repeated calls create nothing new.
            if (_impl == null)
            {
                _impl = new RibbonSeparatorImpl(this);
                CheckImpl();
            }
        }

        [HcUseOnly]
        internal RibbonSeparatorImpl Impl
        {
            get
            {
                // A null or differently typed _impl falls through to the ArgumentException below.
                if (_impl is RibbonSeparatorImpl conImpl)
                {
                    return conImpl;
                }
                else
                {
                    throw new ArgumentException("_impl is not RibbonSeparatorImpl!");
                }
            }
        }

        /// <summary>
        /// 分割线样式
        /// </summary>
        [DefaultValue(RibbonSeparatorStyle.Line)]
        [PublicApi]
        public RibbonSeparatorStyle SeparatorStyle
        {
            get
            {
                return Impl.SeparatorStyle;
            }
            set
            {
                // Forwarded to the impl; assigning the current value again raises no notification.
                Impl.SeparatorStyle = value;
            }
        }

        [PrivateUseOnly]
        public Brush SeparatorBrush
        {
            get => throw new Exception("NotImplementedYet");
            set => throw new Exception("NotImplementedYet");
        }

        [PublicApi]
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
        }

        #region ==  Constant  ==
        [PublicApi]
        public static readonly string SeparatorStylePropertyName = "SeparatorStyle";
        [PrivateUseOnly]
        public static readonly string SeparatorBrushPropertyName = "SeparatorBrush";
        #endregion
    }
    #endregion

}
