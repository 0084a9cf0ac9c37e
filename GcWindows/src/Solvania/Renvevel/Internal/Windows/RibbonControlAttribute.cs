/*
 * Applies the looks a customization file gives a ribbon element to the ribbon control built for
 * it: button size and text, split button behaviour and list style, separator style, gallery
 * display mode and row panel resizing.
 */
using System.Windows.Controls;
using Solvania.Windows;
using Cui = Solvania.Renvevel.Customization;

namespace Solvania.Renvevel.Internal.Windows
{
    internal static class RibbonControlAttribute
    {
        public static void SetRibbonButtonStyle(Cui.RibbonButtonStyle style, RibbonButton button)
        {
            if (button == null)
                return;
            bool large = style == Cui.RibbonButtonStyle.LargeWithText || style == Cui.RibbonButtonStyle.LargeWithHorizontalText
                || style == Cui.RibbonButtonStyle.LargeWithoutText;
            button.Size = large ? RibbonItemSize.Large : RibbonItemSize.Standard;
            button.ShowImage = true;
            button.ShowText = style != Cui.RibbonButtonStyle.SmallWithoutText && style != Cui.RibbonButtonStyle.LargeWithoutText;
            button.Orientation = style == Cui.RibbonButtonStyle.LargeWithText || style == Cui.RibbonButtonStyle.LargeWithoutText
                ? Orientation.Vertical : Orientation.Horizontal;
        }

        public static void SetRibbonSplitButtonBehavior(Cui.RibbonSplitButtonBehavior behavior, RibbonSplitButton button)
        {
            if (button == null)
                return;
            switch (behavior)
            {
                case Cui.RibbonSplitButtonBehavior.DropDownFollow:
                case Cui.RibbonSplitButtonBehavior.DropDownNoFollow:
                    button.IsSplit = false;
                    button.Behavior = RibbonListButtonBehavior.DropDownFollow;
                    break;
                case Cui.RibbonSplitButtonBehavior.SplitNoFollow:
                    button.IsSplit = true;
                    button.Behavior = RibbonListButtonBehavior.SplitNoFollow;
                    break;
                case Cui.RibbonSplitButtonBehavior.SplitFollowStaticText:
                    button.IsSplit = true;
                    button.Behavior = RibbonListButtonBehavior.SplitFollowStaticText;
                    break;
                default:
                    button.IsSplit = true;
                    button.Behavior = RibbonListButtonBehavior.SplitFollow;
                    break;
            }
            button.IsSynchronizedWithCurrentItem = behavior != Cui.RibbonSplitButtonBehavior.DropDownNoFollow
                && behavior != Cui.RibbonSplitButtonBehavior.SplitNoFollow;
        }

        /// <summary>The file's icon, icon-and-text and descriptive lists are small images, small images with text and a list.</summary>
        public static void SetRibbonSplitButtonListStyle(Cui.RibbonSplitButtonListStyle style, RibbonSplitButton button)
        {
            if (button == null)
                return;
            switch (style)
            {
                case Cui.RibbonSplitButtonListStyle.IconText:
                    button.ListStyle = RibbonSplitButtonListStyle.SmallWithText;
                    break;
                case Cui.RibbonSplitButtonListStyle.Descriptive:
                    button.ListStyle = RibbonSplitButtonListStyle.List;
                    break;
                default:
                    button.ListStyle = RibbonSplitButtonListStyle.Small;
                    break;
            }
        }

        /// <summary>The ribbon draws every separator as a line; a spacer is one too.</summary>
        public static void SetRibbonSeparatorStyle(Cui.RibbonSeparatorStyle style, RibbonSeparator separator)
        {
            if (separator != null)
                separator.SeparatorStyle = RibbonSeparatorStyle.Line;
        }

        /// <summary>A combo box gallery shows as a window; a standard button as a small button.</summary>
        public static void SetGalleryDisplayMode(Cui.GalleryDisplayMode mode, RibbonGallery gallery)
        {
            if (gallery == null)
                return;
            switch (mode)
            {
                case Cui.GalleryDisplayMode.LargeButton:
                    gallery.DisplayMode = GalleryDisplayMode.LargeButton;
                    break;
                case Cui.GalleryDisplayMode.StandardButton:
                    gallery.DisplayMode = GalleryDisplayMode.SmallButton;
                    break;
                default:
                    gallery.DisplayMode = GalleryDisplayMode.Window;
                    break;
            }
        }

        /// <summary>A row panel that must not shrink keeps its size; one that must not hide text keeps the text.</summary>
        public static void SetRowPanelResizeStyle(Cui.RibbonRowPanelResizeStyle style, RibbonRowPanel panel)
        {
            if (panel == null)
                return;
            if (style == Cui.RibbonRowPanelResizeStyle.NeverShrink)
                panel.ResizeStyle = RibbonItemResizeStyles.NoResize;
            else if (style == Cui.RibbonRowPanelResizeStyle.NeverHideText)
                panel.ResizeStyle &= ~RibbonItemResizeStyles.HideText;
        }
    }
}
