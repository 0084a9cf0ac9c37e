/*
 * Holds a separator's style and fixes its sizing when it is constructed: no resizing, zero minimum
 * width, and NaN width and height. The style changes through a setter that notifies only on a real
 * change, and CopyFrom takes the style from another separator impl after the base copy.
 */
using System;
using System.Windows;
using System.Windows.Shapes;

namespace Solvania.Windows
{
    public partial class RibbonSeparator
    {
        #region == RibbonSeparatorImpl ==

        [HcUseOnly]
        internal class RibbonSeparatorImpl : RibbonItemImpl
        {
            public RibbonSeparatorImpl(RibbonItem item) : base(item)
            {
                ResizeStyle = RibbonItemResizeStyles.NoResize;
                MinWidth = 0;
                Width = Double.NaN;
                Height = Double.NaN;
            }

            public override void CopyFrom(RibbonItemImpl impl)
            {
                base.CopyFrom(impl);

                if (impl is RibbonSeparatorImpl sepImpl)
                {
                    // The field is copied directly, so the copy raises no SeparatorStyle
                    // notification, and an impl of another type leaves the style unchanged.
                    _separatorStyle = sepImpl._separatorStyle;
                }
            }

            protected override void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                base.OnDependencyPropertyChanged(e);
            }

            /// <summary>
            /// 分隔条的停靠风格模式
            /// </summary>
            public RibbonSeparatorStyle SeparatorStyle
            {
                get { return _separatorStyle; }
                set
                {
                    // Comparing first keeps repeated assignments of the same style silent.
                    if (_separatorStyle != value)
                    {
                        _separatorStyle = value;
                        NotifyRibbonItemPropertyChanged(RibbonSeparator.SeparatorStylePropertyName);                    
                    }
                }
            }

            #region == FIelds ==
            /// <summary>
            /// Line is the starting value, matching the DefaultValue declared on the public
            /// SeparatorStyle property.
            /// </summary>
            private RibbonSeparatorStyle _separatorStyle = RibbonSeparatorStyle.Line;
            #endregion
        }
        #endregion
    }
}
