/*
 * Base converter from a customization ribbon item to the native CHcRibbonItem struct. ConvertItem
 * copies element id and text into the struct's fixed character buffers through CopyText. The
 * protected helpers translate managed style and behavior enums into native ones for subclasses to
 * use. Each helper starts from a default result and keeps it for any value its switch does not
 * list.
 */
using System;

using Solvania.Renvevel.Customization;

namespace Solvania.Renvevel.Windows.Data
{
    public class RibbonDataUtil : IRibbonDataSynUtilUtil
    {
        /// <summary>
        /// Unknown marks a converter that names no specific item type; subclasses override it.
        /// </summary>
        public virtual EHcRibbonItemType Type
        {
            get
            {
                return EHcRibbonItemType.kHcRibbonItemUnknown;
            }
        }
        /// <summary>
        /// cusRibbonItem must be non-null. Both buffers receive terminated copies that are
        /// truncated when the text is too long.
        /// </summary>
        public virtual unsafe void ConvertItem(CHcRibbonItem* ribbonItem, RibbonItem cusRibbonItem)
        {
            CopyText(ribbonItem->mElementId, cusRibbonItem.ElementID);
            CopyText(ribbonItem->mText, cusRibbonItem.Text);
        }

        /// <summary>
        /// buffer must have room for CHcRibbonItem.TextLength characters, since the terminator can
        /// land at index TextLength - 1.
        /// </summary>
        protected static unsafe void CopyText(char* buffer, string text)
        {
            // At most TextLength - 1 characters are copied. Example: with a TextLength of 64, a
            // 70-character text keeps its first 63 characters and buffer[63] gets the terminator;
            // a null or empty text writes only buffer[0].
            int length = Math.Min(text == null ? 0 : text.Length, CHcRibbonItem.TextLength - 1);
            for (int i = 0; i < length; i++)
            {
                buffer[i] = text[i];
            }
            buffer[length] = '\0';
        }

        protected EHcRibbonSplitButtonBehavior BehaviorConvert(RibbonSplitButtonBehavior buttonBehavior)
        {
            // Unlisted values, like Default, map to AlwaysDropDown.
            EHcRibbonSplitButtonBehavior result = EHcRibbonSplitButtonBehavior.kHcRibbonSplitButtonAlwaysDropDown;
            switch (buttonBehavior)
            {
                case RibbonSplitButtonBehavior.Default:
                    result = EHcRibbonSplitButtonBehavior.kHcRibbonSplitButtonAlwaysDropDown;
                    break;
                case RibbonSplitButtonBehavior.HistoryLastExecuted:
                    result = EHcRibbonSplitButtonBehavior.kHcRibbonSplitButtonDropDownActs;
                    break;
                case RibbonSplitButtonBehavior.DefaultLastExecuted:
                    result = EHcRibbonSplitButtonBehavior.kHcRibbonSplitButtonAlwaysAsDefault;
                    break;
                case RibbonSplitButtonBehavior.AssignedItem:
                    result = EHcRibbonSplitButtonBehavior.kHcRibbonSplitButtonThrowCmd;
                    break;
                case RibbonSplitButtonBehavior.IntelligentDefaultAction:
                    result = EHcRibbonSplitButtonBehavior.kHcRibbonSplitButtonIntelligentBehavior;
                    break;
            }
            return result;
        }

        protected EHcRibbonButtonStyle ButtonStyleConvert(RibbonButtonStyle buttonStyle)
        {
            // Unlisted styles fall back to the small button, the same result as SmallWithText.
            EHcRibbonButtonStyle result = EHcRibbonButtonStyle.kHcRibbonButtonSmall;
            switch (buttonStyle)
            {
                case RibbonButtonStyle.SmallWithText:
                    result = EHcRibbonButtonStyle.kHcRibbonButtonSmall;
                    break;
                case RibbonButtonStyle.LargeWithText:
                    result = EHcRibbonButtonStyle.kHcRibbonButtonLarge;
                    break;
                case RibbonButtonStyle.TextOnlyVertical:
                    result = EHcRibbonButtonStyle.kHcRibbonButtonList;
                    break;
                case RibbonButtonStyle.TextOnlyHorizontal:
                    result = EHcRibbonButtonStyle.kHcRibbonButtonListNoIcon;
                    break;
                case RibbonButtonStyle.TextOnWithIcon:
                    result = EHcRibbonButtonStyle.kHcRibbonButtonImageAndText;
                    break;
            }
            return result;
        }

        protected EHcRibbonSplitButtonListStyle ListStyleConvert(RibbonSplitButtonListStyle listStyle)
        {
            // Unlisted values keep UserDefined; Both becomes the combined
            // recently-used-and-user-defined list.
            EHcRibbonSplitButtonListStyle result = EHcRibbonSplitButtonListStyle.kHcRibbonSplitButtonUserDefined;
            switch (listStyle)
            {
                case RibbonSplitButtonListStyle.RecentCommand:
                    result = EHcRibbonSplitButtonListStyle.kHcRibbonSplitButtonRecentlyUsed;
                    break;
                case RibbonSplitButtonListStyle.UserDefined:
                    result = EHcRibbonSplitButtonListStyle.kHcRibbonSplitButtonUserDefined;
                    break;
                case RibbonSplitButtonListStyle.Both:
                    result = EHcRibbonSplitButtonListStyle.kHcRibbonSplitButtonRecentlyUsedUserDefined;
                    break;
            }
            return result;

        }
        protected EHcRibbonSeparatorStyle SeparatorStyleConvert(RibbonSeparatorStyle separatorTyle)
        {
            // Only Empty changes the result; every other value, including Line, yields the line
            // separator.
            EHcRibbonSeparatorStyle result = EHcRibbonSeparatorStyle.kHcRibbonSeparatorLine;
            switch (separatorTyle)
            {
                case RibbonSeparatorStyle.Empty:
                    result = EHcRibbonSeparatorStyle.kHcRibbonSeparatorSpace;
                    break;
                case RibbonSeparatorStyle.Line:
                    result = EHcRibbonSeparatorStyle.kHcRibbonSeparatorLine;
                    break;
                default:
                    break;
            }
            return result;

        }

        protected EHcGalleryDisplayMode GalleryDisplayModeConvert(GalleryDisplayMode gallaryDisplayMode)
        {
            // Unlisted modes keep CurrentItem; the other three listed modes map one to one.
            EHcGalleryDisplayMode result = EHcGalleryDisplayMode.kHcGalleryDisplayModeCurrentItem;
            switch (gallaryDisplayMode)
            {
                case GalleryDisplayMode.DisplayAll:
                    result = EHcGalleryDisplayMode.kHcGalleryDisplayModeAll;
                    break;
                case GalleryDisplayMode.CurrentItem:
                    result = EHcGalleryDisplayMode.kHcGalleryDisplayModeCurrentItem;
                    break;
                case GalleryDisplayMode.FirstNItems:
                    result = EHcGalleryDisplayMode.kHcGalleryDisplayModeFirstNItem;
                    break;
                case GalleryDisplayMode.LastNItems:
                    result = EHcGalleryDisplayMode.kHcGalleryDisplayModeLastNItem;
                    break;
                default:
                    break;
            }
            return result;

        }
    }
}
