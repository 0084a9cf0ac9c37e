/*
 * Defines a ribbon label whose public members forward to a nested implementation object that the
 * constructor creates through InitImpl. The nested RibbonLabelImpl sets label defaults and picks
 * the sub-panel style from the item's Size, and the outer SupportedSubPanel reads that choice
 * through Impl.
 */
using System;
using System.Windows.Controls;

namespace Solvania.Windows
{
    [PublicApi]
    public class RibbonLabel : RibbonItem, Private.Windows.IRibbonTextProperties
    {
        [PublicApi]
        public RibbonLabel()
        {
            InitImpl();
        }

        [HcUseOnly]
        internal override void InitImpl()
        {
            // The null check keeps an implementation object that already exists, so repeated calls
            // create at most one.
            if (_impl is null)
            {
                _impl = new RibbonLabelImpl(this);
                CheckImpl();
            }
        }

        [HcUseOnly]
        internal RibbonLabelImpl Impl => _impl as RibbonLabelImpl 
                ?? throw new ArgumentException("_impl is not RibbonLabelImpl!");

        [PublicApi]
        public override RibbonSupportedSubPanelStyle SupportedSubPanel { get => Impl.SupportedSubPanel; }

        [PrivateUseOnly]
        public Orientation Orientation { get => Orientation.Horizontal; }

        internal class RibbonLabelImpl : RibbonItemImpl
        {
            public RibbonLabelImpl(RibbonItem item) : base(item) 
            {
                // Runs after the base constructor, so these values replace any defaults
                // RibbonItemImpl assigns.
                ResizeStyle = RibbonItemResizeStyles.NoResize;
                ShowText = true;
                IsToolTipEnabled = false;
                Width = double.NaN;
                MinWidth = 0.0;
            }

            public override void CopyFrom(RibbonItemImpl impl)
            {
                base.CopyFrom(impl);
            }

            public override RibbonSupportedSubPanelStyle SupportedSubPanel
            {
                get
                {
                    // Standard size defers to the base choice; any other size gets RibbonRowPanel.
                    if (Size == RibbonItemSize.Standard)
                        return base.SupportedSubPanel;

                    return RibbonSupportedSubPanelStyle.RibbonRowPanel;
                }
            }

            protected override void OnDependencyPropertyChanged(System.Windows.DependencyPropertyChangedEventArgs e)
            {
                base.OnDependencyPropertyChanged(e);
            }
        }
    }
}
