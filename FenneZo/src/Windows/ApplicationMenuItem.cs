/*
 * Extends a ribbon menu item with the extra state an application-menu entry needs: split-button
 * display and its key tip, pinning flags and order, a description line limit, grouping and a
 * shortcut string. Most setters store the value and raise PropertyChanged only on a real change;
 * GroupNameInternal and MaxPinOrder store their values silently. TopListView and BottomListView
 * lazily wrap the inherited Items in collection views and cache them for later reads.
 */
using System.Windows.Data;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Solvania.Windows;

/// <summary>
/// ApplicationMenu command element.
/// All of the main ribbon ApplicationMenuItem talk to the same command
/// </summary>
#region Public API
[PublicApi]
public class ApplicationMenuItem : RibbonMenuItem
{
    #region Dependency property

    #region	IsSplit (Get Put property)

    /// <summary>
    /// Dependency property used to specify whether the item is rendered as a split button.
    /// </summary>
    [PublicApi]
    public static readonly string IsSplitPropertyName = nameof(IsSplit);
    private bool _isSplit = false;
    /// <summary>
    /// Gets or sets whether the item is rendered as a split button.
    /// </summary>
    [DefaultValue(false)]
    [PublicApi]
    public bool IsSplit
    {
        get => _isSplit;
        set
        {
            if (_isSplit != value)
            {
                _isSplit = value;
                NotifyPropertyChanged(IsSplitPropertyName);
            }
        }
    }

    #endregion

    #region	SplitKeyTip (Get Put property)

    /// <summary>
    /// SplitKeyTip element.
    /// </summary>
    [PublicApi]
    public static readonly string SplitKeyTipPropertyName = nameof(SplitKeyTip);
    /// <summary>
    /// The backing value holds the truncated form, so it never has more than three characters.
    /// </summary>
    private string? _splitKeyTip;
    /// <summary>
    /// Gets or sets that key tip shown when application button is set to type SplitButton.
    /// </summary>
    [DefaultValue(null)]
    [PublicApi]
    public string? SplitKeyTip
    {
        get => _splitKeyTip;
        set
        {
            // The early return compares the raw value with the stored one, so setting "OPEN" twice
            // compares "OPEN" with "OPE" and notifies again.
            if (value == _splitKeyTip) { return; }
            // Null passes through unchanged because null?.Length > 3 is false; longer values keep
            // their first three characters, so "OPEN" becomes "OPE".
            _splitKeyTip = value?.Length > 3 ? value.Substring(0, 3) : value;
            NotifyPropertyChanged(SplitKeyTipPropertyName);
        }
    }

    #endregion

    #region	IsPinable / IsPinned (Get Put properties)

    /// <summary>
    /// Dependency property used to specify whether the item is pinable.
    /// </summary>
    [InternalUseOnly]
    public static readonly string IsPinablePropertyName = nameof(IsPinable);
    /// <summary>
    /// Pinning is off by default; IsPinable and IsPinned are independent flags, and neither setter
    /// changes the other.
    /// </summary>
    private bool _isPinable = false;
    [PublicApi]
    public static readonly string AppearsOnTop = "_AppearsOnTop_";
    /// <summary>
    /// Gets or sets whether the item is pinable.
    /// </summary>
    [InternalUseOnly]
    [DefaultValue(false)]
    public bool IsPinable
    {
        get => _isPinable;
        set
        {
            if (_isPinable != value)
            {
                _isPinable = value;
                NotifyPropertyChanged(IsPinablePropertyName);
            }
        }
    }

    /// <summary>
    /// Dependency property used to specify whether the item is pinned.
    /// </summary>
    [InternalUseOnly]
    public static readonly string IsPinnedPropertyName = nameof(IsPinned);
    private bool _isPinned = false;
    /// <summary>
    /// Gets or sets whether the item is pinned.
    /// </summary>
    [InternalUseOnly]
    [DefaultValue(false)]
    public bool IsPinned
    {
        get => _isPinned;
        set
        {
            if (_isPinned != value)
            {
                _isPinned = value;
                NotifyPropertyChanged(IsPinnedPropertyName);
            }
        }
    }

    [PrivateUseOnly]
    public static readonly string PinOrderPropertyName = nameof(PinOrder);
    /// <summary>
    /// -1 is the value before any order is assigned; the setter notifies on every real change.
    /// </summary>
    private int _pinOrder = -1;
    [DefaultValue(-1)]
    [PrivateUseOnly]
    public int PinOrder
    {
        get => _pinOrder;
        set
        {
            if (_pinOrder != value)
            {
                _pinOrder = value;
                NotifyPropertyChanged(PinOrderPropertyName);
            }
        }
    }

    /// <summary>
    /// Static, so one value is shared by every ApplicationMenuItem in the process; changes raise no
    /// notification.
    /// </summary>
    private static int _maxPinOrder = 0;
    [PrivateUseOnly]
    internal static int MaxPinOrder
    {
        get => _maxPinOrder;
        set
        {
            if (_maxPinOrder != value)
            {
                _maxPinOrder = value;
            }
        }
    }

    #endregion

    #region	MaxDescriptionLines (Get Put property)

    /// <summary>
    /// Zero by default; the setter accepts any int, negatives included.
    /// </summary>
    private int _maxDescriptionLines = 0;
    /// <summary>
    /// Gets or sets the max lines of description when in tooltip or colored section.
    /// </summary>
    [DefaultValue(0)]
    [PublicApi]
    public int MaxDescriptionLines
    {
        get => _maxDescriptionLines;
        set
        {
            if (_maxDescriptionLines != value)
            {
                _maxDescriptionLines = value;
                // Notifies with a literal name that matches nameof(MaxDescriptionLines).
                NotifyPropertyChanged("MaxDescriptionLines");
            }
        }
    }

    #endregion

    #endregion

    #region ApplicationMenuTopListView (Get property)
    /// <summary>
    /// Stays null until TopListView is first read.
    /// </summary>
    private ListCollectionView? _topListView = null;
    /// <summary>
    /// Gets the Observable list of commands that will be shown on the top of the Application menu.
    /// </summary>
    [PrivateUseOnly]
    public ListCollectionView TopListView
    {
        get
        {
            // Created on first read and cached; later reads return the same view, so sorting,
            // filtering or grouping applied to it persist.
            if (_topListView == null)
            {
                _topListView = new(Items);
                _topListView.Refresh(); // refresh is needed for the list to be properly bound to the ItemSource
            }
            return _topListView;
        }
    }

    #endregion

    #region ApplicationMenuBottomListView (Get property)
    private ListCollectionView? _bottomListView = null;
    /// <summary>
    /// Gets the Observable list of commands that will be shown on the bottom of the Application menu.
    /// </summary>
    [PrivateUseOnly]
    public ListCollectionView BottomListView
    {
        get
        {
            if (_bottomListView == null)
            {
                // A separate view over the same Items, so it can be filtered or sorted
                // independently of TopListView while sharing the underlying items.
                _bottomListView = new(Items);
                _bottomListView.Refresh();
            }
            return _bottomListView;
        }
    }

    #endregion

    #region GroupNameInternal (Get Set property)
    private string? _groupNameInternal = null;
    [PrivateUseOnly]
    public string? GroupNameInternal
    {
        get => _groupNameInternal;
        set
        {
            // Changes are stored without raising PropertyChanged, so bindings to this property do
            // not refresh on their own.
            if (_groupNameInternal != value)
            {
                _groupNameInternal = value;
            }
        }
    }

    #endregion

    #region Shortcut

    private string? _shortcut;
    /// <summary>
    /// Gets or sets shortcut string.
    /// </summary>
    [DefaultValue(null)]
    [PrivateUseOnly]
    public string? Shortcut
    {
        get => _shortcut;
        set
        {
            // The != operator on strings compares text, so assigning equal text does not notify
            // again.
            if (_shortcut != value)
            {
                _shortcut = value;
                NotifyPropertyChanged(nameof(Shortcut));
            }
        }
    }
    #endregion

    #region Constructor and default template

    /// <summary>
    /// Class ctor.
    /// </summary>
    public ApplicationMenuItem()
    {
    }

    #endregion
}
#endregion
