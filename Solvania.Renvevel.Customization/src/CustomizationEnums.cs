namespace Solvania.Renvevel.Customization
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    /// <summary>
    /// Enum HolderCommandType
    /// </summary>
    [XmlType]
    enum HolderCommandType
    {
        /// <summary>
        /// The undetermined
        /// </summary>
        [Description("Undetermined")]
        Undetermined = 0,

        /// <summary>
        /// The macro
        /// </summary>
        [Description("Macro")]
        Macro = 1,

        /// <summary>
        /// The ribbon command
        /// </summary>
        [Description("RibbonCommand")]
        RibbonCommand = 2
    }

    /// <summary>
    /// Enum ControlType
    /// </summary>
    [XmlType]
    public enum ControlType
    {
        /// <summary>
        /// No predefined control: the name read is a custom control's
        /// </summary>
        None = 0,

        /// <summary>
        /// The layer control
        /// </summary>
        [Description("PROP_Value_LayerControl")]
        LayerControl = 1,

        /// <summary>
        /// The linetype control
        /// </summary>
        [Description("PROP_Value_LineTypeControl")]
        LineTypeControl = 2,

        /// <summary>
        /// The opt color control
        /// </summary>
        [Description("PROP_Value_OPTColorControl")]
        OPTColorControl = 3,

        /// <summary>
        /// The lineweight control
        /// </summary>
        [Description("PROP_Value_LineWeightControl")]
        LineWeightControl = 4,

        /// <summary>
        /// The refblkname control
        /// </summary>
        [Description("PROP_Value_RefblknameControl")]
        RefblknameControl = 5,

        /// <summary>
        /// The array edit name control
        /// </summary>
        [Description("PROP_Value_ArrayEditNameControl")]
        ArrayEditNameControl = 6,

        /// <summary>
        /// The viewport scale control
        /// </summary>
        [Description("PROP_Value_ViewportScaleControl")]
        ViewportScaleControl = 7,

        /// <summary>
        /// The view control
        /// </summary>
        [Description("PROP_Value_ViewControl")]
        ViewControl = 8,

        /// <summary>
        /// The plot style control
        /// </summary>
        [Description("PROP_Value_PlotStyleControl")]
        PlotStyleControl = 9,

        /// <summary>
        /// The UCS control
        /// </summary>
        [Description("PROP_Value_UCSControl")]
        UCSControl = 10,

        /// <summary>
        /// The dim style control
        /// </summary>
        [Description("PROP_Value_DimStyleControl")]
        DimStyleControl = 11,

        /// <summary>
        /// The undo skinny button control
        /// </summary>
        [Description("PROP_Value_UndoSkinnyButtonControl")]
        UndoSkinnyButtonControl = 12,

        /// <summary>
        /// The redo skinny button control
        /// </summary>
        [Description("PROP_Value_RedoSkinnyButtonControl")]
        RedoSkinnyButtonControl = 13,

        /// <summary>
        /// The TXT style control
        /// </summary>
        [Description("PROP_Value_TxtStyleControl")]
        TxtStyleControl = 14,

        /// <summary>
        /// The TBL style control
        /// </summary>
        [Description("PROP_Value_TblStyleControl")]
        TblStyleControl = 15,

        /// <summary>
        /// The named view control
        /// </summary>
        [Description("PROP_Value_NamedViewControl")]
        NamedViewControl = 16,

        /// <summary>
        /// The workspaces control
        /// </summary>
        [Description("PROP_Value_WorkspacesControl")]
        WorkspacesControl = 17,

        /// <summary>
        /// The MLD style control
        /// </summary>
        [Description("PROP_Value_MldStyleControl")]
        MldStyleControl = 18,

        /// <summary>
        /// The find text control
        /// </summary>
        [Description("PROP_Value_FindTextControl")]
        FindTextControl = 19,

        /// <summary>
        /// The custom control
        /// </summary>
        [Description("PROP_Value_CustomControl")]
        CustomControl = 20,

        /// <summary>
        /// The navigation view combo control
        /// </summary>
        [Description("PROP_Value__3DNavViewComboCtrl")]
        _3DNavViewComboCtrl = 5000,

        /// <summary>
        /// The navigation zoom slider control
        /// </summary>
        [Description("PROP_Value__3DNavZoomSliderControl")]
        _3DNavZoomSliderControl = 5001,

        /// <summary>
        /// The navigation step size slider control
        /// </summary>
        [Description("PROP_Value__3DNavStepSizeSliderControl")]
        _3DNavStepSizeSliderControl = 5002,

        /// <summary>
        /// The navigation steps per sec slider control
        /// </summary>
        [Description("PROP_Value__3DNavStepsPerSecSliderControl")]
        _3DNavStepsPerSecSliderControl = 5003,

        /// <summary>
        /// The navigation point triplet 1
        /// </summary>
        [Description("PROP_Value__3DNavPointTriplet1")]
        _3DNavPointTriplet1 = 5004,

        /// <summary>
        /// The navigation point triplet 2
        /// </summary>
        [Description("PROP_Value__3DNavPointTriplet2")]
        _3DNavPointTriplet2 = 5005,

        /// <summary>
        /// The light slider control 1
        /// </summary>
        [Description("PROP_Value_LightSliderControl1")]
        LightSliderControl1 = 5006,

        /// <summary>
        /// The light slider control 2
        /// </summary>
        [Description("PROP_Value_LightSliderControl2")]
        LightSliderControl2 = 5007,

        /// <summary>
        /// The light slider control 3
        /// </summary>
        [Description("PROP_Value_LightSliderControl3")]
        LightSliderControl3 = 5008,

        /// <summary>
        /// The light slider control 4
        /// </summary>
        [Description("PROP_Value_LightSliderControl4")]
        LightSliderControl4 = 5009,

        /// <summary>
        /// The light slider control 5
        /// </summary>
        [Description("PROP_Value_LightSliderControl5")]
        LightSliderControl5 = 5010,

        /// <summary>
        /// The light color correct control
        /// </summary>
        [Description("PROP_Value_LightColorCorrectCtrl")]
        LightColorCorrectCtrl = 5011,

        /// <summary>
        /// The render style control
        /// </summary>
        [Description("PROP_Value_RenderStyleControl")]
        RenderStyleControl = 5012,

        /// <summary>
        /// The render progress control
        /// </summary>
        [Description("PROP_Value_RenderProgressControl")]
        RenderProgressControl = 5013,

        /// <summary>
        /// The render image quality control
        /// </summary>
        [Description("PROP_Value_RenderImageQualityControl")]
        RenderImageQualityControl = 5014,

        /// <summary>
        /// The render output file control
        /// </summary>
        [Description("PROP_Value_RenderOutputFileControl")]
        RenderOutputFileControl = 5015,

        /// <summary>
        /// The render output size control
        /// </summary>
        [Description("PROP_Value_RenderOutputSizeControl")]
        RenderOutputSizeControl = 5016,

        /// <summary>
        /// The visual styles combo control
        /// </summary>
        [Description("PROP_Value_VSStylesComboControl")]
        VSStylesComboControl = 5017,

        /// <summary>
        /// The visual style edge color control
        /// </summary>
        [Description("PROP_Value_VSEdgeColorControl")]
        VSEdgeColorControl = 5018,

        /// <summary>
        /// The visual style edge overhang slider control
        /// </summary>
        [Description("PROP_Value_VSEdgeOverhangSliderControl")]
        VSEdgeOverhangSliderControl = 5019,

        /// <summary>
        /// The visual style jitter edge slider control
        /// </summary>
        [Description("PROP_Value_VSJitterEdgeSliderControl")]
        VSJitterEdgeSliderControl = 5020,

        /// <summary>
        /// The visual style silhouette edge width slider control
        /// </summary>
        [Description("PROP_Value_VSSilhouetteEdgeWidthSliderControl")]
        VSSilhouetteEdgeWidthSliderControl = 5021,

        /// <summary>
        /// The visual style obscured edge color control
        /// </summary>
        [Description("PROP_Value_VSObscuredEdgeColorControl")]
        VSObscuredEdgeColorControl = 5022,

        /// <summary>
        /// The visual style intersection edge color control
        /// </summary>
        [Description("PROP_Value_VSIntersectionEdgeColorControl")]
        VSIntersectionEdgeColorControl = 5023,

        /// <summary>
        /// The layer state combo control
        /// </summary>
        [Description("PROP_Value_LayerStateComboControl")]
        LayerStateComboControl = 5024,

        /// <summary>
        /// The layer lock transparency slider control
        /// </summary>
        [Description("PROP_Value_LayerLockTransparencySliderControl")]
        LayerLockTransparencySliderControl = 5025,

        /// <summary>
        /// The layer filter combo control
        /// </summary>
        [Description("PROP_Value_LayerFilterComboControl")]
        LayerFilterComboControl = 5026,

        /// <summary>
        /// The text height combo control
        /// </summary>
        [Description("PROP_Value_TextHeightComboControl")]
        TextHeightComboControl = 5027
    }

    /// <summary>
    /// Enum DefaultDisplay
    /// </summary>
    [XmlType]
    public enum DefaultDisplay
    {
        /// <summary>
        /// Hide
        /// </summary>
        [Description("PROP_Value_Hide")]
        DoNotAddToWorkspace = 0,

        /// <summary>
        /// Show
        /// </summary>
        [Description("PROP_Value_Show")]
        AddToWorkspace = 1
    }

    /// <summary>
    /// Enum DockableWindowOrient
    /// </summary>
    [XmlType]
    public enum DockableWindowOrient
    {
        /// <summary>
        /// The floating
        /// </summary>
        [Description("PROP_Value_Floating")]
        floating = 1,

        /// <summary>
        /// The top
        /// </summary>
        [Description("PROP_Value_Top")]
        top = 2,

        /// <summary>
        /// The bottom
        /// </summary>
        [Description("PROP_Value_Bottom")]
        bottom = 3,

        /// <summary>
        /// The left
        /// </summary>
        [Description("PROP_Value_Left")]
        left = 4,

        /// <summary>
        /// The right
        /// </summary>
        [Description("PROP_Value_Right")]
        right = 5,

        /// <summary>
        /// The ignore
        /// </summary>
        [Description("PROP_Value_Ignore")]
        ignore = 6
    }

    /// <summary>
    /// Enum DockedFloatingIgnoreToggle
    /// </summary>
    [XmlType]
    public enum DockedFloatingIgnoreToggle
    {
        /// <summary>
        /// The docked
        /// </summary>
        [Description("PROP_Value_Docked")]
        docked = 0,

        /// <summary>
        /// The floating
        /// </summary>
        [Description("PROP_Value_Floating")]
        floating = 1,

        /// <summary>
        /// The ignore
        /// </summary>
        [Description("PROP_Value_Ignore")]
        ignore = 2
    }

    /// <summary>
    /// Enum GalleryDisplayMode
    /// </summary>
    [XmlType]
    public enum GalleryDisplayMode
    {
        /// <summary>
        /// The window
        /// </summary>
        [Description("PROP_Value_Window")]
        Window = 0,

        /// <summary>
        /// The combo box
        /// </summary>
        [Description("PROP_Value_ComboBox")]
        ComboBox = 1,

        /// <summary>
        /// The large button
        /// </summary>
        [Description("PROP_Value_LargeButton")]
        LargeButton = 2,

        /// <summary>
        /// The standard button
        /// </summary>
        [Description("PROP_Value_StandardButton")]
        StandardButton = 3,

        /// <summary>
        /// All items are displayed
        /// </summary>
        DisplayAll = 4,

        /// <summary>
        /// The current item is displayed
        /// </summary>
        CurrentItem = 5,

        /// <summary>
        /// The first items are displayed
        /// </summary>
        FirstNItems = 6,

        /// <summary>
        /// The last items are displayed
        /// </summary>
        LastNItems = 7
    }

    /// <summary>
    /// Enum MacroType
    /// </summary>
    [XmlType]
    public enum MacroType
    {
        /// <summary>
        /// The any
        /// </summary>
        [Description("PROP_Value_Any")]
        Any = 0,

        /// <summary>
        /// The file
        /// </summary>
        [Description("PROP_Value_File")]
        File = 1,

        /// <summary>
        /// The edit
        /// </summary>
        [Description("PROP_Value_Edit")]
        Edit = 2,

        /// <summary>
        /// The view
        /// </summary>
        [Description("PROP_Value_View")]
        View = 3,

        /// <summary>
        /// The insert
        /// </summary>
        [Description("PROP_Value_Insert")]
        Insert = 4,

        /// <summary>
        /// The format
        /// </summary>
        [Description("PROP_Value_Format")]
        Format = 5,

        /// <summary>
        /// The tools
        /// </summary>
        [Description("PROP_Value_Tools")]
        Tools = 6,

        /// <summary>
        /// The draw
        /// </summary>
        [Description("PROP_Value_Draw")]
        Draw = 7,

        /// <summary>
        /// The dimension
        /// </summary>
        [Description("PROP_Value_Dimension")]
        Dimension = 8,

        /// <summary>
        /// The modify
        /// </summary>
        [Description("PROP_Value_Modify")]
        Modify = 9,

        /// <summary>
        /// The window
        /// </summary>
        [Description("PROP_Value_Window")]
        Window = 10,

        /// <summary>
        /// The help
        /// </summary>
        [Description("PROP_Value_Help")]
        Help = 11,

        /// <summary>
        /// The overrides
        /// </summary>
        [Description("PROP_Value_Overrides")]
        Overrides = 12,

        /// <summary>
        /// The legacy
        /// </summary>
        [Description("PROP_Value_Legacy")]
        Legacy = 13
    }

    /// <summary>
    /// Enum MenuBarToggle
    /// </summary>
    [XmlType]
    public enum MenuBarToggle
    {
        /// <summary>
        /// Off
        /// </summary>
        [Description("PROP_Value_MenuBar_Off")]
        off = 0,

        /// <summary>
        /// On
        /// </summary>
        [Description("PROP_Value_MenuBar_On")]
        on = 1
    }

    /// <summary>
    /// Enum ModelLayoutIgnoreToggle
    /// </summary>
    [XmlType]
    public enum ModelLayoutIgnoreToggle
    {
        /// <summary>
        /// The model
        /// </summary>
        [Description("PROP_Value_Model")]
        Model = 0,

        /// <summary>
        /// The layout
        /// </summary>
        [Description("PROP_Value_Layout")]
        Layout = 1,

        /// <summary>
        /// The ignore
        /// </summary>
        [Description("PROP_Value_Ignore")]
        ignore = 2
    }

    /// <summary>
    /// Enum OnOffIgnoreToggle
    /// </summary>
    [XmlType]
    public enum OnOffIgnoreToggle
    {
        /// <summary>
        /// On
        /// </summary>
        [Description("PROP_Value_On")]
        on = 1,

        /// <summary>
        /// Off
        /// </summary>
        [Description("PROP_Value_Off")]
        off = 2,

        /// <summary>
        /// The ignore
        /// </summary>
        [Description("PROP_Value_Ignore")]
        ignore = 3
    }

    /// <summary>
    /// Enum Orientation
    /// </summary>
    [XmlType]
    public enum Orientation
    {
        /// <summary>
        /// The horizontal
        /// </summary>
        [Description("PROP_Value_Horizontal")]
        Horizontal = 0,

        /// <summary>
        /// The vertical
        /// </summary>
        [Description("PROP_Value_Vertical")]
        Vertical = 1
    }

    /// <summary>
    /// Enum OverrideKeyState
    /// </summary>
    public enum OverrideKeyState
    {
        /// <summary>
        /// The down
        /// </summary>
        Down = 0,

        /// <summary>
        /// The up
        /// </summary>
        Up = 1,
    }

    /// <summary>
    /// Enum PanelPosition
    /// </summary>
    public enum PanelPosition
    {
        /// <summary>
        /// The upper
        /// </summary>
        Upper = 0,

        /// <summary>
        /// The lower
        /// </summary>
        Lower = 1
    }

    /// <summary>
    /// Enum PropertyConverters
    /// </summary>
    public enum PropertyConverters
    {
        /// <summary>
        /// The button style converter
        /// </summary>
        ButtonStyleConverter = 0,

        /// <summary>
        /// The control converter
        /// </summary>
        ControlConverter = 1,

        /// <summary>
        /// The default group converter
        /// </summary>
        DefaultGroupConverter = 2,

        /// <summary>
        /// The enum desc converter
        /// </summary>
        EnumDescConverter = 3,

        /// <summary>
        /// The enum desc converter eswo rient left right
        /// </summary>
        EnumDescConverterESWOrientLeftRight = 4,

        /// <summary>
        /// The enum desc converter known control type
        /// </summary>
        EnumDescConverterKnownControlType = 5,

        /// <summary>
        /// The enum desc converter toolbar control type
        /// </summary>
        EnumDescConverterToolbarControlType = 6,

        /// <summary>
        /// The flyout style converter
        /// </summary>
        FlyoutStyleConverter = 7,

        /// <summary>
        /// The gallery control item size converter
        /// </summary>
        GalleryControlItemSizeConverter = 8,

        /// <summary>
        /// The gallery control mode converter
        /// </summary>
        GalleryControlModeConverter = 9,

        /// <summary>
        /// The localized boolean converter
        /// </summary>
        LocalizedBooleanConverter = 10,

        /// <summary>
        /// The number error reflector
        /// </summary>
        NumberErrorReflector = 11,

        /// <summary>
        /// The orientation converter
        /// </summary>
        OrientationConverter = 12,

        /// <summary>
        /// The ribbon panel orient converter
        /// </summary>
        RibbonPanelOrientConverter = 13,

        /// <summary>
        /// The ribbon panel resize style converter
        /// </summary>
        RibbonPanelResizeStyleConverter = 14,

        /// <summary>
        /// The ribbon fold panel resize style converter
        /// </summary>
        RibbonFoldPanelResizeStyleConverter = 15,

        /// <summary>
        /// The ribbon fold panel item size converter
        /// </summary>
        RibbonFoldPanelItemSizeConverter = 16,

        /// <summary>
        /// The ribbon row panel resize style converter
        /// </summary>
        RibbonRowPanelResizeStyleConverter = 17,

        /// <summary>
        /// The ribbon separator style converter
        /// </summary>
        RibbonSeparatorStyleConverter = 18,

        /// <summary>
        /// The size converter
        /// </summary>
        SizeConverter = 19,

        /// <summary>
        /// The string collection converter
        /// </summary>
        StringCollectionConverter = 20,

        /// <summary>
        /// The visibility converter
        /// </summary>
        VisibilityConverter = 21,

        /// <summary>
        /// The yes no ignore toggle converter
        /// </summary>
        YesNoIgnoreToggleConverter = 22,

        /// <summary>
        /// The ribbon split button list style converter
        /// </summary>
        RibbonSplitButtonListStyleConverter = 23,

        /// <summary>
        /// The ribbon image size converter
        /// </summary>
        RibbonImageSizeConverter = 24,

        /// <summary>
        /// The ribbon split button behavior converter
        /// </summary>
        RibbonSplitButtonBehaviorConverter = 25,

        /// <summary>
        /// The ribbon button style converter
        /// </summary>
        RibbonButtonStyleConverter = 26,

        /// <summary>
        /// The gallery display mode converter
        /// </summary>
        GalleryDisplayModeConverter = 27, 	

        NOCONVERTER = 28, 

        /// <summary>
        /// The Contextual Tab Display Type Converter
        /// </summary>
        ContextualTabDisplayTypeConverter = 29, 

        /// <summary>
        /// The update type converter
        /// </summary>
        UpdateTypeConverter = 30
    }

    /// <summary>
    /// Enum QuickAccessToolbarOrientation
    /// </summary>
    [XmlType]
    public enum QuickAccessToolbarOrientation
    {
        /// <summary>
        /// The above
        /// </summary>
        [Description("PROP_Value_Above")]
        Above = 0,

        /// <summary>
        /// The below
        /// </summary>
        [Description("PROP_Value_Below")]
        Below = 1
    }

    /// <summary>
    /// Enum RibbonAutoHideMode
    /// </summary>
    [XmlType]
    public enum RibbonAutoHideMode
    {
        /// <summary>
        /// The none
        /// </summary>
        None = 0,

        /// <summary>
        /// The hide panel bar
        /// </summary>
        HidePanelBar = 1,

        /// <summary>
        /// The hide panel
        /// </summary>
        HidePanel = 2,

        /// <summary>
        /// The truncate panel bar
        /// </summary>
        TruncatePanelBar = 3,

        /// <summary>
        /// The full auto hide
        /// </summary>
        FullAutoHide = 4
    }

    /// <summary>
    /// Enum RibbonButtonStyle
    /// </summary>
    [XmlType]
    public enum RibbonButtonStyle
    {
        /// <summary>
        /// The large with text
        /// </summary>
        [Description("PROP_Value_LargeWithText")]
        LargeWithText = 0,

        /// <summary>
        /// The large with horizontal text
        /// </summary>
        [Description("PROP_Value_LargeWithHorizontalText")]
        LargeWithHorizontalText = 1,

        /// <summary>
        /// The small with text
        /// </summary>
        [Description("PROP_Value_SmallWithText")]
        SmallWithText = 2,

        /// <summary>
        /// The small without text
        /// </summary>
        [Description("PROP_Value_SmallWithoutText")]
        SmallWithoutText = 3,

        /// <summary>
        /// The large without text
        /// </summary>
        [Description("PROP_Value_LargeWithoutText")]
        LargeWithoutText = 4,

        /// <summary>
        /// The text only, in a list
        /// </summary>
        TextOnlyVertical = 5,

        /// <summary>
        /// The text only, in a row
        /// </summary>
        TextOnlyHorizontal = 6,

        /// <summary>
        /// The text with its icon
        /// </summary>
        TextOnWithIcon = 7
    }

    /// <summary>
    /// Enum RibbonFoldPanelItemSize
    /// </summary>
    [XmlType]
    public enum RibbonFoldPanelItemSize
    {
        /// <summary>
        /// The small
        /// </summary>
        [Description("PROP_Value_Small")]
        Small = 1,

        /// <summary>
        /// The medium
        /// </summary>
        [Description("PROP_Value_Medium")]
        Medium = 2,

        /// <summary>
        /// The large
        /// </summary>
        [Description("PROP_Value_Large")]
        Large = 3
    }

    /// <summary>
    /// Enum RibbonFoldPanelResizeStyle
    /// </summary>
    [XmlType]
    public enum RibbonFoldPanelResizeStyle
    {
        /// <summary>
        /// The none
        /// </summary>
        [Description("PROP_Value_RibbonFoldPanelResizeStyle_None")]
        None = 0,

        /// <summary>
        /// Do not resize
        /// </summary>
        [Description("PROP_Value_RibbonFoldPanelResizeStyle_DoNotResize")]
        DoNotResize = 1
    }
    
    /// <summary>
    /// Enum RibbonImageSize
    /// </summary>
    enum RibbonImageSize
    {
        /// <summary>
        /// Don't display an image.
        /// </summary>
        [Description("None")]
        None = 0,

        /// <summary>
        /// Small size.
        /// </summary>
        [Description("Standard")]
        Standard = 1,

        /// <summary>
        /// Large size.
        /// </summary>
        [Description("Large")]
        Large = 3
    }

    /// <summary>
    /// Enum RibbonItemSize
    /// </summary>
    [XmlType]
    enum RibbonItemSize
    {
        /// <summary>
        /// Display small size.
        /// </summary>
        [Description("Standard")]
        Standard = 1,

        /// <summary>
        /// Display medium size.
        /// </summary>
        [Description("Medium")]
        Medium = 2,

        /// <summary>
        /// Display larger size.
        /// </summary>
        [Description("Large")]
        Large = 3
    }

    /// <summary>
    /// Enum RibbonLockModes
    /// </summary>
    [XmlType]
    public enum RibbonLockModes
    {
        /// <summary>
        /// The none
        /// </summary>
        None = 0,

        /// <summary>
        /// The lock docked panels
        /// </summary>
        LockDockedPanels = 0x1,

        /// <summary>
        /// The lock floating panels
        /// </summary>
        LockFloatingPanels = 0x2,

        /// <summary>
        /// The lock tabs
        /// </summary>
        LockTabs = 0x4, 

        /// <summary>
        /// The lock all
        /// </summary>
        LockAll = 0x7
    }

    /// <summary>
    /// Enum RibbonPanelOrient
    /// </summary>
    [XmlType]
    public enum RibbonPanelOrient
    {
        /// <summary>
        /// The docke panel is fixed at topand cannot be moved.
        /// </summary>
        [Description("PROP_Value_Docked")]
        Docked = 1,

        /// <summary>
        /// The floating panel can be detached and moved by mouse.
        /// </summary>
        [Description("PROP_Value_Floating")]
        Floating = 2
    }

    /// <summary>
    /// Enum RibbonPanelResizeStyle
    /// </summary>
    [XmlType]
    public enum RibbonPanelResizeStyle
    {
        /// <summary>
        /// Reduce panel content proportionally.
        /// </summary>
        [Description("PROP_Value_RibbonPanelResizeStyle_Default")]
        Default = 0,

        /// <summary>
        /// Keeps the panel content as wide as possible.
        /// </summary>
        [Description("PROP_Value_RibbonPanelResizeStyle_NoCollapse")]
        NoCollapse = 1,

        /// <summary>
        /// Collapses the last row of the panel content into a flyout button.
        /// </summary>
        [Description("PROP_Value_RibbonPanelResizeStyle_CollapseLast")]
        CollapseLast = 2
    }

    /// <summary>
    /// Enum RibbonRowPanelResizeStyle
    /// </summary>
    [XmlType]
    public enum RibbonRowPanelResizeStyle
    {
        /// <summary>
        /// No resizing preference is set. Resizing system defaults will be used.
        /// </summary>
        [Description("PROP_Value_RibbonRowPanelResizeStyle_None")]
        None = 0,

        /// <summary>
        /// Do not allow text to be hidden when the panel is collapsed.
        /// </summary>
        [Description("PROP_Value_RibbonRowPanelResizeStyle_NeverHideText")]
        NeverHideText = 1,

        /// <summary>
        /// Do not allow panel items to wrap.
        /// </summary>
        [Description("PROP_Value_RibbonRowPanelResizeStyle_NeverWrap")]
        NeverWrap = 2,

        /// <summary>
        /// Never shrink the panel rows.
        /// </summary>
        [Description("PROP_Value_RibbonRowPanelResizeStyle_NeverShrink")]
        NeverShrink = 3,

        /// <summary>
        /// Do not resize the panel.
        /// </summary>
        [Description("PROP_Value_RibbonRowPanelResizeStyle_DoNotResize")]
        DoNotResize = 4 
    }

    /// <summary>
    /// Enum RibbonSeparatorStyle
    /// </summary>
    [XmlType]
    public enum RibbonSeparatorStyle
    {
        /// <summary>
        /// Display a line as separator.
        /// </summary>
        [Description("PROP_Value_Line")]
        Line = 1,

        /// <summary>
        /// Display a space as separator.
        /// </summary>
        [Description("PROP_Value_Spacer")]
        Spacer = 2,

        /// <summary>
        /// No separator drawn
        /// </summary>
        Empty = 3
    }

    /// <summary>
    /// Enum RibbonSplitButtonBehavior
    /// </summary>
    [XmlType]
    public enum RibbonSplitButtonBehavior
    {
        /// <summary>
        /// The last user-selected item is dynamically updated and the flyout remains open after the selection.
        /// </summary>
        [Description("PROP_Value_DropDownFollow")]
        DropDownFollow = 1,

        /// <summary>
        /// The last user-selected item is dynamically updated and the flyout closes after the selection.
        /// </summary>
        [Description("PROP_Value_DropDownNoFollow")]
        DropDownNoFollow = 2,

        /// <summary>
        /// The split button's current command is dynamically updated to match the user selections from the flyout.
        /// </summary>
        [Description("PROP_Value_SplitFollow")]
        SplitFollow = 3,

        /// <summary>
        /// The split button's current command is not updated by selections in the flyout.
        /// </summary>
        [Description("PROP_Value_SplitNoFollow")]
        SplitNoFollow = 4,

        /// <summary>
        /// The split button works like SplitNoFollow, but displays the label from the link instead of the current command name.
        /// </summary>
        [Description("PROP_Value_SplitFollowStaticText")]
        SplitFollowStaticText = 5,

        /// <summary>
        /// The split button shows an extended quick view
        /// </summary>
        ShowExtendedQuickView = 6,

        /// <summary>
        /// The split button runs its own command
        /// </summary>
        ExecuteDefault = 7,

        /// <summary>
        /// The split button runs the command of its first item
        /// </summary>
        ExecuteSameCommand = 8,

        /// <summary>
        /// The default behaviour
        /// </summary>
        Default = 9,

        /// <summary>
        /// The last executed item is kept in the list
        /// </summary>
        HistoryLastExecuted = 10,

        /// <summary>
        /// The last executed item becomes the default
        /// </summary>
        DefaultLastExecuted = 11,

        /// <summary>
        /// The assigned item runs
        /// </summary>
        AssignedItem = 12,

        /// <summary>
        /// The default action is chosen by use
        /// </summary>
        IntelligentDefaultAction = 13
    }

    /// <summary>
    /// Enum RibbonSplitButtonListStyle
    /// </summary>
    [XmlType]
    public enum RibbonSplitButtonListStyle
    {
        /// <summary>
        /// Only icons are displayed. 
        /// </summary>
        [Description("PROP_Value_Icon")]
        Icon = 1,

        /// <summary>
        /// Both icons and text labels are displayed. 
        /// </summary>
        [Description("PROP_Value_IconText")]
        IconText = 2,

        /// <summary>
        /// Somewhat like the IconText style, but with full Descriptions when available. If no description, it acts like IconText.
        /// </summary>
        [Description("PROP_Value_Descriptive")]
        Descriptive = 3,

        /// <summary>
        /// The recently used commands
        /// </summary>
        RecentCommand = 4,

        /// <summary>
        /// The user defined items
        /// </summary>
        UserDefined = 5,

        /// <summary>
        /// The recently used commands and the user defined items
        /// </summary>
        Both = 6
    }

    /// <summary>
    /// Enum SafeBool
    /// </summary>
    [XmlType]
    enum SafeBool
    {
        /// <summary>
        /// The off condition
        /// </summary>
        [Description("False")]
        False = 0,

        /// <summary>
        /// The on state
        /// </summary>
        [Description("True")]
        True = 1
    }

    /// <summary>
    /// Enum ShortcutKeyChangeAction
    /// </summary>
    public enum ShortcutKeyChangeAction
    {
        /// <summary>
        /// The name changed
        /// </summary>
        NameChanged = 0,

        /// <summary>
        /// The key changed
        /// </summary>
        KeyChanged = 1,
    }

    /// <summary>
    /// Enum TabWorkspaceBehavior
    /// </summary>
    [XmlType]
    public enum TabWorkspaceBehavior
    {
        /// <summary>
        /// The wizard creates a new tab in the currently loaded ribbon for each selected workspace. 
        /// </summary>
        [Description("PROP_Value_AddTabOnly")]
        AddTabOnly = 0,

        /// <summary>
        /// Each selected workspace is merged with an existing tab according to the settings used in the Merge Ribbons feature.
        /// </summary>
        [Description("PROP_Value_MergeTabOnly")]
        MergeTabOnly = 1,

        /// <summary>
        /// Each workspace's tab is merged with an existing ribbon or, if there is no matching tab name, the tab is added to the loaded ribbon.
        /// </summary>
        [Description("PROP_Value_MergeOrAddTab")]
        MergeOrAddTab = 2,

        /// <summary>
        /// The tab is a template that is not merged
        /// </summary>
        ExcludeTemplate = 3
    }

    /// <summary>
    /// Enum ToolbarOrient
    /// </summary>
    [XmlType]
    public enum ToolbarOrient
    {
        /// <summary>
        /// The floating
        /// </summary>
        [Description("PROP_Value_Floating")]
        floating = 1,

        /// <summary>
        /// The top
        /// </summary>
        [Description("PROP_Value_Top")]
        top = 2,

        /// <summary>
        /// The bottom
        /// </summary>
        [Description("PROP_Value_Bottom")]
        bottom = 3,

        /// <summary>
        /// The left
        /// </summary>
        [Description("PROP_Value_Left")]
        left = 4,

        /// <summary>
        /// The right
        /// </summary>
        [Description("PROP_Value_Right")]
        right = 5
    }

    /// <summary>
    /// Enum ToolbarVisible
    /// </summary>
    [XmlType]
    public enum ToolbarVisible
    {
        /// <summary>
        /// Hide
        /// </summary>
        [Description("PROP_Value_Hide")]
        hide = 0,

        /// <summary>
        /// Show
        /// </summary>
        [Description("PROP_Value_Show")]
        show = 1
    }

    /// <summary>
    /// Enum UpdateType
    /// </summary>
    public enum UpdateType
    {
        /// <summary>
        /// The none
        /// </summary>
        None = 0,

        /// <summary>
        /// The new
        /// </summary>
        New,

        /// <summary>
        /// The modified
        /// </summary>
        Modified
    }

    /// <summary>
    /// Enum Version
    /// </summary>
    public enum Version
    {
        /// <summary>
        /// The two thousand six
        /// </summary>
        [Description("PROP_Value_2006Format")]
        TwoThousandSix,

        /// <summary>
        /// The two thousand seven
        /// </summary>
        [Description("PROP_Value_2007Format")]
        TwoThousandSeven,

        /// <summary>
        /// The two thousand eight
        /// </summary>
        [Description("PROP_Value_2008Format")]
        TwoThousandEight,

        /// <summary>
        /// The two thousand nine
        /// </summary>
        [Description("PROP_Value_2009Format")]
        TwoThousandNine,

        /// <summary>
        /// The two thousand ten
        /// </summary>
        [Description("PROP_Value_2010Format")]
        TwoThousandTen,

        /// <summary>
        /// The two thousand eleven
        /// </summary>
        [Description("PROP_Value_2011Format")]
        TwoThousandEleven,

        /// <summary>
        /// The two thousand twelve
        /// </summary>
        [Description("PROP_Value_2012Format")]
        TwoThousandTwelve,

        /// <summary>
        /// The two thousand thirteen
        /// </summary>
        [Description("PROP_Value_2013Format")]
        TwoThousandThirteen,

        /// <summary>
        /// The two thousand fourteen
        /// </summary>
        [Description("PROP_Value_2014Format")]
        TwoThousandFourteen,

        /// <summary>
        /// The two thousand fifteen
        /// </summary>
        [Description("PROP_Value_2015Format")]
        TwoThousandFifteen,

        /// <summary>
        /// The two thousand sixteen
        /// </summary>
        [Description("PROP_Value_2016Format")]
        TwoThousandSixteen,

        /// <summary>
        /// The two thousand seventeen
        /// </summary>
        [Description("PROP_Value_2017Format")]
        TwoThousandSeventeen,

        /// <summary>
        /// The two thousand eighteen
        /// </summary>
        [Description("PROP_Value_2018Format")]
        TwoThousandEighteen,

        /// <summary>
        /// The two thousand nineteen
        /// </summary>
        [Description("PROP_Value_2019Format")]
        TwoThousandNineteen,

        /// <summary>
        /// The two thousand twenty
        /// </summary>
        [Description("PROP_Value_2020Format")]
        TwoThousandTwenty,

        /// <summary>
        /// The two thousand twenty one
        /// </summary>
        [Description("PROP_Value_2021Format")]
        TwoThousandTwentyOne,

        /// <summary>
        /// The two thousand twenty two
        /// </summary>
        [Description("PROP_Value_2022Format")]
        TwoThousandTwentyTwo,

        /// <summary>
        /// The two thousand twenty-three
        /// </summary>
        [Description("PROP_Value_2023Format")]
        TwoThousandTwentyThree,

        /// <summary>
        /// The two thousand twenty four
        /// </summary>
        [Description("PROP_Value_2024Format")]
        TwoThousandTwentyFour,

        /// <summary>
        /// The two thousand twenty five
        /// </summary>
        [Description("PROP_Value_2025Format")]
        TwoThousandTwentyFive,


                /// <summary>
        /// The two thousand twenty six
        /// </summary>
        [Description("PROP_Value_2026Format")]
        TwoThousandTwentySix,

        /// <summary>
        /// The two thousand twenty Seven
        /// </summary>
        [Description("PROP_Value_2027Format")]
        TwoThousandTwentySeven,

        /// <summary>
        /// The current version
        /// </summary>
        CurrentVersion,

        /// <summary>
        /// The unknown
        /// </summary>
        Unknown
    }

    /// <summary>
    /// Enum YesNoIgnoreToggle
    /// </summary>
    [XmlType]
    public enum YesNoIgnoreToggle
    {
        /// <summary>
        /// No
        /// </summary>
        [Description("PROP_Value_No")]
        no = 0,

        /// <summary>
        /// Yes
        /// </summary>
        [Description("PROP_Value_Yes")]
        yes = 1,

        /// <summary>
        /// The ignore
        /// </summary>
        [Description("PROP_Value_Ignore")]
        ignore = 2
    }
}
