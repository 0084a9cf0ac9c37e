/*
 * Defines a ribbon item with no settings beyond its base. Its only behaviour of its own is
 * reporting RibbonRowPanel as its supported sub-panel, which lets RibbonRowPanel's item check
 * accept it. The constructor creates a RibbonRowBreakImpl once through InitImpl, and
 * SupportedSubPanel forwards to that impl.
 */
using System.Windows;
using System.Windows.Interop;

using WinFormsControl = System.Windows.Forms.Control;

namespace Solvania.Windows
{
    #region == RibbonRowBreak ==

    /// <summary>
    /// 在多行显示时强制分行，后续控件（直到下一个RibbonRowBreak或RowPanel的末尾）强制在下一行显示
    /// </summary>
    [PublicApi]
    public class RibbonRowBreak : RibbonItem
    {
        public RibbonRowBreak()
        {
            InitImpl();
        }

        [HcUseOnly]
        internal override void InitImpl()
        {
            // The null check keeps an existing impl, so repeated calls create nothing new.
            if (_impl == null)
            {
                _impl = new RibbonRowBreakImpl(this);
                CheckImpl();
            }
        }

        [HcUseOnly]
        internal RibbonRowBreakImpl Impl
        {
            get
            {
                // A null or differently typed _impl falls through to the ArgumentException below.
                if (_impl is RibbonRowBreakImpl conImpl)
                {
                    return conImpl;
                }
                else
                {
                    throw new System.ArgumentException("_impl is not RibbonRowBreakImpl!");
                }
            }
        }

        [PublicApi]
        public override RibbonSupportedSubPanelStyle SupportedSubPanel
        {
            get => Impl.SupportedSubPanel;
        }

        #region == RibbonRowBreakImpl ==

        [HcUseOnly]
        internal class RibbonRowBreakImpl : RibbonItemImpl
        {

            #region == Fields ==

            /// <summary>
            /// This field is only assigned here, so SupportedSubPanel always returns RibbonRowPanel
            /// and never includes the flow-panel flag.
            /// </summary>
            private RibbonSupportedSubPanelStyle _supportedSubPanel = RibbonSupportedSubPanelStyle.RibbonRowPanel;

            #endregion

            public RibbonRowBreakImpl(RibbonItem item) : base(item)
            {

            }

            public override void CopyFrom(RibbonItemImpl impl)
            {
                // There is no row-break state to copy; only the base item properties transfer.
                base.CopyFrom(impl);
            }

            public override RibbonSupportedSubPanelStyle SupportedSubPanel
            {
                get { return _supportedSubPanel; }
            }
        }
        #endregion
    }
    #endregion
}
