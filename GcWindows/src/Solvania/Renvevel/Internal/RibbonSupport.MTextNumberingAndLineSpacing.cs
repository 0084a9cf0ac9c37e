/*
 * Builds the two drop-down menus for the in-place text editor's ribbon: one for numbering and
 * bullet styles and one for line-spacing multiples. Each item takes its label and tooltip from the
 * same resource string key and, when it runs a command, uses an InplaceTextEditor command from
 * UIBindings as its handler, with an integer CommandParameter telling that handler which option
 * was picked. Checked, enabled and image states are not set directly; they are bound through
 * CreateBindings to editor properties or to the themed image source. All items are created and
 * bound first, then appended to the host button in display order, with separators between groups.
 */
using System;
using System.Windows;
using System.Windows.Data;


using Solvania.Renvevel;
using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows.Data;
using Solvania.Windows;

using Application = Solvania.Renvevel.ApplicationServices.Application;

namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        /// <summary>
        /// 添加编号子项菜单
        /// </summary>
        private void AddGcIPENumberingSubItems(RibbonMenuButton hostButton)
        {
            // Close
            RibbonMenuItem closeMenuItem = new RibbonMenuItem {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_Close"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_Close"],
                CommandParameter = (int) IPEWPFPaletteToolUIUpdateFlags.DELETE,
                CommandHandler = Application.UIBindings.InplaceTextEditor.Numbering,
                ShowText = true,
                ShowImage = true,
                IsCheckable = true
            };
            // IsChecked follows InplaceTextEditor.NumberingType through the converter, with
            // NumberingOff passed as converter parameter to name this item's own type; OneWay
            // means clicking never writes back through the binding, so the change reaches the
            // editor only through the Numbering command and its DELETE parameter.
            closeMenuItem.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.NumberingType",
                Solvania.Renvevel.Windows.Data.IPENumberingType.NumberingOff, Convert("GcNumberingTypeToBoolConverter", typeof(GcNumberingTypeToBoolConverter)), BindingMode.OneWay);
            // Enabled state reads NumberingAvailable as is (no converter, no parameter), so the
            // item greys out whenever the editor reports numbering as unavailable.
            closeMenuItem.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.NumberingAvailable", null, null, BindingMode.Default);

            // NumBullet
            RibbonMenuItem numBulletMenuItem = new RibbonMenuItem {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_NumBullet"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_NumBullet"],
                CommandParameter = (int) IPEWPFPaletteToolUIUpdateFlags.NUMBERS,
                CommandHandler = Application.UIBindings.InplaceTextEditor.Numbering,
                ShowText = true,
                ShowImage = true,
                IsCheckable = true
            };
            // Same checked pattern as the Close item, but NumberingNumber is passed as converter
            // parameter, so this item is tied to the numbered type.
            numBulletMenuItem.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.NumberingType",
                Solvania.Renvevel.Windows.Data.IPENumberingType.NumberingNumber, Convert("GcNumberingTypeToBoolConverter", typeof(GcNumberingTypeToBoolConverter)), BindingMode.OneWay);
            numBulletMenuItem.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.NumberingAvailable", null, null, BindingMode.Default);
            // The image path goes through the Images indexer of the shared
            // ObservableThemedImageSource, so the icon is looked up by key on that source; the
            // small and large keys differ only in their 16 or 32 prefix.
            numBulletMenuItem.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(
                ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_NUMBERS]", null, null, BindingMode.Default);
            numBulletMenuItem.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(
                ObservableThemedImageSource.Instance,  "Images[RCDATA_32_IPE_NUMBERS]", null, null, BindingMode.Default);

            // CharBullet
            RibbonMenuItem charBulletMenuItem = new RibbonMenuItem {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_CharBullet"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_CharBullet"],
                ShowText = true,
                ShowImage = true,
                IsCheckable = true
            };
            // This item has no CommandParameter or CommandHandler, so choosing it runs nothing; it
            // acts as the parent of the lower-case and upper-case items added below, while its own
            // check mark still reflects the NumberingLettered type.
            charBulletMenuItem.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.NumberingType",
                Solvania.Renvevel.Windows.Data.IPENumberingType.NumberingLettered, Convert("GcNumberingTypeToBoolConverter", typeof(GcNumberingTypeToBoolConverter)), BindingMode.OneWay);
            charBulletMenuItem.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.NumberingAvailable", null, null, BindingMode.Default);

            // LowerCase
            RibbonMenuItem lowerCaseMenuItem = new RibbonMenuItem {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_LowerCase"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_LowerCase"],
                CommandParameter = (int) IPEWPFPaletteToolUIUpdateFlags.LOWERCASE_LETTERS,
                CommandHandler = Application.UIBindings.InplaceTextEditor.Numbering,
                ShowText = true,
                ShowImage = true,
                IsCheckable = true
            };
            // Checked when NumberingType matches NumberingLetterLower through the converter;
            // picking it sends LOWERCASE_LETTERS to the shared Numbering command.
            lowerCaseMenuItem.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.NumberingType",
                Solvania.Renvevel.Windows.Data.IPENumberingType.NumberingLetterLower, Convert("GcNumberingTypeToBoolConverter", typeof(GcNumberingTypeToBoolConverter)), BindingMode.OneWay);
            // Small and large icons come from the themed image source under the lower-case letter
            // keys.
            lowerCaseMenuItem.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(
                ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_LOWERCASE_LETTERS]", null, null, BindingMode.Default);
            lowerCaseMenuItem.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(
                ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_LOWERCASE_LETTERS]", null, null, BindingMode.Default);

            // UpperCase
            RibbonMenuItem upperCaseMenuItem = new RibbonMenuItem {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_UpperCase"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_UpperCase"],
                CommandParameter = (int) IPEWPFPaletteToolUIUpdateFlags.UPPERCASE_LETTERS,
                CommandHandler = Application.UIBindings.InplaceTextEditor.Numbering,
                ShowText = true,
                ShowImage = true,
                IsCheckable = true
            };
            // Checked when NumberingType matches NumberingLetterUpper; picking it sends
            // UPPERCASE_LETTERS to the Numbering command.
            upperCaseMenuItem.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.NumberingType",
                Solvania.Renvevel.Windows.Data.IPENumberingType.NumberingLetterUpper, Convert("GcNumberingTypeToBoolConverter", typeof(GcNumberingTypeToBoolConverter)), BindingMode.OneWay);
            // Small and large icons come from the themed image source under the upper-case letter
            // keys.
            upperCaseMenuItem.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(
                ObservableThemedImageSource.Instance, "Images[RCDATA_16_IPE_UPPERCASE_LETTERS]", null, null, BindingMode.Default);
            upperCaseMenuItem.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(
                ObservableThemedImageSource.Instance, "Images[RCDATA_32_IPE_UPPERCASE_LETTERS]", null, null, BindingMode.Default);

            // Nesting the two letter styles under the lettered item makes them a submenu instead
            // of top-level entries of the host button.
            charBulletMenuItem.Items.Add(lowerCaseMenuItem);
            charBulletMenuItem.Items.Add(upperCaseMenuItem);

            // NumberingBullet
            RibbonMenuItem numberingBulletMenuItem = new RibbonMenuItem {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_NumberingBullet"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_NumberingBullet"],
                CommandParameter = (int) IPEWPFPaletteToolUIUpdateFlags.BULLETS,
                CommandHandler = Application.UIBindings.InplaceTextEditor.Numbering,
                ShowText = true,
                ShowImage = true,
                IsCheckable = true
            };
            // Checked when NumberingType matches NumberingBullet; the command receives BULLETS.
            numberingBulletMenuItem.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.NumberingType",
                Solvania.Renvevel.Windows.Data.IPENumberingType.NumberingBullet, Convert("GcNumberingTypeToBoolConverter", typeof(GcNumberingTypeToBoolConverter)), BindingMode.OneWay);
            numberingBulletMenuItem.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.NumberingAvailable", null, null, BindingMode.Default);

            // StartPt
            RibbonMenuItem startPtMenuItem = new RibbonMenuItem {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_StartPt"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_StartPt"],
                CommandParameter = (int) IPEWPFPaletteToolUIUpdateFlags.START_PT,
                CommandHandler = Application.UIBindings.InplaceTextEditor.Numbering,
                ShowText = true,
                ShowImage = true,
                IsCheckable = false
            };
            // Start and Continuous are plain actions (IsCheckable is false), so they only need the
            // enabled binding and carry no checked state.
            startPtMenuItem.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.NumberingAvailable", null, null, BindingMode.Default);

            // Continuous
            RibbonMenuItem continuousMenuItem = new RibbonMenuItem {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_Continuous"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_Continuous"],
                CommandParameter = (int) IPEWPFPaletteToolUIUpdateFlags.CONTINUOUS,
                CommandHandler = Application.UIBindings.InplaceTextEditor.Numbering,
                ShowText = true,
                ShowImage = true,
                IsCheckable = false
            };
            // Continuous sends CONTINUOUS to the same Numbering command and is enabled only while
            // NumberingAvailable is true.
            continuousMenuItem.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.NumberingAvailable", null, null, BindingMode.Default);

            // AllowBulletAndNum
            RibbonMenuItem allowBulletAndNumMenuItem = new RibbonMenuItem {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_AllowBulletAndNum"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_AllowBulletAndNum"],
                CommandParameter = (int) IPEWPFPaletteToolUIUpdateFlags.AUTO_LIST,
                CommandHandler = Application.UIBindings.InplaceTextEditor.Numbering,
                ShowText = true,
                ShowImage = true,
                IsCheckable = true
            };
            // IsChecked binds straight to the boolean IsAutoListEnabled with no converter, unlike
            // the style items, which compare an enum.
            allowBulletAndNumMenuItem.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.IsAutoListEnabled", null, null, BindingMode.Default);
            // Shares the same NumberingAvailable enabled binding as the style items.
            allowBulletAndNumMenuItem.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.NumberingAvailable", null, null, BindingMode.Default);

            // AllowBulletAndList
            RibbonMenuItem allowBulletAndListMenuItem = new RibbonMenuItem {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_AllowBulletAndList"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_NumberingMenuItem_AllowBulletAndList"],
                CommandParameter = (int) IPEWPFPaletteToolUIUpdateFlags.AUTO_NUM,
                CommandHandler = Application.UIBindings.InplaceTextEditor.Numbering,
                ShowText = true,
                ShowImage = true,
                IsCheckable = true
            };
            allowBulletAndListMenuItem.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(
                Application.UIBindings, "InplaceTextEditor.NumberingAvailable", null, null, BindingMode.Default);

            // Insertion order sets the on-screen order: the four style entries first, with the two
            // letter styles reachable only through the lettered entry.
            hostButton.Items.Add(closeMenuItem);
            hostButton.Items.Add(numBulletMenuItem);
            hostButton.Items.Add(charBulletMenuItem);
            hostButton.Items.Add(numberingBulletMenuItem);

            // The first separator splits the style choices from the Start and Continuous actions.
            hostButton.Items.Add(new RibbonSeparator());
            hostButton.Items.Add(startPtMenuItem);
            hostButton.Items.Add(continuousMenuItem);

            // The second separator sets off the two auto-list toggles at the bottom of the menu.
            hostButton.Items.Add(new RibbonSeparator());
            hostButton.Items.Add(allowBulletAndNumMenuItem);
            hostButton.Items.Add(allowBulletAndListMenuItem);
        }

        /// <summary>
        /// 添加行间距子菜单命令
        /// </summary>
        private void AddGcIPELineSpacingSubItems(RibbonMenuButton hostButton)
        {
            // Each preset passes an index (0 to 3) as the command parameter and the matching
            // multiplier to the checked binding; for example "1.5X" sends 1 to
            // LineSpacingMultiples, while its check mark comes from comparing LineSpacingFactor
            // with 1.5 in the converter.
            hostButton.Items.Add(CreateLineSpacingItem("1.0X", 0, 1.0));
            hostButton.Items.Add(CreateLineSpacingItem("1.5X", 1, 1.5));
            hostButton.Items.Add(CreateLineSpacingItem("2.0X", 2, 2.0));
            hostButton.Items.Add(CreateLineSpacingItem("2.5X", 3, 2.5));

            // More
            RibbonMenuItem moreLineSpaceMenuItem = new RibbonMenuItem {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_LineSpaceMenuItem_More"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_LineSpaceMenuItem_More"],
                IsToolTipEnabled = true,
                CommandHandler = Application.UIBindings.InplaceTextEditor.MoreLineSpace,
                ShowText = true,
            };
            // "More" is neither checkable nor given a parameter; it simply invokes the
            // MoreLineSpace command.
            hostButton.Items.Add(moreLineSpaceMenuItem);

            // Div
            hostButton.Items.Add(new RibbonSeparator());

            // Clear
            RibbonMenuItem clearLineSpaceMenuItem = new RibbonMenuItem {
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_LineSpaceMenuItem_Clear"],
                ToolTip = ComponentManager.Resources.ResStrHelper["ToolTip_MTEXT_LineSpaceMenuItem_Clear"],
                IsToolTipEnabled = true,
                CommandHandler = Application.UIBindings.InplaceTextEditor.ClearLineSpace,
                ShowText = true,
            };
            // Clear sits below the separator and invokes ClearLineSpace with no parameter.
            hostButton.Items.Add(clearLineSpaceMenuItem);

        }
    }
}
