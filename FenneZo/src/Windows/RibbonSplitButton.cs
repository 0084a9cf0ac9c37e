/*
 * Defines a ribbon split button as a thin wrapper that forwards its ListStyle, ListImageSize and
 * IsDropDown properties to a nested implementation object, which InitImpl creates once. The
 * implementation sets itself up as a split, current-item-synchronized list button with the
 * SplitButton style. It then watches its Items collection: each added item must be a
 * RibbonCommandItem or RibbonSeparator, and any RibbonToolTip on it is given the current list
 * image size and image bindings. Each property setter stores a value only when it differs and then
 * raises a ribbon item property change under the public property name.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Solvania.Private.Windows;

using Solvania.Windows;
using System.Windows.Controls;

namespace Solvania.Windows
{
    [PublicApi]
    public class RibbonSplitButton : RibbonListButton
    {
        public RibbonSplitButton()
        {
            // InitImpl runs first because every property goes through Impl, which throws until
            // _impl holds a RibbonSplitButtonImpl.
            InitImpl();
        }

        [HcUseOnly]
        internal override void InitImpl()
        {
            // The null check keeps InitImpl idempotent: a repeated call keeps the existing
            // implementation and its state instead of replacing it.
            if (_impl == null)
            {
                this._impl = new RibbonSplitButtonImpl(this);
                CheckImpl();
            }
        }

        [HcUseOnly]
        internal RibbonSplitButtonImpl Impl
        {
            get
            {
                // The shared _impl field is cast here. If it is null or another implementation
                // type, callers get an ArgumentException rather than a null reference.
                RibbonSplitButtonImpl impl = this._impl as RibbonSplitButtonImpl;
                if (impl != null)
                {
                    return impl;
                }
                else
                {
                    throw (new System.ArgumentException("_impl is not RibbonSplitButtonImpl!"));
                }
            }
        }

        #region Public Properties

        ///<summary>
        ///ListStyle
        ///</summary>
        [PublicApi]
        public static readonly string ListStylePropertyName = "ListStyle";
        ///<summary>
        [PublicApi, DefaultValue(RibbonSplitButtonListStyle.List)]
        public RibbonSplitButtonListStyle ListStyle
        {
            get
            {
                return Impl.ListStyle;
            }
            set
            {
                // The setter forwards every assignment; the implementation decides whether the
                // value changed and whether to notify.
                Impl.ListStyle = value;
            }
        }

        ///<summary>
        ///ListImageSize
        ///</summary>
        [PublicApi]
        public static readonly string ListImageSizePropertyName = "ListImageSize";
        ///<summary>
        [PublicApi, DefaultValue(RibbonImageSize.Large)]
        public RibbonImageSize ListImageSize
        {
            get
            {
                return Impl.ListImageSize;
            }
            set
            {
                Impl.ListImageSize = value;
            }
        }

        ///<summary>
        ///IsDropDown
        ///</summary>
        [InternalUseOnly]
        internal static readonly string IsDropDownName = "IsDropDownOpen";
        ///<summary>
        [DefaultValue(false), InternalUseOnly]
        internal bool IsDropDown
        {
            get
            {
                return Impl.IsDropDown;
            }
            set
            {
                Impl.IsDropDown = value;
            }
        }
        #endregion Public Properties

        #region Public Methods
        [PublicApi]
        public override void CopyFrom(RibbonItem source)
        {
            base.CopyFrom(source);
        }
        #endregion //Public Methods

        #region RibbonSplitButtonImpl
        [HcUseOnly]
        internal class RibbonSplitButtonImpl : RibbonListButton.RibbonListButtonImpl
        {
            #region Constructors

            public RibbonSplitButtonImpl(RibbonItem item)
                : base(item)
            {
                // These base-class settings are fixed at construction, so every split button
                // starts as a split list button that follows its current item.
                this.ListButtonStyle = RibbonListButtonStyle.SplitButton;
                IsSynchronizedWithCurrentItem = true;
                IsSplit = true;
                // Subscribing here means the type check and tooltip setup below run for every
                // later addition to Items.
                this.Items.CollectionChanged += ItemsCollectionChanged;
            }

            #endregion //Constructors  

            #region Base Class Overrides

            public override void CopyFrom(RibbonItem.RibbonItemImpl impl)
            {
                base.CopyFrom(impl);

                // For a split-button source, the list style and image size are copied straight
                // into the fields, bypassing the setters, so no notification is raised. IsDropDown
                // is not copied.
                RibbonSplitButtonImpl source = impl as RibbonSplitButtonImpl;
                if (source != null)
                {
                    this._listStyle = source._listStyle;
                    this._listImageSize = source._listImageSize;
                }
            }

            private void ItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                // NewItems is null for removals and resets, so only additions are checked.
                if (e.NewItems != null)
                {
                    foreach (object o in e.NewItems)
                    {
                        // The direct cast throws InvalidCastException for an element that is not a
                        // RibbonItem at all, before the type check below is reached.
                        RibbonItem item = (RibbonItem)o;
                        if (item is not RibbonCommandItem && item is not RibbonSeparator)
                        {
                            throw new InvalidOperationException("RibbonSplitButton.Items only accepts RibbonCommandItem and RibbonSeparator");
                        }
                        RibbonToolTip tooltip = item.ToolTip as RibbonToolTip;
                        if (tooltip != null)
                        {
                            // The image size is a numeric enum cast taken when the item is added.
                            // A later ListImageSize change does not update tooltips that are
                            // already set up.
                            tooltip.ImageSize = (RibbonItemSize)_listImageSize;
                            // The tooltip's image slots receive whatever CreateBindings returns
                            // for the item's Image and LargeImage, keyed by the tooltip's image
                            // property names.
                            tooltip.BindingDatas[RibbonToolTipBase.ImagePropertyName] = CreateBindings(item, "Image");
                            tooltip.BindingDatas[RibbonToolTipBase.LargeImagePropertyName] = CreateBindings(item, "LargeImage");
                        }
                    }
                }
            }

            protected override void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e)
            {
                base.OnDependencyPropertyChanged(e);
            }
            #endregion //Base Class Overrides

            #region Public Properties

            private RibbonSplitButtonListStyle _listStyle = RibbonSplitButtonListStyle.List;
            public RibbonSplitButtonListStyle ListStyle
            {
                get { return this._listStyle; }
                set
                {
                    // The equality guard means assigning the current value raises no notification;
                    // the same holds for the two setters below.
                    if (this._listStyle != value)
                    {
                        this._listStyle = value;
                        NotifyRibbonItemPropertyChanged(RibbonSplitButton.ListStylePropertyName);
                    }
                }
            }
            private RibbonImageSize _listImageSize = RibbonImageSize.Large;
            public RibbonImageSize ListImageSize
            {
                get { return this._listImageSize; }
                set
                {
                    if (this._listImageSize != value)
                    {
                        this._listImageSize = value;
                        NotifyRibbonItemPropertyChanged(RibbonSplitButton.ListImageSizePropertyName);
                    }
                }
            }
            private bool _isDropDown = false;
            public bool IsDropDown
            {
                get { return this._isDropDown; }
                set
                {
                    if (this._isDropDown != value)
                    {
                        this._isDropDown = value;
                        // The change is reported under IsDropDownName, whose value is
                        // "IsDropDownOpen", not the property's own name, so listeners must match
                        // that string.
                        NotifyRibbonItemPropertyChanged(RibbonSplitButton.IsDropDownName);
                    }
                }
            }

            #endregion Public Properties
        }
        #endregion //RibbonSplitButtonImpl
    }
}
