// The native ribbon item and its enums, as the converters of the customization file hand them to the
// native ribbon (placeholders in the style of the other native structs of this module).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public enum EHcRibbonItemType
{
    kHcRibbonItemUnknown = 0,
    kHcRibbonItemBtn,
    kHcRibbonItemCmdBtn,
    kHcRibbonItemDropDownBtn,
    kHcRibbonItemSeparator,
    kHcRibbonItemToggleButton,
    kHcRibbonItemSplitButton,
    kHcRibbonItemControl,
    kHcRibbonItemGalleryControl,
    kHcRibbonItemQAT,
}

public enum EHcRibbonSplitButtonBehavior
{
    kHcRibbonSplitButtonAlwaysDropDown = 0,
    kHcRibbonSplitButtonDropDownActs,
    kHcRibbonSplitButtonAlwaysAsDefault,
    kHcRibbonSplitButtonThrowCmd,
    kHcRibbonSplitButtonIntelligentBehavior,
}

public enum EHcRibbonButtonStyle
{
    kHcRibbonButtonLarge = 0,
    kHcRibbonButtonSmall,
    kHcRibbonButtonImageAndText,
    kHcRibbonButtonList,
    kHcRibbonButtonListNoIcon,
}

public enum EHcRibbonSplitButtonListStyle
{
    kHcRibbonSplitButtonRecentlyUsed = 0,
    kHcRibbonSplitButtonUserDefined,
    kHcRibbonSplitButtonRecentlyUsedUserDefined,
}

public enum EHcRibbonSeparatorStyle
{
    kHcRibbonSeparatorLine = 0,
    kHcRibbonSeparatorSpace,
}

public enum EHcGalleryDisplayMode
{
    kHcGalleryDisplayModeCurrentItem = 0,
    kHcGalleryDisplayModeAll,
    kHcGalleryDisplayModeFirstNItem,
    kHcGalleryDisplayModeLastNItem,
}

// What identifies the item to the host (its element id, text and the command or macro it runs, each
// null-terminated and cut at TextLength - 1 characters) and the styles the converters fill.
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
public unsafe struct CHcRibbonItem
{
    public const int TextLength = 256;

    public fixed char mElementId[TextLength];
    public fixed char mText[TextLength];
    public fixed char mCommand[TextLength];
    public EHcRibbonButtonStyle mButtonStyle;
    public EHcRibbonSplitButtonBehavior mBehavior;
    public EHcRibbonSplitButtonListStyle mListStyle;
    public EHcRibbonSeparatorStyle mSeparatorStyle;
    public EHcGalleryDisplayMode mDisplayMode;
}
