/*
 * An item that runs a command: the command handler and its parameter, and a checked state for
 * items that can be checked. IsChecked can be redirected to the binding given in BindingDatas
 * under IsCheckedPropertyName. Menu items, buttons, document items and history items derive
 * from it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace Solvania.Windows
{
    /// <summary>
    /// Public item whose command and check state live in a RibbonCommandItemImpl; every property
    /// forwards to Impl, so the item has no fields of its own.
    /// </summary>
    [PublicApi]
    public class RibbonCommandItem : RibbonItem
    {
        public RibbonCommandItem()
        {
            // Called directly so Impl is usable once the constructor returns; every property
            // getter throws while _impl is not a RibbonCommandItemImpl.
            InitImpl();
        }

        [HcUseOnly]
        internal override void InitImpl()
        {
            // An impl that already exists is kept, so a second call does nothing; CheckImpl runs
            // only right after a new impl is made.
            if (_impl == null)
            {
                _impl = new RibbonCommandItemImpl(this);
                CheckImpl();
            }
        }

        [HcUseOnly]
        internal RibbonCommandItemImpl Impl
        {
            get
            {
                // Throws ArgumentException when _impl is null or another impl type, so a derived
                // class that installs its own impl must derive it from RibbonCommandItemImpl.
                if (_impl is RibbonCommandItemImpl impl)
                {
                    return impl;
                }
                throw new ArgumentException("_impl is not RibbonCommandItemImpl!");
            }
        }

        /// <summary>
        /// The command run when the item is clicked; null lets the command target's handler
        /// (ComponentManager.CommandHandler) run it with the item as parameter.
        /// </summary>
        [DefaultValue(null)]
        [PublicApi]
        public ICommand CommandHandler
        {
            get { return Impl.CommandHandler; }
            set { Impl.CommandHandler = value; }
        }

        [DefaultValue(null)]
        [PublicApi]
        public object CommandParameter
        {
            get { return Impl.CommandParameter; }
            set { Impl.CommandParameter = value; }
        }

        [DefaultValue(false)]
        [PublicApi]
        public bool IsCheckable
        {
            get { return Impl.IsCheckable; }
            set { Impl.IsCheckable = value; }
        }

        [DefaultValue(false)]
        [PublicApi]
        public virtual bool IsChecked
        {
            get { return Impl.IsChecked; }
            set { Impl.IsChecked = value; }
        }

        [PublicApi]
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
        }

        /// <summary>
        /// SetField and NotifyRibbonItemPropertyChanged receive these names, which match the
        /// property names of this class.
        /// </summary>
        [PublicApi]
        public static readonly string CommandHandlerPropertyName = "CommandHandler";
        [PublicApi]
        public static readonly string CommandParameterPropertyName = "CommandParameter";
        [PublicApi]
        public static readonly string IsCheckablePropertyName = "IsCheckable";
        [PublicApi]
        public static readonly string IsCheckedPropertyName = "IsChecked";

        [HcUseOnly]
        internal class RibbonCommandItemImpl : RibbonItemImpl
        {
            /// <summary>
            /// Defaults match the DefaultValue attributes on the public properties: null, null,
            /// false, false.
            /// </summary>
            private ICommand _commandHandler = null;
            private object _commandParameter = null;
            private bool _isCheckable = false;
            private bool _isChecked = false;

            public RibbonCommandItemImpl(RibbonItem item)
                : base(item)
            {
            }

            /// <summary>
            /// Copies the raw fields, including the local _isChecked rather than any bound
            /// IsChecked value; a source of another impl type gets only the base copy.
            /// </summary>
            public override void CopyFrom(RibbonItemImpl impl)
            {
                base.CopyFrom(impl);
                if (impl is RibbonCommandItemImpl source)
                {
                    _commandHandler = source._commandHandler;
                    _commandParameter = source._commandParameter;
                    _isCheckable = source._isCheckable;
                    _isChecked = source._isChecked;
                }
            }

            /// <summary>
            /// A change of the internal IsCheckedIndirect property is announced under the public
            /// IsChecked name, so listeners of IsChecked also see values that arrive through the
            /// binding; every other property goes to the base handling.
            /// </summary>
            protected override void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                if (e.Property == IsCheckedIndirectProperty)
                {
                    NotifyRibbonItemPropertyChanged(RibbonCommandItem.IsCheckedPropertyName);
                }
                else
                {
                    base.OnDependencyPropertyChanged(e);
                }
            }

            public virtual ICommand CommandHandler
            {
                get { return _commandHandler; }
                set { SetField(ref _commandHandler, value, RibbonCommandItem.CommandHandlerPropertyName); }
            }

            public object CommandParameter
            {
                get { return _commandParameter; }
                set { SetField(ref _commandParameter, value, RibbonCommandItem.CommandParameterPropertyName); }
            }

            public bool IsCheckable
            {
                get { return _isCheckable; }
                set { SetField(ref _isCheckable, value, RibbonCommandItem.IsCheckablePropertyName); }
            }

            public virtual bool IsChecked
            {
                // Unlike the other properties, IsChecked does not use SetField but goes through
                // GetBound and SetBound with IsCheckedIndirectProperty and the local field.
                get { return GetBound(IsCheckedIndirectProperty, RibbonCommandItem.IsCheckedPropertyName, _isChecked); }
                set { SetBound(IsCheckedIndirectProperty, RibbonCommandItem.IsCheckedPropertyName, ref _isChecked, value); }
            }

            private static readonly string IsCheckedIndirectPropertyName = "IsCheckedIndirect";

            /// <summary>
            /// Registered with owner RibbonCommandItemImpl and default false, matching the default
            /// of _isChecked; its change callback, named OnDependencyPropertyChanged, leads to the
            /// IsChecked notification above.
            /// </summary>
            public static readonly DependencyProperty IsCheckedIndirectProperty =
                DependencyProperty.Register(IsCheckedIndirectPropertyName, typeof(bool), typeof(RibbonCommandItemImpl), new PropertyMetadata(false, OnDependencyPropertyChanged));
        }
    }
}
