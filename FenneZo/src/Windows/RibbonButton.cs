/*
 * A button item: a command item shown with its image and, when ShowText is set, its text beside
 * (Horizontal) or below (Vertical) the image. IsCheckedBinding is the binding of IsChecked kept
 * in BindingDatas. List, split, menu and toggle buttons derive from it.
 */
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;

namespace Solvania.Windows
{
    [PublicApi]
    public class RibbonButton : RibbonCommandItem
    {
        /// <summary>
        /// The constructor calls InitImpl so a RibbonButton has its RibbonButtonImpl before any
        /// property is used.
        /// </summary>
        public RibbonButton()
        {
            InitImpl();
        }

        /// <summary>
        /// The null check makes repeated calls from the constructor chain harmless: whichever
        /// InitImpl runs first creates the impl, and later calls keep it.
        /// </summary>
        [HcUseOnly]
        internal override void InitImpl()
        {
            if (_impl == null)
            {
                _impl = new RibbonButtonImpl(this);
                CheckImpl();
            }
        }

        /// <summary>
        /// Every RibbonButton property goes through this typed view of _impl, which throws
        /// ArgumentException when _impl was created as some other impl type.
        /// </summary>
        [HcUseOnly]
        internal RibbonButtonImpl Impl
        {
            get
            {
                if (_impl is RibbonButtonImpl impl)
                {
                    return impl;
                }
                throw new ArgumentException("_impl is not RibbonButtonImpl!");
            }
        }

        /// <summary>
        /// The value lives in the impl, whose field also starts at Horizontal, so DefaultValue and
        /// the real initial value agree.
        /// </summary>
        [DefaultValue(Orientation.Horizontal)]
        [PublicApi]
        public Orientation Orientation
        {
            get { return Impl.Orientation; }
            set { Impl.Orientation = value; }
        }

        /// <summary>
        /// The binding is stored in BindingDatas under IsCheckedPropertyName, so setting null or a
        /// new binding replaces the entry for that key.
        /// </summary>
        [InternalUseOnly]
        public virtual BindingBase IsCheckedBinding
        {
            get { return BindingDatas[IsCheckedPropertyName]; }
            set { BindingDatas[IsCheckedPropertyName] = value; }
        }

        [PublicApi]
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
        }

        [PublicApi]
        public static readonly string OrientationPropertyName = "Orientation";

        [HcUseOnly]
        internal class RibbonButtonImpl : RibbonCommandItemImpl
        {
            private Orientation _orientation = Orientation.Horizontal;

            public RibbonButtonImpl(RibbonItem item)
                : base(item)
            {
            }

            /// <summary>
            /// Orientation is copied only when the source impl is a RibbonButtonImpl. Otherwise the
            /// current value stays, and the direct field write raises no change notification.
            /// </summary>
            public override void CopyFrom(RibbonItemImpl impl)
            {
                base.CopyFrom(impl);
                if (impl is RibbonButtonImpl source)
                {
                    _orientation = source._orientation;
                }
            }

            public Orientation Orientation
            {
                get { return _orientation; }
                // SetField receives OrientationPropertyName, so listeners see the same name that
                // RibbonButton publishes.
                set { SetField(ref _orientation, value, RibbonButton.OrientationPropertyName); }
            }
        }
    }
}
