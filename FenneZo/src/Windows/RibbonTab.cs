/*
 * Models one ribbon tab: observable properties, a collection of panels, and the activation rules
 * that keep the owning RibbonControl's ActiveTab and LastActiveTab consistent. Setting IsVisible
 * or IsActive goes through IsCanActivate, UpdateRibbonActiveTab and SaveLastActiveTab, which read
 * and write the control's active-tab state. Hiding the active tab therefore hands activation to
 * another contextual tab, to the remembered platform tab or to the control's next best choice.
 * Lookups walk Panels in order and delegate item searches to each panel. Cloning builds an
 * instance of the runtime type and copies through CopyFrom, and host events reach the tab's own
 * subscribers before its panels.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Solvania.Internal.Windows;
using Solvania.Private.Windows;

namespace Solvania.Windows;

#region Public API
/// <summary>
/// Class to define a Tab
/// This is cloneable to support binding at the same time keeping each
/// instance separate
/// </summary>
[ContentProperty("Panels")]
[SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Will not be instantiated by control")]
[PublicApi]
public class RibbonTab : ICloneable, IRibbonContentUid, INotifyPropertyChanged, IRibbonHighlightable
{
    #region Property name static variables

    /// <summary>
    /// IsVisible Property Name
    /// </summary>
    [PublicApi]
    public static readonly string IsVisiblePropertyName = "IsVisible";

    /// <summary>
    /// IsEnabled Property Name
    /// </summary>
    [InternalUseOnly]
    public static readonly string IsEnabledPropertyName = "IsEnabled";

    /// <summary>
    /// Ribbon IsPanelEnabled Property Name
    /// </summary>
    [InternalUseOnly]
    public static readonly string IsPanelEnabledPropertyName = "IsPanelEnabled";

    /// <summary>
    /// IsAnonymous Property Name
    /// </summary>
    [InternalUseOnly]
    public static readonly string IsAnonymousPropertyName = "IsAnonymous";

    /// <summary>
    /// IsActive Property Name
    /// </summary>
    [PublicApi]
    public static readonly string IsActivePropertyName = "IsActive";

    /// <summary>
    /// IsContextualTab Property Name
    /// </summary>
    [InternalUseOnly]
    public static readonly string IsContextualTabPropertyName = "IsContextualTab";

    /// <summary>
    /// IsMergedContextualTab Property Name
    /// </summary>
    [InternalUseOnly]
    public static readonly string IsMergedContextualTabPropertyName = "IsMergedContextualTab";

    /// <summary>
    /// Id Property Name
    /// </summary>
    [PublicApi]
    public static readonly string IdPropertyName = "Id";

    /// <summary>
    /// Title Property Name
    /// </summary>
    [PublicApi]
    public static readonly string TitlePropertyName = "Title";

    /// <summary>
    /// Name Property Name
    /// </summary>
    [PublicApi]
    public static readonly string NamePropertyName = "Name";

    /// <summary>
    /// Description Property Name
    /// </summary>
    [PublicApi]
    public static readonly string DescriptionPropertyName = "Description";

    /// <summary>
    /// KeyTip Property Name
    /// </summary>
    [PublicApi]
    public static readonly string KeyTipPropertyName = "KeyTip";

    /// <summary>
    /// Tag Property Name
    /// </summary>
    [PublicApi]
    public static readonly string TagPropertyName = "Tag";

    /// <summary>
    /// AutomationName Property Name
    /// </summary>
    [InternalUseOnly]
    public static readonly string AutomationNameName = "AutomationName";

    /// <summary>
    /// Highlight Property Name
    /// </summary>
    [PublicApi]
    public static readonly string HighlightPropertyName = "Highlight";

    /// <summary>
    /// AllowTearOffContextualPanels Property Name
    /// </summary>
    [PublicApi]
    public static readonly string AllowTearOffContextualPanelsPropertyName = "AllowTearOffContextualPanels";

    /// <summary>
    /// Theme Property Name
    /// </summary>
    [InternalUseOnly]
    public static readonly string ThemePropertyName = "Theme";

    /// <summary>
    /// IsHighlightedForDrop Property Name
    /// </summary>
    private static readonly string IsHighlightedForDropPropertyName = "IsHighlightedForDrop";

    #endregion
    #region Field used to store Property values

    #region -     field _isVisible

    /// <summary>
    /// Tabs start visible, enabled and with enabled panels; the other flags start false.
    /// </summary>
    private bool _isVisible = true;

    #endregion
    #region -     field _isEnabled

    private bool _isEnabled = true;

    #endregion

    #region -     field _isPanelEnabled

    private bool _isPanelEnabled = true;

    #endregion
    #region -     field _isActive

    /// <summary>
    /// Backing value of IsActive; written only by the IsActive setter, after its activation checks
    /// pass.
    /// </summary>
    private bool _isActive;

    #endregion
    #region -     field _isContextualTab

    private bool _isContextualTab;

    #endregion
    #region -     field _isMergedContextualTab

    private bool _isMergedContextualTab;

    #endregion
    #region -     field _id

    private string? _id;

    #endregion
    #region -     field _tabTitle

    private string? _tabTitle;

    #endregion
    #region -     field _name

    private string? _tabName;

    #endregion
    #region -     field _description

    private string? _tabDescription;

    #endregion
    #region -     field _keyTip

    private string? _keyTip;

    #endregion
    #region -     field _ribbonControl

    /// <summary>
    /// Owning control, assigned internally; while it is null every activation routine skips the
    /// control bookkeeping and only the local flags change.
    /// </summary>
    private RibbonControl? _ribbonControl;

    #endregion

    #region -     field _tag

    private object? _tag;

    #endregion
    #region -     field _highlight

    private HighlightMode _highlight = HighlightMode.None;

    #endregion
    #region -     field _panels

    /// <summary>
    /// Readonly, so the panel collection instance is stable; CopyPanels refills it in place.
    /// </summary>
    private readonly RibbonPanelCollection _panels = new();

    #endregion
    #region -     field _bIsHighlightedForDrop

    private bool _bIsHighlightedForDrop = false;

    #endregion

    #endregion
    #region accessors

    #region	+	public property IsVisited
    /// <summary>
    /// Read only property used to check if Ribbon Tab has been activated and visited.
    /// </summary>
    public bool IsVisited { get; private set; }
    #endregion

    #region	+	public property IsEnabled
    /// <summary>
    /// Gets or sets whether the Ribbon Tab is enabled.
    /// </summary>
    [DefaultValue(true)]
    [InternalUseOnly]
    public bool IsEnabled
    {
        get => _isEnabled;
        set
        {
            if (_isEnabled != value)
            {
                _isEnabled = value;
                NotifyPropertyChanged(IsEnabledPropertyName);
            }
        }
    }
    #endregion

    #region	+	public property IsPanelEnabled
    /// <summary>
    /// Gets or sets whether the panels of the Ribbon Tab are enabled.
    /// </summary>
    [DefaultValue(true)]
    [InternalUseOnly]
    public bool IsPanelEnabled
    {
        get => _isPanelEnabled;
        set
        {
            if (_isPanelEnabled != value)
            {
                _isPanelEnabled = value;
                NotifyPropertyChanged(IsPanelEnabledPropertyName);
            }
        }
    }
    #endregion

    #region	+	public property Title
    /// <summary>
    /// Gets or sets the title shown on the tab.
    /// </summary>
    [DefaultValue(null)]
    [PublicApi]
    public string? Title
    {
        get => _tabTitle;
        set
        {
            if (_tabTitle != value)
            {
                _tabTitle = value;
                NotifyPropertyChanged(TitlePropertyName);
                // Only one of Title and Id drives AutomationName, chosen by
                // ComponentManager.ForceAutomationIdAsAutomationName; when the flag is off a title
                // change also announces AutomationName, and the Id setter does the opposite.
                if (!ComponentManager.ForceAutomationIdAsAutomationName)
                {
                    NotifyPropertyChanged(AutomationNameName);
                }
            }
        }
    }
    #endregion

    #region	+	public property Name
    /// <summary>
    /// Gets or sets the name of the tab.
    /// </summary>
    [DefaultValue(null)]
    [PublicApi]
    public string? Name
    {
        get => _tabName;
        set
        {
            if (_tabName != value)
            {
                _tabName = value;
                NotifyPropertyChanged(NamePropertyName);
            }
        }
    }
    #endregion

    #region	+	public property Description
    /// <summary>
    /// Gets or sets the description of the tab.
    /// </summary>
    [DefaultValue(null)]
    [PublicApi]
    public string? Description
    {
        get => _tabDescription;
        set
        {
            if (_tabDescription != value)
            {
                _tabDescription = value;
                NotifyPropertyChanged(DescriptionPropertyName);
            }
        }
    }
    #endregion

    #region	+	public property Id
    /// <summary>
    /// Gets or sets the id of the tab.
    /// </summary>
    [DefaultValue(null)]
    [PublicApi]
    public string? Id
    {
        get => _id;
        set
        {
            if (_id != value)
            {
                _id = value;
                NotifyPropertyChanged(IdPropertyName);
                // Mirror of the Title setter: with the flag on, it is id changes that announce
                // AutomationName.
                if (ComponentManager.ForceAutomationIdAsAutomationName)
                {
                    NotifyPropertyChanged(AutomationNameName);
                }
            }
        }
    }
    #endregion

    #region	+	public property IsVisible

    /// <summary>
    /// gets or sets if the Ribbon Tab is visible or hidden
    /// </summary>
    [DefaultValue(true)]
    [PublicApi]
    public bool IsVisible
    {
        get => _isVisible;
        set
        {
            // Unchanged values return early, so no notification is raised and the active tab is
            // not moved.
            if (_isVisible == value)
            {
                return;
            }

            // The field is updated before the activation logic runs, so IsCanActivate and any
            // activation attempt below already see the new visibility; a tab that is being hidden
            // cannot reactivate itself.
            _isVisible = value;

            // Hiding the currently active tab must hand activation elsewhere; hiding an inactive
            // tab skips both branches and only notifies.
            if (IsActive && !_isVisible)// current tab
            {
                if (IsContextualTab)// current contextual
                {
                    RibbonTab? currentContextual = null;
                    // Scanning from the end picks the last visible contextual tab other than this
                    // one. With no control the count is 0, so the loop does not run, and neither
                    // fallback below can fire because both need a control or a found tab.
                    for (int i = (RibbonControl?.Tabs.Count ?? 0) - 1; i >= 0; i--)
                    {
                        if (RibbonControl!.Tabs[i].IsContextualTab
                            && RibbonControl.Tabs[i].IsVisible
                            && RibbonControl.Tabs[i] != this)
                        {
                            currentContextual = RibbonControl.Tabs[i];
                            break;
                        }
                    }
                    // Preference order is another visible contextual tab first, then the
                    // remembered platform tab if it is still visible; if neither exists, nothing
                    // is activated here. With tabs Home, Draw (contextual) and Edit (contextual),
                    // and Edit active and being hidden, the scan from the end skips Edit and finds
                    // Draw, which becomes active.
                    if ((currentContextual == null)
                        && (RibbonControl != null)
                        && (RibbonControl.LastActiveTab != null)
                        && RibbonControl.LastActiveTab.IsVisible)
                    {
                        // restore the last active platform tab
                        RibbonControl.LastActiveTab.IsActive = true;
                    }
                    else if (currentContextual != null)
                    {
                        // there is other active contextual tab
                        currentContextual.IsActive = true;
                    }
                }
                else // current platform
                {
                    // When this tab is in the control's Tabs, clearing IsActive runs
                    // UpdateRibbonActiveTab(false), which empties ActiveTab if this tab held it;
                    // the control then picks a replacement through GetNextBestActiveTab.
                    IsActive = false;
                    if (RibbonControl is not null)
                    {
                        RibbonControl.ActiveTab = RibbonControl!.GetNextBestActiveTab();
                    }
                }
            }
            else if (_isVisible)
            {
                RibbonControl? ribbonControl = RibbonControl;
                if (ribbonControl != null)
                {
                    // Called while ActiveTab still holds the previous tab, so a contextual tab
                    // being shown records the platform tab that was active into LastActiveTab.
                    SaveLastActiveTab();
                    // A newly shown tab takes activation only when nothing is active; otherwise
                    // the current tab keeps it.
                    if (ribbonControl.ActiveTab == null)
                    {
                        IsActive = true;
                    }

                    ICollectionView cw = ribbonControl.MainTabs.View;
                    // An empty MainTabs view makes this tab the active tab directly, assigning
                    // ActiveTab without going through IsActive or its activation checks.
                    if (cw.IsEmpty)
                    {
                        RibbonControl.ActiveTab = this;
                    }
                }
            }
            // Raised after all activation changes, so IsVisible listeners observe the already
            // updated active tab.
            NotifyPropertyChanged(IsVisiblePropertyName);
        }
    }

    /// <summary>
    /// True when the tab may become active: it must be visible and must not be a merged contextual
    /// tab. Visible, contextual and merged gives false; visible, contextual and not merged gives
    /// true.
    /// </summary>
    internal bool IsCanActivate
    {
        get
        {
            if (!IsVisible)
            {
                return false;
            }
            else
            {
                return !(IsContextualTab && IsMergedContextualTab);
            }
        }
    }


    /// <summary>
    /// Pushes this tab's new IsActive value into the control. SaveLastActiveTab runs first, while
    /// ActiveTab still names the outgoing tab, so the platform tab being left can be remembered.
    /// Deactivation clears ActiveTab only when this tab holds it, so deactivating a background tab
    /// never wipes another tab's selection.
    /// </summary>
    private void UpdateRibbonActiveTab(bool active)
    {
        if (RibbonControl != null)
        {
            SaveLastActiveTab();
            if (active)
            {
                RibbonControl.ActiveTab = this;
            }
            else if (RibbonControl.ActiveTab == this)
            {
                RibbonControl.ActiveTab = null;
            }
        }
    }

    #endregion
    #region	+	public property IsActive
    /// <summary>
    /// Gets or sets whether the Ribbon Tab is active.
    /// </summary>
    [DefaultValue(false)]
    [PublicApi]
    public bool IsActive
    {
        get => _isActive;
        set
        {
            // Re-assigning the current value never notifies. For an attached tab that is already
            // active it still latches IsVisited, so a tab whose active flag was set without
            // passing through the change path below is counted as visited.
            if (_isActive == value)
            {
                if (RibbonControl == null)
                {
                    return;
                }
                else if (value && !IsVisited)
                { //was activated from initialize, ensure it is set to be visited.
                    IsVisited = true;
                }
                return;
            }
            else
            {
                // Activating a hidden tab or a merged contextual tab is dropped silently: the
                // field does not change and no event is raised. Deactivation is always allowed.
                if (!IsCanActivate && value)
                {
                    return;
                }

                _isActive = value;
                if (RibbonControl != null)
                {
                    // The control is updated only if this exact instance is in its Tabs; a tab
                    // that still points at a control it is not listed in changes only its own
                    // flag.
                    foreach (RibbonTab t in RibbonControl.Tabs)
                    {
                        if (t == this)
                        {
                            UpdateRibbonActiveTab(value);
                            break;
                        }
                    }
                }

                // IsVisited latches: once true it stays true through later deactivation.
                IsVisited = value || IsVisited;
                NotifyPropertyChanged(IsActivePropertyName);
            }
        }
    }
    #endregion

    #region	+	public property KeyTip
    /// <summary>
    /// Gets or sets the keytip to be used when the ribbon is activated by a keyboard.
    /// </summary>
    [DefaultValue(null)]
    [PublicApi]
    public string? KeyTip
    {
        get => _keyTip;
        set
        {
            // A null value is ignored, so KeyTip cannot be cleared back to null through this
            // setter.
            if (value == null
                || (_keyTip == value))
            {
                return;
            }

            // Key tips are capped at three characters: "FILE" is stored as "FIL", while "AB" is
            // stored as "AB".
            if (value.Length > 3)
            {
                _keyTip = (value.Substring(0, 3));
            }
            else
            {
                _keyTip = value;
            }
            NotifyPropertyChanged(KeyTipPropertyName);
        }
    }

    #endregion

    #region	+	public property Tag
    /// <summary>
    /// Gets or sets user define data.
    /// </summary>
    [DefaultValue(null)]
    [PublicApi]
    public object? Tag
    {
        get => _tag;
        set
        {
            // Reference comparison: a different instance with equal content still raises a change.
            if (_tag != value)
            {
                _tag = value;
                NotifyPropertyChanged(TagPropertyName);
            }
        }
    }

    #endregion

    #region	+	public property Aliases
    /// <summary>
    /// Gets the other ids the tab is known by (the aliases of the tab it is built from).
    /// </summary>
    [PublicApi]
    public System.Collections.ObjectModel.Collection<string> Aliases { get; } = new System.Collections.ObjectModel.Collection<string>();

    /// <summary>
    /// Returns whether alias is one of the tab's aliases.
    /// </summary>
    [PublicApi]
    public bool HasAlias(string alias) => Aliases.Contains(alias);

    #endregion
    #region	+	public property Highlight
    /// <summary>
    ///Gets or sets whether the tab is highlighted.
    /// </summary>
    [DefaultValue(false)]
    [PublicApi]
    public HighlightMode Highlight
    {
        get => _highlight;
        set
        {
            if (_highlight != value)
            {
                _highlight = value;
                NotifyPropertyChanged(HighlightPropertyName);
            }
        }
    }

    #endregion

    #region	+	public property Data

    #region	+	public property Panels
    /// <summary>
    /// Collection of panels contained on the tab.
    /// </summary>
    [PublicApi]
    public RibbonPanelCollection Panels => _panels;

    #endregion

    #region - private property RibbonControl
    /// <summary>
    /// Gets and Sets the <c>RibbonControl</c> that contains this Ribbon Tab.
    /// </summary>
    [PrivateUseOnly]
    public RibbonControl? RibbonControl
    {
        get => _ribbonControl;
        internal set
        {
            // set it to the ribbon this one was added to.
            if (_ribbonControl != value)
            {
                // No PropertyChanged is raised for the owning control, so nothing bound to this
                // tab is told when it moves to another control.
                _ribbonControl = value;
            }
        }
    }
    #endregion

    #region	+	set property IsContextualTab
    /// <summary>
    /// Gets or Sets whether this tab represents a contextual tab, contextual tabs are displayed
    /// bolder and have their id shown under the tab.
    /// coming from application quicktoolbar bar
    /// </summary>
    [DefaultValue(false)]
    [InternalUseOnly]
    public bool IsContextualTab
    {
        get => _isContextualTab;
        set
        {
            if (_isContextualTab != value)
            {
                _isContextualTab = value;
                NotifyPropertyChanged(IsContextualTabPropertyName);
            }
        }
    }

    #endregion

    #region + public property IsMergedContextualTab
    /// <summary>
    /// Read-only property specifies whether the current RibbonTab is
    /// contextual and visually merged with the RibbonTab preceding it.
    /// </summary>
    [DefaultValue(false)]
    [InternalUseOnly]
    public bool IsMergedContextualTab
    {
        get => _isMergedContextualTab;
        set
        {
            if (_isMergedContextualTab != value)
            {
                _isMergedContextualTab = value;
                NotifyPropertyChanged(IsMergedContextualTabPropertyName);
            }
        }
    }
    #endregion

    #region + public property IsHighlightedForDrop
    /// <summary>
    /// Gets or sets whether the tab is highlighted as a drop target.
    /// </summary>
    [PrivateUseOnly]
    public bool IsHighlightedForDrop
    {
        get => _bIsHighlightedForDrop;
        set
        {
            if (_bIsHighlightedForDrop != value)
            {
                _bIsHighlightedForDrop = value;
                NotifyPropertyChanged(IsHighlightedForDropPropertyName);
            }
        }
    }
    #endregion

    #region + not yet implemented properties
    /// <summary>
    /// Automation name of the tab.
    /// </summary>
    [DefaultValue(null)]
    [PrivateUseOnly]
    public string AutomationName => throw new Exception("NotImplementedYet");

    /// <summary>
    /// Uid support
    /// </summary>
    [DefaultValue(null)]
    [PrivateUseOnly]
    public string UID
    {
        get => throw new Exception("NotImplementedYet");
        set => throw new Exception("NotImplementedYet");
    }

    /// <summary>
    /// Gets or sets whether the tab is anonymous.
    /// </summary>
    [DefaultValue(false)]
    [InternalUseOnly]
    public bool IsAnonymous
    {
        get => throw new Exception("NotImplementedYet");
        set => throw new Exception("NotImplementedYet");
    }

    /// <summary>
    /// View of the docked panels.
    /// </summary>
    [PrivateUseOnly]
    public ICollectionView DockedPanelsView => throw new Exception("NotImplementedYet");

    /// <summary>
    /// Gets or sets the theme of the tab.
    /// </summary>
    [TypeConverter(typeof(TabThemeConverter))]
    [DefaultValue(null)]
    [InternalUseOnly]
    public TabTheme Theme
    {
        get => throw new Exception("NotImplementedYet");
        set => throw new Exception("NotImplementedYet");
    }

    /// <summary>
    /// Theme used internally.
    /// </summary>
    [PrivateUseOnly]
    public TabTheme ThemeInternal => throw new Exception("NotImplementedYet");
    #endregion
    #endregion

    #region + internal api methods
    /// <summary>
    /// Save the last active tab into RibbonControl.LastActiveTab
    /// while the current activetab changes.
    /// </summary>
    internal void SaveLastActiveTab()
    {
        RibbonControl? ribbonControl = RibbonControl;
        if (ribbonControl == null)
        {
            return;
        }

        // Only contextual tabs record anything; for a platform tab this method has no effect,
        // which keeps LastActiveTab pointing at a platform tab.
        if (IsContextualTab) // from contextual tab
        {
            // A merged contextual tab may not stay active. Clearing IsActive here re-enters
            // SaveLastActiveTab through UpdateRibbonActiveTab, but IsActive is already false by
            // then, so the recursion stops after one level.
            if (IsMergedContextualTab && IsActive)
            {
                IsActive = false;
            }

            // With Home active and a contextual tab being activated, ActiveTab is Home, so Home is
            // stored as LastActiveTab; if ActiveTab is itself contextual or null, LastActiveTab
            // keeps its old value.
            if ((ribbonControl.ActiveTab != null)
                && !ribbonControl.ActiveTab.IsContextualTab) // to platform tab
            {
                ribbonControl.LastActiveTab = ribbonControl.ActiveTab;
            }
        }
    }

    #endregion

    #endregion

    #region event handler
    #region	+	protected internal method OnActivate, virtual and overridable
    /// <summary>
    /// Raised after the tab had been activated, i.e. user clicked the tab from the user interface.
    /// </summary>
    [InternalUseOnly]
    public event EventHandler? Activated;
    /// <summary>
    /// Only raises Activated; it does not change IsActive or the control's ActiveTab.
    /// </summary>
    internal void Activate()
    {
        Activated?.Invoke(this, new());
    }

    #endregion

    #region	+	protected internal method OnDeactivate, virtual and overridable
    /// <summary>
    /// Raised after the tab has been deactivated, i.e. user clicked another tab.
    /// </summary>
    [InternalUseOnly]
    public event EventHandler? Deactivated;
    /// <summary>
    /// Only raises Deactivated; IsActive is left unchanged.
    /// </summary>
    internal void Deactivate()
    {
        Deactivated?.Invoke(this, new());
    }
    #endregion
    #region	+	protected internal method OnInitialize, virtual and overridable
    /// <summary>
    /// Raised before shown for the first time.
    /// </summary>
    [InternalUseOnly]
    public event EventHandler? Initializing;
    internal void Initialize()
    {
        // Initializing fires at most once per successful call: IsInitialized is set only after the
        // handlers return, so if a handler throws, the flag stays false and the next call raises
        // the event again.
        if (!IsInitialized)
        {
            Initializing?.Invoke(this, EventArgs.Empty);
            IsInitialized = true;
        }
    }
    #endregion

    #endregion

    #region property change notification

    #region + INotifyPropertyChanged Members

    /// <summary>
    /// Raised when a Property of RibbonTab changes.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "The delegate is owned by the Control.")]
    [PrivateUseOnly]
    public event PropertyChangedEventHandler? PropertyChanged;

    #endregion

    #region protected notification methods

    /// <summary>
    /// Protected notification method.
    /// </summary>
    /// <param name="propertyName"></param>
    protected internal void NotifyPropertyChanged(string propertyName)
        => PropertyChanged?.Invoke(this, new(propertyName));

    #endregion
    #endregion

    #region Constructor
    /// <summary>
    /// Default Ctor.
    /// </summary>
    public RibbonTab()
    {
        _panels.CollectionChanged += Panels_CollectionChanged;
    }

    /// <summary>
    /// Keeps each panel's Tab pointing at the tab that holds it.
    /// </summary>
    private void Panels_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        foreach (RibbonPanel panel in (System.Collections.IList?)e.OldItems ?? Array.Empty<RibbonPanel>())
        {
            if (panel.Tab == this)
            {
                panel.Tab = null;
            }
        }
        foreach (RibbonPanel panel in (System.Collections.IList?)e.NewItems ?? _panels)
        {
            panel.Tab = this;
        }
    }
    #endregion

    #region	Public methods
    /// <summary>
    /// Recursively find a RibbonPanel within the RibbonTab identified by the id string.
    /// </summary>
    /// <param name="id">The Id string of the RibbonPanel to be found. This method does not find the RibbonPanelBreak, RibbonSubPanelStart or RibbonSubPanelEnd since they do not have identifier.</param>
    /// <returns>the matched RibbonPanel if found, otherwise null.</returns>
    /// <exception cref="ArgumentNullException">throwns if id is null</exception>
    [PublicApi]
    public RibbonPanel? FindPanel(string id)
    {
        // Throws ArgumentNullException for a null id before any panel is inspected.
        ArgumentNullException.ThrowIfNull(id);

        RibbonPanelCollection panel_collection = Panels;
        // Only the top-level panels of this tab are examined, in collection order. The first whose
        // Source.Id matches ordinally is returned, and panels without a Source are skipped.
        foreach (RibbonPanel panel in panel_collection)
        {
            RibbonPanelSource? source = panel.Source;
            if (source != null)
            {
                if (string.Equals(source.Id, id))
                {
                    return panel;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Recursively find a RibbonItem within the RibbonTab identified by the id string.
    /// </summary>
    /// <param name="id">The Id string of the RibbonItem to be found.</param>
    /// <param name="parentPanel">The parent panel of the matched item.</param>
    /// <returns>The matched RibbonItem if found, otherwise null.</returns>
    /// <exception cref="ArgumentNullException">throwns if id is null</exception>
    [PublicApi]
    public RibbonItem? FindItem(string id, out RibbonPanel? parentPanel)
    {
        // All FindItem overloads funnel into the three-argument version; this one searches only
        // the top level of each panel.
        return FindItem(id, out parentPanel, false);
    }

    /// <summary>
    /// Recursively find a RibbonItem within the RibbonTab identified by the id string.
    /// </summary>
    /// <param name="id">The Id string of the RibbonItem to be found.</param>
    /// <param name="searchSubItems">Should submenus and subpanels be searched or just this level</param>
    /// <returns>the matched RibbonItem if found, otherwise null.</returns>
    /// <exception cref="ArgumentNullException">throwns if id is null</exception>
    [PublicApi]
    public RibbonItem? FindItem(string id, bool searchSubItems)
    {
        // The parent panel is discarded.
        return FindItem(id, out _, searchSubItems);
    }

    /// <summary>
    /// Recursively find a RibbonItem within the RibbonTab identified by the id string.
    /// </summary>
    /// <param name="id">The Id string of the RibbonItem to be found.</param>
    /// <returns>the matched RibbonItem if found, otherwise null.</returns>
    /// <exception cref="ArgumentNullException">throwns if id is null</exception>
    [PublicApi]
    public RibbonItem? FindItem(string id)
    {
        // Shorthand for a top-level search that ignores the parent panel.
        return FindItem(id, false);
    }

    /// <summary>
    /// Recursively find a RibbonItem within the RibbonTab identified by the id string.
    /// </summary>
    /// <param name="id">The Id string of the RibbonItem to be found.</param>
    /// <param name="parentPanel">The parent panel of the matched item.</param>
    /// <param name="searchSubItems">Should submenus and subpanels be searched or just this level</param>
    /// <returns>the matched RibbonItem if found, otherwise null.</returns>
    /// <exception cref="ArgumentNullException">throwns if id is null</exception>
    [PublicApi]
    public RibbonItem? FindItem(string id, out RibbonPanel? parentPanel, bool searchSubItems)
    {
        // Assigned before the argument check, so every normal return without a match leaves the
        // out parameter null.
        parentPanel = null;

        ArgumentNullException.ThrowIfNull(id);

        RibbonPanelCollection panel_collection = Panels;
        // Panels are searched in order, and the first panel whose FindItem returns an item wins
        // and is reported as the parent. Whether nested items are reached depends on each panel's
        // FindItem and on searchSubItems.
        foreach (RibbonPanel panel in panel_collection)
        {
            RibbonItem? item = panel.FindItem(id, searchSubItems);
            if (item != null)
            {
                parentPanel = panel;
                return item;
            }
        }
        return null;
    }

    #endregion

    #region	CopyFrom method and helpers

    private void CopyPanels(RibbonPanelCollection panels)
    {
        // Existing panels are removed first so the tab mirrors the source. Panels that do not
        // implement ICloneable are skipped, so the copy can be shorter than the source.
        Panels.Clear();
        foreach (RibbonPanel panel in panels)
        {
            ICloneable? cloneable = panel as ICloneable;
            if (cloneable != null)
            {
                Panels.Add((RibbonPanel)cloneable.Clone());
            }
        }
    }

    /// <summary>
    /// Copies the given source to this RibbonTab object.
    /// </summary>
    /// <param name="source">The source to be copied.</param>
    [PublicApi]
    public void CopyFrom(RibbonTab source)
    {
        // Only identity, text, activation, visibility and description are copied; IsEnabled,
        // IsPanelEnabled, Tag, Highlight, the contextual flags and the owning control keep this
        // tab's values.
        Id = source.Id;
        Name = source.Name;
        Title = source.Title;
        // A null source KeyTip is ignored by the setter, so in that case this tab keeps its own
        // key tip.
        KeyTip = source.KeyTip;
        // IsActive is copied before IsVisible, so the activation check sees this tab's current
        // visibility. If the source is hidden, the following IsVisible assignment runs the hide
        // path, which clears IsActive again for an active platform tab.
        IsActive = source.IsActive;
        IsVisible = source.IsVisible;
        Description = source.Description;

        // Panels are deep-copied through their own Clone, so the clone never shares panel
        // instances with the source.
        CopyPanels(source.Panels);
    }

    #endregion

    #region ICloneable implementation

    /// <summary>
    /// Create a clone of this object.
    /// </summary>
    [PublicApi]
    public RibbonTab Clone()
    {
        // Typed wrapper over the explicit ICloneable.Clone, so both entry points produce the same
        // copy.
        return (RibbonTab)((ICloneable)this).Clone();
    }

    object ICloneable.Clone()
    {
        // Creating the runtime type keeps derived tabs derived in the copy; the type needs a
        // public parameterless constructor, or Activator throws. For a plain RibbonTab the new
        // instance starts without an owning control, so the activation logic in CopyFrom changes
        // only local flags.
        RibbonTab newItem = (RibbonTab)Activator.CreateInstance(GetType())!;
        newItem.CopyFrom(this);
        return newItem;
    }
    #endregion

    #region RibbonPanel handling methods

    /// <summary>
    /// If user has opened a RibbonPanel before switching the RibbonTab, then after he switches the RibbonTab back,
    /// this panel should be closed.
    /// </summary>
    internal void SaveAndCloseContextualPanels()
    {
    }

    #endregion

    #region Internal methods related to the MRU behavior.
    /// <summary>
    /// Forwards to every panel in order; the tab itself holds no slide-out state.
    /// </summary>
    internal void UnpinAndCloseSlideOut()
    {
        foreach (var p in Panels)
        {
            p.UnpinAndCloseSlideOut();
        }
    }
    #endregion

    #region Internal methods related to the custom event dispatching, could be made public late.

    /// <summary>
    /// Delivers the event to panels in collection order. When StopIfHandled is set, dispatch stops
    /// after the first panel that handles it; otherwise every panel sees the event regardless of
    /// Handled.
    /// </summary>
    private void FirePanelsHostEvent(HostEventArgs e)
    {
        foreach (RibbonPanel panel in Panels)
        {
            panel.FireHostEvent(e);
            if (e.StopIfHandled && e.Handled)
            {
                break;
            }
        }
    }

    #endregion

    #region Internal event handler

    private void RibbonControl_OnHostEvent(object? sender, HostEventArgs e)
    {
        // Filters by target: a Visited-target event reaches this tab only after it has been
        // visited, and an Active-target event only while it is active.
        if ((e.Target != RibbonHostEventTargets.Visited || IsVisited)
            && (e.Target != RibbonHostEventTargets.Active || IsActive)
            && (e.Target != RibbonHostEventTargets.Visible || IsVisible))
        {
            // The tab's own HostEvent subscribers run before the panels and can end dispatch by
            // handling an event marked StopIfHandled.
            if (HostEvent != null)
            {
                HostEvent.Invoke(this, e);
                if (e.StopIfHandled && e.Handled)
                {
                    return;
                }
            }
            FirePanelsHostEvent(e);
        }
    }

    /// <summary>
    /// Raised for host events that pass the target filter in RibbonControl_OnHostEvent, before the
    /// panels receive them.
    /// </summary>
    [PrivateUseOnly]
    public event EventHandler<HostEventArgs>? HostEvent;
    #endregion

    #region IsInitialized
    /// <summary>
    /// Set only by Initialize, after the Initializing handlers have run.
    /// </summary>
    internal bool IsInitialized { get; private set; } = false;
    #endregion

    #region AllowTearOffContextualPanels
    /// <summary>
    /// Gets or sets whether the contextual panels can be dragged from the RibbonControl to become a floating window.
    /// </summary>
    [DefaultValue(false)]
    [PublicApi]
    public bool AllowTearOffContextualPanels { get; set; } = false;
    #endregion
}
#endregion
