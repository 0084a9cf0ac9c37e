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

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public unsafe struct CHcRibbonItem
{
    private long mData;
}
