/*
 * Holds the settings and content of one ribbon toolbar and reports every change to bound listeners
 * through PropertyChanged. Each setter follows the same pattern: it compares against the stored
 * value and returns early when nothing changed, validates where limits apply, stores the value,
 * and then raises the notification using a name from the static ...PropertyName fields. The three
 * width properties constrain each other: a current width must lie between the minimum and the
 * maximum, and the two limits must stay ordered. Clone builds an instance of the same runtime type
 * and fills it through CopyFrom, which replays each value through the setters. The separator
 * helpers insert line separators into Items, either at a position or next to a matching item.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using Solvania.Internal.Windows;
using Solvania.Internal.Windows.ToolBars;
using Solvania.Private.Windows;

namespace Solvania.Windows.ToolBars
{
    /// <summary>
    /// Marks Items as the content property, so child elements written inside a ToolBarSource in
    /// XAML are added to Items.
    /// </summary>
    [ContentProperty("Items")]
    [PublicApi]
    // ReSharper disable once InheritdocConsiderUsage
    public class ToolBarSource : ICloneable, IToolBarCustomization, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised after a setter stores a changed value; the argument carries the matching static
        /// ...PropertyName string, so listeners can compare against those fields.
        /// </summary>
        [PublicApi]
        public event PropertyChangedEventHandler? PropertyChanged;

        [InternalUseOnly]
        protected void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers the method returns before any event args are allocated.
            if (PropertyChanged == null)
                return;

            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// The ID identifies the main ToolBar.  If it contains a dotted
        /// notation each element is dereferenced when the UI is
        /// Loaded to map the equivalent directory path "/" in the
        /// CustomizationProfile's map.
        /// </summary>
        [InternalUseOnly]
        [DefaultValue(null)]
        public string? Id
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    NotifyPropertyChanged(IdPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets and sets the maximum height of the ToolBar.
        /// </summary>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Instance value is set to a negative value.
        /// The height must be a non-negative number.
        /// </exception>
        [InternalUseOnly]
        [TypeConverter(typeof(LengthConverter))]
        public double Height
        {
            get { return _height; }
            set
            {
                // A value close to the stored one is ignored before validation runs, so it neither
                // throws nor raises a notification.
                if (DoubleUtil.AreClose(_height, value))
                    return;

                // Only negative values are rejected; zero is accepted.
                if (value < 0)
                    throw new ArgumentOutOfRangeException("Height values must be non-negative");

                _height = value;

                NotifyPropertyChanged(HeightPropertyName);
            }
        }

        [InternalUseOnly]
        [DefaultValue(Double.NaN)]
        [TypeConverter(typeof(LengthConverter))]
        public double CurrentWidth
        {
            get { return _currentWidth; }
            set
            {
                if (DoubleUtil.AreClose(_currentWidth, value))
                    return;
                if (value < 0)
                    throw new ArgumentOutOfRangeException("Height values must be non-negative");

                // We allow NaN as our only special constant.
                if (!Double.IsNaN(value))
                {
                    // The lower check is skipped while the minimum is NaN, and the upper check
                    // below is skipped while the maximum is positive infinity, its default.
                    // Example: with minimum 40 and maximum 200, the values 30 and 250 throw
                    // ArgumentException and 120 is stored.
                    if (!double.IsNaN(_minimumWidth) && DoubleUtil.LessThan(value, _minimumWidth))
                        throw new ArgumentException($"Current width below minimum threshold [{_minimumWidth}]");

                    if (_maximumWidth != double.PositiveInfinity && DoubleUtil.GreaterThan(value, _maximumWidth))
                        throw new ArgumentException($"Current width exceeds maximum allowable value [{_maximumWidth}]");

                }

                _currentWidth = value;

                NotifyPropertyChanged(CurrentWidthPropertyName);
            }
        }

        [InternalUseOnly]
        [DefaultValue(Double.PositiveInfinity)]
        [TypeConverter(typeof(LengthConverter))]
        public double MaximumWidth
        {
            get { return _maximumWidth; }
            set
            {
                if (DoubleUtil.AreClose(_maximumWidth, value))
                    return;
                if (value < 0)
                    throw new ArgumentOutOfRangeException("Height values must be non-negative");

                // Infinity removes the upper bound, so it is accepted whatever the minimum is; a
                // finite maximum must not fall below a non-NaN minimum. Example: with minimum 80,
                // a new maximum of 60 throws and 100 is stored.
                if (value != Double.PositiveInfinity && !Double.IsNaN(_minimumWidth) && DoubleUtil.LessThan(value, _minimumWidth))
                    throw new ArgumentException($"Current width below minimum threshold [{_minimumWidth}]");

                _maximumWidth = value;

                NotifyPropertyChanged(MaximumWidthPropertyName);
            }
        }

        [InternalUseOnly]
        [DefaultValue(0.0)]
        [TypeConverter(typeof(LengthConverter))]

        public double MinimumWidth
        {
            get { return _minimumWidth; }
            set
            {
                if (DoubleUtil.AreClose(_minimumWidth, value))
                    return;
                if (value < 0)
                    throw new ArgumentOutOfRangeException("Height values must be non-negative");

                // A new minimum must not exceed the stored maximum. Example: with maximum 200, a
                // minimum of 250 throws and 50 is stored.
                if (!double.IsNaN(value) && DoubleUtil.GreaterThan(value, _maximumWidth))
                    throw new ArgumentException($"Current width exceeds maximum allowable value [{_maximumWidth}]");

                _minimumWidth = value;

                NotifyPropertyChanged(MinimumWidthPropertyName);
            }
        }

        [InternalUseOnly]
        [DefaultValue(true)]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled == value)
                    return;
                _isEnabled = value;

                NotifyPropertyChanged(IsEnabledPropertyName);
            }
        }

        [InternalUseOnly]
        [DefaultValue(true)]
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                if (_isVisible == value)
                    return;

                _isVisible = value;

                NotifyPropertyChanged(IsVisiblePropertyName);
            }
        }

        [InternalUseOnly]
        [DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment HorizontalAlignment
        {
            get { return _horizontalAlignment; }
            set
            {
                if (_horizontalAlignment == value)
                    return;

                _horizontalAlignment = value;

                NotifyPropertyChanged(HorizontalAlignmentPropertyName);
            }
        }

        [InternalUseOnly]
        // ReSharper disable once InconsistentNaming
        public Thickness BorderThickness
        {
            get { return _borderThickness; }
            set
            {
                // Thickness compares all four sides with ==, so assigning an equal Thickness
                // raises nothing.
                if (_borderThickness == value)
                    return;

                _borderThickness = value;

                NotifyPropertyChanged(BorderThicknessPropertyName);
            }
        }

        [InternalUseOnly]
        // ReSharper disable once InconsistentNaming
        public Thickness MarginThickness
        {
            get { return _marginThickness; }
            set
            {
                if (_marginThickness == value)
                    return;

                _marginThickness = value;

                NotifyPropertyChanged(MarginThicknessPropertyName);
            }
        }

        [InternalUseOnly]
        [DefaultValue(0)]
        public int ResizePriority
        {
            get { return _resizePriority; }
            set
            {
                if (_resizePriority == value)
                    return;

                _resizePriority = value;

                NotifyPropertyChanged(ResizePriorityPropertyName);
            }
        }
        /// <summary>
        /// _minimumWidth starts at 0.0 by field default, which matches the DefaultValue on
        /// MinimumWidth; the remaining fields are declared further down.
        /// </summary>
        private double _minimumWidth;
        private HorizontalAlignment _horizontalAlignment;
        private int _resizePriority;


        [InternalUseOnly]
        public ToolBarTheme? Theme
        {
            get { return _theme; }
            set
            {
                if (_theme == value)
                    return;

                _theme = value;
                NotifyPropertyChanged(ThemePropertyName);
            }
        }

        public RibbonItemStyle QuickAccessToolBarItemStyle
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }

        /// <summary>
        /// This collection contains the RibbonItems that define the ToolBar content.
        /// </summary>
        [InternalUseOnly]
        public ValidatingRibbonItemCollection Items
        {
            get { return _items; }
            set
            {
                // The comparison is by reference, so assigning the same collection instance again
                // is a no-op.
                if (_items == value)
                    return;

                DetachItems(_items);
                _items = value;
                AttachItems(_items);

                NotifyPropertyChanged(ItemsPropertyName);
            }
        }

        [InternalUseOnly]
        public virtual RibbonItemCollection CustomizeVisibilityItems
        {
            // Returns the same _items object as Items, so changes made through either property
            // affect one list.
            get { return _items; }
        }

        [InternalUseOnly]
        [DefaultValue(false)]
        public bool AreCustomizeVisibilityItemPositionsFixed
        {
            get { return _fixedItemPositions; }
            set
            {
                if (value == _fixedItemPositions)
                    return;

                _fixedItemPositions = value;

                NotifyPropertyChanged(AreCustomizeVisibilityItemPositionsFixedPropertyName);
            }
        }

        [PrivateUseOnly]
        public RibbonToggleButton OverflowButton
        {
            // Created by a field initializer and configured in the constructor; with no setter,
            // one button object serves this source for its whole lifetime.
            get { return _overflowButton; }
        }

        [PrivateUseOnly]
        public double OverflowPanelWrapWidth
        {
            // Computed once at construction from the primary screen width minus 50; nothing here
            // recomputes it afterwards.
            get { return _overflowPanelWrapWidth; }
        }

        [InternalUseOnly]
        [DefaultValue(ToolBarPopupPlacementMode.Bottom)]
        public virtual ToolBarPopupPlacementMode OverflowPopupPlacement
        {
            // Always Bottom whatever the state; derived classes can override the getter.
            get { return ToolBarPopupPlacementMode.Bottom; }
        }

        // ReSharper disable once InconsistentNaming
        [InternalUseOnly]
        [DefaultValue(null)]
        public virtual string? CustomizeCaption
        {
            get { return _customizeCaption; }
            set
            {
                if (_customizeCaption == value)
                    return;

                _customizeCaption = value;
                NotifyPropertyChanged(CustomizeCaptionPropertyName);
            }
        }

        [PrivateUseOnly]
        public bool IsCustomizeButtonVisible
        {
            get
            {
                // Three independent reasons are checked in order: the explicit customize-command
                // flag, any customize commands, or user-controllable content that actually has
                // items. Example: with HasCustomizeCommand false, no commands,
                // CanUserControlContent true and 0 items, the result is false; adding one item
                // makes it true.
                if (_hasCustomizeCommand)
                    return true;

                if (_commands.Count > 0)
                    return true;

                // If we support customization but we don't have any ribbonItems, don't show.
                if (_canUserControlContent && _items.Count > 0)
                    return true;

                return false;
            }
        }

        [InternalUseOnly]
        [DefaultValue(ToolBarPopupPlacementMode.Bottom)]
        public virtual ToolBarPopupPlacementMode CustomizeMenuPlacement
        {
            // Fixed at Bottom, like OverflowPopupPlacement.
            get { return ToolBarPopupPlacementMode.Bottom; }
        }

        [InternalUseOnly]
        [DefaultValue(null)]
        public virtual RibbonCommandItem? CustomizeCommand
        {
            get { return _customizeCommand; }
            set
            {
                if (_customizeCommand == value)
                    return;

                _customizeCommand = value;
                NotifyPropertyChanged(CustomizeCommandPropertyName);
            }
        }

        [InternalUseOnly]
        [DefaultValue(false)]
        public virtual bool HasCustomizeCommand
        {
            get { return _hasCustomizeCommand; }
            set
            {
                if (value == _hasCustomizeCommand)
                    return;

                // IsCustomizeButtonVisible reads this flag, so the second notification lets
                // bindings on that computed property refresh.
                _hasCustomizeCommand = value;
                NotifyPropertyChanged(HasCustomizeCommandPropertyName);
                NotifyPropertyChanged(IsCustomizeButtonVisiblePropertyName);
            }
        }


        [InternalUseOnly]
        [DefaultValue(null)]
        internal virtual RibbonCommandItem? MinimizeRibbonCommand
        {
            get { return _minimizeRibbonCommand; }
            set
            {
                if (_minimizeRibbonCommand == value)
                    return;

                _minimizeRibbonCommand = value;
                NotifyPropertyChanged(MinimizeRibbonCommandPropertyName);
            }
        }

        [InternalUseOnly]
        [DefaultValue(false)]
        internal virtual bool HasMinimizeRibbonCommand
        {
            get { return _hasMinimizeRibbonCommand; }
            set
            {
                if (value == _hasMinimizeRibbonCommand)
                    return;

                // The second notification lets bindings to IsMinimizeRibbonButtonVisible refresh
                // whenever this flag changes.
                _hasMinimizeRibbonCommand = value;
                NotifyPropertyChanged(HasMinimizeRibbonCommandPropertyName);
                NotifyPropertyChanged(IsMinimizeRibbonButtonVisiblePropertyName);
            }
        }

        [InternalUseOnly]
        public virtual RibbonItemCollection CustomizeCommands
        {
            get { return _commands; }
            set
            {
                if (_commands == value)
                    return;

                // Null is replaced by a new empty collection, so the getter never returns null and
                // IsCustomizeButtonVisible and CopyCustomizeCommands can read the collection
                // without a null check.
                if (value == null)
                {
                    _commands = new RibbonItemCollection();
                }
                else
                {
                    _commands = value;
                }

                NotifyPropertyChanged(CustomizeCommandsPropertyName);
            }
        }

        [PrivateUseOnly]
        public bool AreKeyTipsSupported
        {
            get { return _areKeyTipsSupported; }
            set
            {
                if (value == _areKeyTipsSupported)
                    return;

                _areKeyTipsSupported = value;

                NotifyPropertyChanged(AreKeyTipsSupportedPropertyName);
            }
        }



        [InternalUseOnly]
        [DefaultValue(true)]
        public virtual bool CanUserControlContent
        {
            get { return _canUserControlContent; }
            set
            {
                if (value == _canUserControlContent)
                    return;

                _canUserControlContent = value;

                // IsCustomizeButtonVisible depends on this flag, so that property's notification
                // is raised as well.
                NotifyPropertyChanged(CanUserControlContentPropertyName);
                NotifyPropertyChanged(IsCustomizeButtonVisiblePropertyName);
            }
        }

        [PrivateUseOnly]
        public RibbonItem? MenuTargetRibbonItem
        {
            // Assigned only by GetContextMenuContent and cleared by ClearMenuTargetItem; there is
            // no setter.
            get { return _menuTargetRibbonItem; }
        }

        public bool IsShareButtonVisible
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }

        public ToolBarShareButton ShareButton
        {
            get { throw new Exception("NotImplementedYet"); }
            set { throw new Exception("NotImplementedYet"); }
        }


        /// <summary>
        /// The defaults are an empty Id, the menu-bar height from SystemParameters, a NaN current
        /// width (which skips the width range checks), and an unbounded maximum.
        /// </summary>
        private string? _id = String.Empty;
        private double _height = SystemParameters.MenuBarHeight;
        private double _currentWidth = Double.NaN;
        private double _maximumWidth = Double.PositiveInfinity;
        private bool _isEnabled = true;
        private bool _isVisible = true;
        private Thickness _borderThickness = new Thickness(0);
        /// <summary>
        /// Thickness arguments are left, top, right, bottom, so this gives one unit of margin at
        /// the top and at the bottom only.
        /// </summary>
        private Thickness _marginThickness = new Thickness(0, 1, 0, 1);
        private ToolBarTheme? _theme;
        /// <summary>
        /// Both collections are created eagerly, so Items and CustomizeCommands start out non-null
        /// and empty.
        /// </summary>
        private ValidatingRibbonItemCollection _items = new ValidatingRibbonItemCollection();
        private RibbonItemCollection _commands = new RibbonItemCollection();

        private RibbonToggleButton _overflowButton = new RibbonToggleButton();

        private double _overflowPanelWrapWidth = (SystemParameters.FullPrimaryScreenWidth) - 50;

        private string? _customizeCaption;
        private RibbonCommandItem? _customizeCommand;
        private RibbonCommandItem? _minimizeRibbonCommand;
        private RibbonItem? _menuTargetRibbonItem;
        private bool _areKeyTipsSupported;
        /// <summary>
        /// Content is user-controllable by default, matching DefaultValue(true) on
        /// CanUserControlContent.
        /// </summary>
        private bool _canUserControlContent = true;
        private bool _fixedItemPositions;
        private bool _hasCustomizeCommand;
        private bool _hasMinimizeRibbonCommand;


        /// <summary>
        /// The ToolBarSource identifier property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string IdPropertyName = "Id";

        /// <summary>
        /// The height property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string HeightPropertyName = "Height";

        /// <summary>
        /// The width property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string CurrentWidthPropertyName = "CurrentWidth";

        /// <summary>
        /// The maximum width property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string MaximumWidthPropertyName = "MaximumWidth";

        /// <summary>
        /// The minimum width property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string MinimumWidthPropertyName = "MinimumWidth";

        /// <summary>
        /// The tool bar source is enabled property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string IsEnabledPropertyName = "IsEnabled";

        /// <summary>
        /// The tool bar source visible property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string IsVisiblePropertyName = "IsVisible";

        /// <summary>
        /// The alignment property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string HorizontalAlignmentPropertyName = "HorizontalAlignment";

        /// <summary>
        /// The border thickness property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string BorderThicknessPropertyName = "BorderThickness";

        /// <summary>
        /// The margin thickness property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string MarginThicknessPropertyName = "MarginThickness";

        /// <summary>
        /// The priority property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string ResizePriorityPropertyName = "ResizePriority";

        /// <summary>
        /// The toolbar theme property name.
        /// </summary>
        [InternalUseOnly]
        // ReSharper disable once InconsistentNaming
        public static readonly string ThemePropertyName = "Theme";

        /// <summary>
        /// The QAT RibbonItem style property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string ToolBarItemStylePropertyName = "QuickAccessToolBarItemStyle";

        /// <summary>
        /// The toolbar items property name.
        /// </summary>
        [InternalUseOnly]
        // ReSharper disable once InconsistentNaming
        public static readonly string ItemsPropertyName = "Items";

        /// <summary>
        /// The CustomizeCaption property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string CustomizeCaptionPropertyName = "CustomizeCaption";

        /// <summary>
        /// The CustomizeCommand property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string CustomizeCommandPropertyName = "CustomizeCommand";

        /// <summary>
        /// The CustomizeCommands property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string CustomizeCommandsPropertyName = "CustomizeCommands";

        /// <summary>
        /// The MinimizeRibbonCommand property name.
        /// </summary>
        [InternalUseOnly]
        internal static readonly string
            MinimizeRibbonCommandPropertyName = "MinimizeRibbonCommand";

        /// <summary>
        /// The AreKeyTipsSupported property name.
        /// </summary>
        [InternalUseOnly]
        internal static readonly string
            AreKeyTipsSupportedPropertyName = "AreKeyTipsSupported";

        /// <summary>
        /// The AreCustomizeVisibilityItemPositionsFixed property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string
            AreCustomizeVisibilityItemPositionsFixedPropertyName = "AreCustomizeVisibilityItemPositionsFixed";

        /// <summary>
        /// The CanUserControlContent property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string
            CanUserControlContentPropertyName = "CanUserControlContent";

        /// <summary>
        /// The HasCustomizeCommand property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string HasCustomizeCommandPropertyName = "HasCustomizeCommand";


        /// <summary>
        /// The HasMinimizeRibbonCommand property name.
        /// </summary>
        [InternalUseOnly]
        internal static readonly string
            HasMinimizeRibbonCommandPropertyName = "HasMinimizeRibbonCommand"
            ;


        /// <summary>
        /// The IsCustomizeButtonVisible property name.
        /// </summary>
        [InternalUseOnly]
        internal static readonly string
            IsCustomizeButtonVisiblePropertyName = "IsCustomizeButtonVisible";

        /// <summary>
        /// The IsMinimizeRibbonButtonVisible property name.
        /// </summary>
        [InternalUseOnly]
        internal static readonly string
            IsMinimizeRibbonButtonVisiblePropertyName = "IsMinimizeRibbonButtonVisible"
            ;

        /// <summary>
        /// The IsShareButtonVisible property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string
            IsShareButtonVisiblePropertyName = "IsShareButtonVisible";

        /// <summary>
        /// The ShareButton property name.
        /// </summary>
        [InternalUseOnly]
        public static readonly string
            ShareButtonVisiblePropertyName = "ShareButton";



        [InternalUseOnly]
        public ToolBarSource()
        {
            // The overflow toggle gets a fixed Id and shows no text; every ToolBarSource gives its
            // own button this same Id.
            _overflowButton.Id = "ID_ToolBarOverflow";
            _overflowButton.ShowText = false;
            AttachItems(_items);
        }

        /// <summary>
        /// The toolbar's rules (OnCanInsertItem ... OnCanClearItems) decide each change of its items.
        /// </summary>
        private void AttachItems(ValidatingRibbonItemCollection items)
        {
            if (items == null)
            {
                return;
            }
            items.CanInsertItemEvent += OnCanInsertItem;
            items.CanSetItemEvent += OnCanSetItem;
            items.CanMoveItemEvent += OnCanMoveItem;
            items.CanRemoveItemEvent += OnCanRemoveItem;
            items.CanClearItemsEvent += OnCanClearItems;
        }

        private void DetachItems(ValidatingRibbonItemCollection items)
        {
            if (items == null)
            {
                return;
            }
            items.CanInsertItemEvent -= OnCanInsertItem;
            items.CanSetItemEvent -= OnCanSetItem;
            items.CanMoveItemEvent -= OnCanMoveItem;
            items.CanRemoveItemEvent -= OnCanRemoveItem;
            items.CanClearItemsEvent -= OnCanClearItems;
        }


        protected void AddSeparatorByItemIndex(int index)
        {
            throw new Exception("NotImplementedYet");
        }

        /// <summary>
        /// Create a clone copy of this instance and all its member collections.
        /// </summary>
        /// <returns>
        /// The cloned object.
        /// </returns>
        [InternalUseOnly]
        object ICloneable.Clone()
        {
            // Creating the instance from GetType() rather than from ToolBarSource keeps the
            // runtime type, and the virtual CopyFrom lets a derived class copy its extra state.
            // Activator.CreateInstance needs a public parameterless constructor on that type, so a
            // derived class without one makes Clone throw.
            var clone = (ToolBarSource) Activator.CreateInstance(GetType());
            clone.CopyFrom(this);
            return clone;
        }
        [InternalUseOnly]
        // ReSharper disable once ReturnTypeCanBeNotNullable
        public ToolBarSource? Clone()
        {
            // A typed wrapper around the explicit ICloneable implementation; the cast holds
            // because that implementation creates an instance of GetType().
            return (ToolBarSource) ((System.ICloneable) this).Clone();
        }

        private void CopyItems(ValidatingRibbonItemCollection items)
        {
            // Clearing first makes the result mirror the source; the same item references are
            // passed to Add, so the source and this instance end up listing the same RibbonItem
            // objects.
            Items.Clear();

            // Add each ribbonItem to this collection.
            foreach (var ribbonItem in items)
            {
                Items.Add(ribbonItem);
            }
        }

        private void CopyCustomizeCommands(RibbonItemCollection items)
        {
            // Reads the collection through the CustomizeCommands getter, which is never null
            // thanks to the field initializer and the setter's null substitution.
            CustomizeCommands.Clear();

            // Add each ribbonItem to this collection.
            foreach (var ribbonItem in items)
            {
                CustomizeCommands.Add(ribbonItem);
            }
        }

        /// <summary>
        /// Copies the content of the specified ToolBarSource (including all nested collections) into this instance.
        /// </summary>
        /// <param name="toolBarSource">ToolBarSource from which to copy.</param>
        [InternalUseOnly]
        // ReSharper disable once VirtualMemberNeverOverridden.Global
        public virtual void CopyFrom(ToolBarSource? toolBarSource)
        {
            // A null source leaves this instance unchanged instead of throwing.
            if (toolBarSource == null)
                return;

            // Every value goes through the public setters, so the equality short-circuit, the
            // validation and the PropertyChanged notifications all apply while copying.
            Id = toolBarSource.Id;
            Height = toolBarSource.Height;

            // Each width setter checks the incoming value against the limits this instance already
            // holds, so the limits are first cleared; any non-negative current width then passes,
            // and the source limits are applied after it.
            MinimumWidth = Double.NaN;
            MaximumWidth = Double.PositiveInfinity;
            CurrentWidth = toolBarSource.CurrentWidth;
            MaximumWidth = toolBarSource.MaximumWidth;

            MinimumWidth = toolBarSource.MinimumWidth;

            IsEnabled = toolBarSource.IsEnabled;
            IsVisible = toolBarSource.IsVisible;
            HorizontalAlignment = toolBarSource.HorizontalAlignment;
            BorderThickness = toolBarSource.BorderThickness;
            MarginThickness = toolBarSource.MarginThickness;
            ResizePriority = toolBarSource.ResizePriority;
            Theme = toolBarSource.Theme;

            // Items are copied into this instance's existing collection rather than adopting the
            // source's collection object, so the two instances keep separate lists.
            CopyItems(toolBarSource.Items);

            CustomizeCaption = toolBarSource.CustomizeCaption;
            // The single command is assigned by reference, while the command collection on the
            // next line is copied element by element.
            CustomizeCommand = toolBarSource.CustomizeCommand;
            CopyCustomizeCommands(toolBarSource.CustomizeCommands);
            MinimizeRibbonCommand = toolBarSource.MinimizeRibbonCommand;
            HasMinimizeRibbonCommand = toolBarSource.HasMinimizeRibbonCommand;

            AreKeyTipsSupported = toolBarSource.AreKeyTipsSupported;
            AreCustomizeVisibilityItemPositionsFixed = toolBarSource.AreCustomizeVisibilityItemPositionsFixed;
            CanUserControlContent = toolBarSource.CanUserControlContent;
            // These flags are set last; each raises an IsCustomizeButtonVisible notification when
            // it changes, by which time items and commands are already in place.
            HasCustomizeCommand = toolBarSource.HasCustomizeCommand;
        }

        internal RibbonSeparator GenerateSeparator()
        {
            // A fresh line-style separator is built on each call, so no separator instance is
            // shared between two positions.
            var retVal = new RibbonSeparator { SeparatorStyle = RibbonSeparatorStyle.Line };
            return retVal;
        }


        /// <summary>
        /// Adds a RibbonSeparator to this ToolBarSource at the top level based on the
        /// array index of the list of RibbonItems.
        /// </summary>
        /// <param name="index"></param>
        [InternalUseOnly]
        internal void AddSeparatorAtIndex(int index)
        {
            // range check
            if ((index <= 0) || (index > _items.Count()))
            {
                // Reached when index is 0 or less, or greater than Count. Accepted indexes run
                // from 1 to Count inclusive: 0 is refused, so a separator can never lead the list,
                // and Count appends at the end. Example: with 3 items, 1, 2 and 3 are allowed,
                // while 0 and 4 throw.
                throw new ArgumentException("index is Invalid");
            }

            // add the ribbon separator
            try
            {
                // Insert shifts the item already at index, and every item after it, one place to
                // the right.
                _items.Insert(index, GenerateSeparator());
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Adds a ribbonSeparator to this ToolBarSource at the top level of
        /// this lists of RibbonItems
        /// </summary>
        /// <param name="id"></param>
        [InternalUseOnly]
        public void AddSeparatorBeforeItem(string id)
        {
            // A null or empty id is refused before the scan.
            if (String.IsNullOrEmpty(id))
                throw new ArgumentException("Standard command identifier not found");

            // Find index of item
            var index = -1;
            // The loop does not stop at the first match, so when several items share the id, the
            // position of the last one is used.
            for (var nIndex = 0; nIndex < _items.Count; nIndex++)
            {
                if (id == _items[nIndex].Id)
                {
                    index = nIndex;
                }
            }

            // The separator goes to index + 1, directly after the matched item. Example: for items
            // A, B, C with the id matching B at position 1, the separator goes to 2, giving A, B,
            // separator, C. Because index + 1 is at most Count, the insert stays within range.
            if (index != -1)
            {
                // insert separator in Qat collection from toolBar source.
                _items.Insert((index + 1), GenerateSeparator());
            }
            else
            {
                // Thrown when no item carries the given id.
                throw new ArgumentException($"Collection missing item with ID {id}");
            }
        }


        [InternalUseOnly]
        public void AddSeparatorBeforeItem(RibbonItem? item)
        {
            // item.Id is read on the error path below, so a null item must be rejected first.
            if (item == null)
                throw new ArgumentNullException(nameof(item), "item can not be null");


            if (Items.Contains(item))
            {
                // For a contained item IndexOf returns 0 to Count - 1, so adding 1 always lands in
                // AddSeparatorAtIndex's accepted range of 1 to Count, placing the separator right
                // after the item. Example: the first of two items gives index 1, which puts the
                // separator between them.
                AddSeparatorAtIndex(Items.IndexOf(item) + 1);
            }

            else
                throw new ArgumentException($"Collection missing item with ID {item.Id}");
        }


        /// <summary>
        /// Clears the target item.
        /// </summary>
        [PrivateUseOnly]
        public virtual void ClearMenuTargetItem()
        {
            // Drops the reference recorded by GetContextMenuContent, so MenuTargetRibbonItem reads
            // null again.
            _menuTargetRibbonItem = null;
        }

        /// <summary>
        /// Gets the context menu content.
        /// </summary>
        /// <param name="targetItem">The target item.</param>
        /// <param name="withInQat">
        /// if set to <c>true</c> [with in qat].
        /// </param>
        /// <param name="addToQat">
        /// if set to <c>true</c> [add to qat].
        /// </param>
        /// <returns></returns>
        [PrivateUseOnly]
        internal virtual RibbonCommandItemCollection GetContextMenuContent(RibbonItem? targetItem, bool withInQat = true,
            bool addToQat = true)
        {
            // Records the target for MenuTargetRibbonItem, then returns a new empty collection on
            // each call; derived classes can override this method to fill it.
            _menuTargetRibbonItem = targetItem;

            var customizeColl = new RibbonCommandItemCollection();
            return customizeColl;
        }


        [InternalUseOnly]
        public void LoadState(string xml)
        {
            throw new MethodAccessException("NotImplementedYet");
        }

        [InternalUseOnly]
        public string SaveState()
        {
            throw new MethodAccessException("NotImplementedYet");
        }


        /// <summary>
        /// Gets the context menu content.
        /// </summary>
        /// <param name="targetItem">The target item.</param>
        /// <returns></returns>
        [PrivateUseOnly]
        public virtual RibbonCommandItemCollection GetContextMenuContent(RibbonItem targetItem)
        {
            // The menu of the toolbar's items, with the item recorded as the menu's target.
            return GetContextMenuContent(targetItem, true, true);
        }


        protected virtual void OnCanInsertItem(object? sender, ValidateItemEventArgs e)
        {
            // An item may stand in the toolbar once; null and objects that are not items are refused.
            RibbonItem item = e.Item as RibbonItem;
            if (e.Item == null)
            {
                HandleNullItemException(e);
            }
            else if (item == null)
            {
                HandleNotARibbonItemException(e);
            }
            else if (_items.Contains(item))
            {
                HandleItemExistsException(item, e);
            }
        }

        protected virtual void OnCanSetItem(object? sender, ValidateItemEventArgs e)
        {
            // A replacement follows the insert rules.
            OnCanInsertItem(sender, e);
        }

        protected virtual void OnCanMoveItem(object? sender, ValidateItemEventArgs e)
        {
            // Items keep their place among the others; any move is allowed.
        }

        protected virtual void OnCanRemoveItem(object? sender, ValidateItemEventArgs e)
        {
            RibbonItem item = e.Item as RibbonItem;
            if (item == null || !_items.Contains(item))
            {
                HandleItemNotFoundException(item, e);
            }
        }

        protected virtual void OnCanClearItems(object? sender, ValidateItemEventArgs e)
        {
            // The toolbar may be emptied.
        }


        /// <summary>
        /// Handles the null item exception.
        /// </summary>
        /// <param name="e">The instance containing the event data.</param>
        [InternalUseOnly]
        // ReSharper disable once UnusedMember.Local
        protected void HandleNullItemException(ValidateItemEventArgs e)
        {
            e.IsValid = false;
            e.Exception = new ArgumentNullException("item", "A toolbar cannot hold a null item.");
        }

        /// <summary>
        /// Handles the not a ribbon item exception.
        /// </summary>
        /// <param name="e">The instance containing the event data.</param>
        [InternalUseOnly]
        // ReSharper disable once UnusedMember.Local
        protected void HandleNotARibbonItemException(ValidateItemEventArgs e)
        {
            e.IsValid = false;
            e.Exception = new ArgumentException("A toolbar holds RibbonItem objects only.", "item");
        }

        /// <summary>
        /// Handles the item exists exception.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="e">The instance containing the event data.</param>
        [InternalUseOnly]
        // ReSharper disable once UnusedMember.Local
        protected void HandleItemExistsException(RibbonItem item, ValidateItemEventArgs e)
        {
            e.IsValid = false;
            e.Exception = new InvalidOperationException("The item " + item.Id + " is already in the toolbar.");
        }

        /// <summary>
        /// Handles the item not found exception.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="e">The instance containing the event data.</param>
        [InternalUseOnly]
        // ReSharper disable once UnusedMember.Local
        protected void HandleItemNotFoundException(RibbonItem item, ValidateItemEventArgs e)
        {
            e.IsValid = false;
            e.Exception = new InvalidOperationException("The item " + item?.Id + " is not in the toolbar.");
        }

        [InternalUseOnly]
        protected void CopyCollection(RibbonItemCollection target, RibbonItemCollection source)
        {
            target.Clear();
            foreach (RibbonItem item in source)
            {
                target.Add(item);
            }
        }
    }
}
