/*
 * Defines a ribbon toggle button: a RibbonButton whose implementation is made checkable at
 * construction and whose check state is exposed as CheckState, IsChecked and a CheckStateChanged
 * event. Public properties forward to a nested RibbonToggleButtonImpl that InitImpl creates once;
 * the implementation adds IsThreeState and SystemVar, both held in fields that notify only on
 * change. When the owner reports a change under RibbonCommandItem.IsCheckedPropertyName, the
 * implementation calls the wrapper's OnCheckStateChanged, which raises CheckStateChanged.
 * CheckState is a nullable view over the bool IsChecked, so a null assignment is stored as false.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.ComponentModel;

using Solvania.Windows;

namespace Solvania.Windows
{
    [PublicApi]
    public class RibbonToggleButton : RibbonButton
    {
        public RibbonToggleButton()
        {
            // The implementation must exist before any property is used, because they all forward
            // through Impl.
            InitImpl();
        }

        [HcUseOnly]
        internal override void InitImpl()
        {
            // The null check keeps InitImpl idempotent; a repeated call keeps the existing
            // implementation and its state.
            if (_impl == null)
            {
                this._impl = new RibbonToggleButtonImpl(this);
                CheckImpl();
            }
        }

        [HcUseOnly]
        internal RibbonToggleButtonImpl Impl
        {
            // The as cast yields null, not an exception, when _impl is missing or of another type;
            // the forwarding properties then dereference that null.
            get { return this._impl as RibbonToggleButtonImpl; }
        }

        [HcUseOnly]
        internal BindingBase OnCommandBinding
        {
            get { return Impl.OnCommandBinding; }
            // Assignments are ignored; reads return whatever the implementation reports, which is
            // null.
            set { }
        }

        [HcUseOnly]
        internal BindingBase OffCommandBinding
        {
            get { return Impl.OffCommandBinding; }
            set { }
        }

        #region Public Properties

        ///<summary>
        ///CheckState
        ///NOTE: Note using IsChecked for compatibility
        ///</summary>
        [PublicApi]
        public static readonly string CheckStatePropertyName = "CheckState";
        ///<summary>
        [PublicApi, DefaultValue(false)]
        public bool? CheckState
        {
            get { return Impl.IsChecked; }
            set
            {
                // Writes are dropped while IsCheckable is false. Otherwise GetValueOrDefault turns
                // null into false, so assigning null unchecks the button.
                if (IsCheckable)
                {
                    Impl.IsChecked = value.GetValueOrDefault();
                }
            }
        }

        ///<summary>
        ///IsThreeState
        ///Setting to true allows user to disable button from UI and toggle between states
        ///</summary>
        [PublicApi]
        public static readonly string IsThreeStatePropertyName = "IsThreeState";
        ///<summary>
        [PublicApi, DefaultValue(false)]
        public bool IsThreeState
        {
            get
            {
                return Impl.IsThreeState;
            }
            set
            {
                Impl.IsThreeState = value;
            }
        }

        ///<summary>
        ///IsChecked
        ///</summary>
        [InternalUseOnly]
        public override bool IsChecked
        {
            get { return Impl.IsChecked; }
            // Both directions use the implementation's override, whose setter also checks
            // IsCheckable and skips unchanged values.
            set { Impl.IsChecked = value; }
        }

        ///<summary>
        ///SystemVar
        ///Storage for when this item is connected to a system variable which cannot be 
        ///directly bound to the resource controls.
        ///</summary>
        [HcUseOnly]
        internal static readonly string SysVarPropertyName = "SystemVar";
        ///<summary>
        [HcUseOnly, DefaultValue("")]
        internal string SystemVar
        {
            get { return Impl.SystemVar; }
            set { Impl.SystemVar = value; }
        }


        ///<summary>
        ///CheckStateBinding
        ///</summary>
        [InternalUseOnly]
        public BindingBase CheckStateBinding
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }
        #endregion Public Properties

        #region Events
        [PublicApi]
        public event EventHandler CheckStateChanged;
        #endregion

        #region Public Methods

        /// <summary>
        /// Copy this ribbon item from another Ribbon item.
        /// </summary>
        /// <param name="source">Source to copy this object from.</param>
        /// 
        [PublicApi]
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
        }
        #endregion Public Methods

        #region Internal Methods
        [PrivateUseOnly]
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
        }
        #endregion Internal Methods

        #region Virtual Methods
        protected virtual void OnCheckStateChanged()
        {
            // Reached from the implementation whenever the owner reports an IsChecked change; with
            // no handler attached nothing is raised.
            if (this.CheckStateChanged != null)
            {
                this.CheckStateChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Internal Properties

        ///<summary>
        ///IsCheckedBinding
        ///</summary>
        [InternalUseOnly]
        public override BindingBase IsCheckedBinding
        {
            get { return base.IsCheckedBinding; }
            set { base.IsCheckedBinding = value; }
        }

        #endregion Internal Properties
        #region RibbonToggleButtonImpl
        [HcUseOnly]
        internal class RibbonToggleButtonImpl : RibbonButtonImpl
        {
            private RibbonToggleButton _ribbonToggleButton = null;

            #region Constructors
            public RibbonToggleButtonImpl(RibbonItem item)
                : base(item)
            {
                // Set before anything else, because the IsChecked setter ignores every write while
                // IsCheckable is false.
                this.IsCheckable = true;
                // A direct reference to the owning wrapper is kept for raising CheckStateChanged.
                // It is null when the item passed in is not a RibbonToggleButton, and the event is
                // then skipped.
                _ribbonToggleButton = item as RibbonToggleButton;
            }

            #endregion //Constructors

            #region Base Class Overrides

            public override void CopyFrom(RibbonItem.RibbonItemImpl impl)
            {
                base.CopyFrom(impl);

                RibbonToggleButtonImpl source = impl as RibbonToggleButtonImpl;
                if (source != null)
                {
                    // Only the toggle-specific fields are copied here, directly and without
                    // notification; the check state itself is left to the base copy.
                    _systemVar = source._systemVar;
                    _isThreeState = source._isThreeState;
                }
            }
            protected RibbonToggleButton Owner
            {
                get
                {
                    RibbonItem result = null;
                    // _owner is a weak reference. Owner returns null once the owner has been
                    // collected, or when the owner is not a RibbonToggleButton.
                    if (_owner.TryGetTarget(out result))
                    {
                        return result as RibbonToggleButton;
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            protected override void OnOwnerPropertyChanged(string propertyName)
            {
                // Base handling runs before CheckStateChanged is raised for the IsChecked property
                // name.
                base.OnOwnerPropertyChanged(propertyName);
                if (propertyName == RibbonCommandItem.IsCheckedPropertyName)
                {
                    if (_ribbonToggleButton != null)
                    {
                        this._ribbonToggleButton.OnCheckStateChanged();

                    }
                }
            }

            protected override void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                base.OnDependencyPropertyChanged(e);
            }
            #endregion

            #region Public Properties

            ///<summary>
            ///CheckState
            ///NOTE: Note using IsChecked for compatibility
            ///</summary>
            public bool? CheckState
            {
                get { return IsChecked; }
                set
                {
                    // There is no IsCheckable check here because the IsChecked setter it calls
                    // performs one; null becomes false.
                    IsChecked = value.GetValueOrDefault();
                }
            }

            ///<summary>
            ///IsThreeState
            ///Setting to true allows user to disable button from UI and toggle between states
            ///</summary>
            private bool _isThreeState = false;
            public bool IsThreeState
            {
                get
                {
                    return _isThreeState;
                }
                set
                {
                    if (this._isThreeState != value)
                    {
                        this._isThreeState = value;
                        this.NotifyRibbonItemPropertyChanged(RibbonToggleButton.IsThreeStatePropertyName);
                    }
                }
            }

            ///<summary>
            ///IsChecked
            ///</summary>
            public override bool IsChecked
            {
                get
                {
                    // Both branches return base.IsChecked as it is, so IsThreeState does not
                    // change what is read.
                    return (this._isThreeState) ? base.IsChecked : base.IsChecked ? true : false;
                }
                set
                {
                    // Writes are skipped when the value is unchanged or the item is not checkable;
                    // both branches below then store the value as given in base.IsChecked.
                    if (IsChecked != value && IsCheckable)
                    {
                        if (this._isThreeState)
                        {
                            base.IsChecked = value;
                        }
                        else
                        {
                            if (value)
                            {
                                base.IsChecked = true;
                            }
                            else
                            {
                                base.IsChecked = false;
                            }
                        }
                    }
                }
            }

            ///<summary>
            ///SystemVar
            ///Storage for when this item is connected to a system variable which cannot be 
            ///directly bound to the resource controls.
            ///</summary>
            private string _systemVar = null;
            internal string SystemVar
            {
                get { return _systemVar; }
                set
                {
                    // The change is reported under SysVarPropertyName, whose value is "SystemVar".
                    if (_systemVar != value)
                    {
                        _systemVar = value;
                        NotifyRibbonItemPropertyChanged(RibbonToggleButton.SysVarPropertyName);
                    }
                }
            }

            #endregion Public Properties
            internal BindingBase OnCommandBinding
            {
                get
                {
                    // Always null; the wrapper's OnCommandBinding and OffCommandBinding forward to
                    // these getters.
                    return null;
                }
            }
            internal BindingBase OffCommandBinding
            {
                get
                {
                    return null;
                }
            }
            public override ICommand CommandHandler
            {
                get
                {
                    // Passes straight through to the base property in both directions.
                    return base.CommandHandler;
                }
                set
                {
                    base.CommandHandler = value;
                }
            }
            #region Private Properties
            #region OnCommand
            ///<summary>
            ///OnCommand
            ///</summary>
            public static readonly string OnCommandPropertyName = "OnCommand";
            /// <summary>
            /// OnCommand and OffCommand register ICommand dependency properties with a null
            /// default, and both route their changes to the shared
            /// RibbonItemImpl.OnDependencyPropertyChanged callback.
            /// </summary>
            public static readonly DependencyProperty OnCommandProperty =
                DependencyProperty.Register(OnCommandPropertyName, typeof(ICommand),
                typeof(RibbonToggleButtonImpl),
                new PropertyMetadata(null,
                new PropertyChangedCallback(RibbonItem.RibbonItemImpl.OnDependencyPropertyChanged)));
            #endregion OnCommand
            #region OffCommand
            ///<summary>
            ///OffCommand
            ///</summary>
            public static readonly string OffCommandPropertyName = "OffCommand";
            public static readonly DependencyProperty OffCommandProperty =
                DependencyProperty.Register(OffCommandPropertyName, typeof(ICommand),
                typeof(RibbonToggleButtonImpl),
                new PropertyMetadata(null,
                new PropertyChangedCallback(RibbonItem.RibbonItemImpl.OnDependencyPropertyChanged)));
            #endregion OffCommand
            #endregion Private Properties
        }
        #endregion //RibbonToggleButtonImpl
    }
}
