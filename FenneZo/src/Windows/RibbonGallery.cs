/*
 * Defines a ribbon gallery, a combo-derived control whose state lives in a nested implementation
 * object. Each public property forwards to that object, which stores the value and raises a ribbon
 * item property-change notification only when the value actually changes. The display mode decides
 * which sub-panel style the gallery reports, and the implementation rejects separators added to
 * its menu items. The constructor must create the implementation first, because the Impl accessor
 * throws when it is absent or of another type.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Collections.Specialized;

namespace Solvania.Windows;

[PublicApi]
public class RibbonGallery : RibbonCombo
{
    [PublicApi]
    public RibbonGallery()
    {
        // This runs before any property accessor can reach Impl, which would otherwise throw.
        InitImpl();
    }

    [HcUseOnly]
    override internal void InitImpl()
    {
        // If an implementation already exists, it is kept, so CheckImpl runs only for one created
        // here.
        if (_impl == null)
        {
            _impl = new RibbonGalleryImpl(this);
            CheckImpl();
        }
    }

    /// <summary>
    /// The `as` cast yields null for both a missing implementation and one of another type, such as
    /// a plain RibbonComboImpl, so either case throws here.
    /// </summary>
    [HcUseOnly]
    internal RibbonGalleryImpl Impl => _impl as RibbonGalleryImpl ??
        throw new ArgumentException("_impl is not RibbonGalleryImpl!");
    
    /// <summary>
    /// The property-name constants are the strings passed to NotifyRibbonItemPropertyChanged, so
    /// listeners can compare against them.
    /// </summary>
    [PublicApi]
    public static readonly string DisplayModePropertyName = "DisplayMode";
    [PublicApi, DefaultValue(GalleryDisplayMode.Window)]
    public GalleryDisplayMode DisplayMode
    {
        get => Impl.DisplayMode;
        set => Impl.DisplayMode = value;
    }

    [PublicApi]
    public static readonly string ItemWidthPropertyName = "ItemWidth";
    /// <summary>
    /// The NaN default matches the initial value of the implementation's width field.
    /// </summary>
    [PublicApi, DefaultValue(double.NaN), TypeConverterAttribute(typeof(LengthConverter))]
    public double ItemWidth
    {
        get => Impl.ItemWidth;
        set => Impl.ItemWidth = value;
    }

    [PublicApi]
    public static readonly string ItemHeightPropertyName = "ItemHeight";
    [PublicApi, DefaultValue(double.NaN), TypeConverterAttribute(typeof(LengthConverter))]
    public double ItemHeight
    {
        get => Impl.ItemHeight;
        set => Impl.ItemHeight = value;
    }

    private bool IsItemTextVisible
    {
        get => Impl.IsItemTextVisible;
        set => Impl.IsItemTextVisible = value;
    }

    [PrivateUseOnly]
    public int RowsInWindowMode
    {
        get => throw new Exception("NotImplementedYet");
        set => throw new Exception("NotImplementedYet");
    }
    
    [PublicApi]
    public override void CopyFrom(RibbonItem source)
    {
        base.CopyFrom(source);
    }

    [PublicApi]
    public override RibbonSupportedSubPanelStyle SupportedSubPanel => Impl.SupportedSubPanel;

    [HcUseOnly]
    internal class RibbonGalleryImpl : RibbonCombo.RibbonComboImpl
    {
        GalleryDisplayMode _displayMode = GalleryDisplayMode.Window;
        double _itemWidth = double.NaN;
        double _itemHeight = double.NaN;
        bool _isItemTextVisible = false;

        public RibbonGalleryImpl(RibbonItem item) : base(item)
        {
            // The combined flags let the gallery change size and resize its width.
            ResizeStyle = RibbonItemResizeStyles.ChangeSize | RibbonItemResizeStyles.ResizeWidth;
            // Subscribing here means every later insertion into the inherited MenuItems is checked
            // by Items_CollectionChanged.
            MenuItems.CollectionChanged += Items_CollectionChanged;
        }

        public override void CopyFrom(RibbonItem.RibbonItemImpl impl)
        {
            base.CopyFrom(impl);

            // Only another gallery implementation supplies these fields; any other source
            // contributes just the base state.
            if (impl is RibbonGalleryImpl rgi)
            {
                _displayMode = rgi._displayMode;
                _itemHeight = rgi._itemHeight;
                _itemWidth = rgi.ItemWidth;
                _isItemTextVisible = rgi._isItemTextVisible;
                CommandHandler = rgi.CommandHandler;
            }
        }

        protected override void OnDependencyPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnDependencyPropertyChanged(e);
        }
        
        public GalleryDisplayMode DisplayMode
        {
            get => _displayMode;
            set
            {
                if (_displayMode != value)
                {
                    _displayMode = value;
                    NotifyRibbonItemPropertyChanged(DisplayModePropertyName);
                }
            }
        }

        /// <summary>
        /// For example, SmallButton or LargeButton yields RibbonRowPanel, while Window falls
        /// through to the combo's own answer.
        /// </summary>
        public override RibbonSupportedSubPanelStyle SupportedSubPanel => 
            DisplayMode switch
            {
                GalleryDisplayMode.LargeButton => RibbonSupportedSubPanelStyle.RibbonRowPanel,
                GalleryDisplayMode.SmallButton => RibbonSupportedSubPanelStyle.RibbonRowPanel,
                _ => base.SupportedSubPanel
            };

        public double ItemWidth
        {
            get => _itemWidth;
            set
            {
                // NaN never equals itself, so assigning NaN while the width is already NaN passes
                // this test and still raises a notification.
                if (_itemWidth != value)
                {
                    _itemWidth = value;
                    NotifyRibbonItemPropertyChanged(ItemWidthPropertyName);
                }
            }
        }

        public double ItemHeight
        {
            get => _itemHeight;
            set
            {
                if (_itemHeight != value)
                {
                    _itemHeight = value;
                    NotifyRibbonItemPropertyChanged(ItemHeightPropertyName);
                }
            }
        }

        public bool IsItemTextVisible
        {
            get => _isItemTextVisible;
            set
            {
                if (_isItemTextVisible != value)
                {
                    _isItemTextVisible = value;
                    NotifyRibbonItemPropertyChanged(nameof(IsItemTextVisible));
                }
            }
        }

        private void Items_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // Remove and Reset events carry no NewItems and pass unchecked; Add and Replace events
            // have every new item inspected.
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is RibbonSeparator)
                        throw new InvalidOperationException("Gallery controls prohibit RibbonSeparator insertion");
                }
            }
        }
    }
}
