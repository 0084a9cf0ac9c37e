/*
 * Builds the ribbon controls for editing table cells: a match button, an alignment menu, a cell
 * style combo, a background color combo with an extra "more colors" entry, and a border button.
 * Each is registered by key through AddSupportControl. Two helpers fill a caller-supplied menu
 * button with lock-state items and data-format items. Enabled, image, current-item and checked
 * states are bound through CreateBindings, mostly to sub-selection properties of
 * Application.UIBindings. Clicks go to the shared BindingData.TableCellEditorBind.TableCellCmd
 * handler, with a TableCellOptionType naming the action.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;
using static Solvania.Windows.ComponentManager.Resources;
using Solvania.Windows;
using Solvania.Renvevel.Windows.Data;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Ribbon;
using System.Windows.Interop;

namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        #region 表格单元编辑器样式面板

        /// <summary>
        /// Creates the five panel controls in a fixed order. Each one is fully configured, with its
        /// bindings and any menu items, before AddSupportControl is called with its key.
        /// </summary>
        private void InitCellStylePanel()
        {
            // Match button; like every command item in this file, it uses the shared TableCellCmd
            // handler and tells actions apart only by CommandParameter.
            RibbonButton acTableCellMatch = new RibbonButton
            {
                Tag = "EDITTABLECELL",
                Orientation = Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Match"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = TableCellOptionType.Match,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd

            };
            // Enabled only while the sub-selection reports IsSingleCell; the other controls in
            // this panel use IsFormatEditable instead.
            acTableCellMatch.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.IsSingleCell");
            // Both image sizes come from the themed image source's Images indexer through a
            // binding path, so the icon follows that source instead of being fixed when the button
            // is built.
            acTableCellMatch.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_TABLECELL_MATCH]");
            acTableCellMatch.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_TABLECELL_MATCH]");
            // The key string is the only handle passed along with the control, so it must stay
            // distinct from the other keys registered here.
            AddSupportControl("AcTableCellMatchCommandButton", acTableCellMatch);

            // Not split, and IsSynchronizedWithCurrentItem is true, so the button shows whichever
            // item the Current binding below selects.
            RibbonMenuButton acTableAlignment = new RibbonMenuButton
            {
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Alignment"],
                IsSplit = false,
                IsSynchronizedWithCurrentItem = true,
                Tag = "EDITTABLECELL",
                ShowText = true,
                ShowImage = true,
                Orientation = Orientation.Vertical,
                Size = RibbonItemSize.Middle,
            };

            // Enabled only while the sub-selection's formatting can be edited; the style combo,
            // background combo and border button use the same flag.
            acTableAlignment.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.IsFormatEditable");

            // The one converter instance is handed to BuildAlignmentMenuSubItems and then reused
            // for the Current binding, so the menu items and the alignment-to-item conversion
            // share the same object.
            MultiReplaceConverter converter = new MultiReplaceConverter();

            BuildAlignmentMenuSubItems(acTableAlignment, converter);

            // OneWay, so the sub-selection's Alignment only drives which item appears current;
            // nothing is written back to Alignment through this binding.
            acTableAlignment.BindingDatas[RibbonListButton.CurrentPropertyName] =
                CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings, "Collections.Selection.CommonProperties.SubSelection.Alignment", null, converter, BindingMode.OneWay);
            AddSupportControl("AcTableAlignmentMenu", acTableAlignment);

            // Style combo, with its drop-down capped at 350 and a minimum width of 180.
            RibbonCombo acCellStyle = new RibbonCombo
            {
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Style"],
                Tag = "EDITTABLECELL",
                MaxDropDownHeight = 350,
                MinWidth = 180
            };

            // The explicit cast throws if the resource stored under this key is not a
            // DataTemplate.
            acCellStyle.ItemTemplate = (DataTemplate)_dataTemplateResource["ComboBoxWithTextItemDataTemplate"];

            // The view wraps the UIBindings TableCellStyles collection. It provides the Items list
            // and is also passed below as the converter parameter, so the converter can map
            // between a style value and an item in the same list.
            TableCellStyleComboCollectionView styleView = new TableCellStyleComboCollectionView(
                Solvania.Renvevel.ApplicationServices.Application.UIBindings.Collections.TableCellStyles);
            acCellStyle.BindingDatas[RibbonList.ItemsPropertyName] =
                CreateBindings(styleView, "Items");

            // Combines two sources into one current item. CellStyleViewChanged is OneWay and acts
            // only as a refresh trigger. Style is TwoWay, so when the user picks an entry, the
            // value from CellStyleSelectionConverter's ConvertBack can flow back to the
            // sub-selection's Style. WPF ignores the back-converted value for the OneWay child.
            acCellStyle.BindingDatas[RibbonList.CurrentPropertyName] = new MultiBinding
            {
                Bindings =
                {
                    new Binding("CellStyleViewChanged")
                    {
                        Source=BindingData.TableCellEditorBind,
                        Mode=BindingMode.OneWay
                    },//刷新选择的表格批量修改单元格样式
                    new Binding("Collections.Selection.CommonProperties.SubSelection.Style")
                    {
                        Source=Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                        Mode = BindingMode.TwoWay
                    }//刷新菜单选中
                },
                ConverterParameter = styleView,
                Converter = new CellStyleSelectionConverter(),
                Mode = BindingMode.TwoWay
            };

            // Same IsFormatEditable gate as the alignment menu.
            acCellStyle.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.IsFormatEditable");

            // Extra menu items are added after the binding setup and before registration, so they
            // are part of the combo when AddSupportControl receives it.
            AddCellStyleMenuItems(acCellStyle);
            AddSupportControl("AcCellStyleCombo", acCellStyle);

            // Background color combo with ShowImage turned off; each color's look comes from the
            // item template set next.
            RibbonCombo tableBackColor = new RibbonCombo
            {
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_BkColor"],
                Tag = "EDITTABLECELL",
                ShowImage = false,
                MaxDropDownHeight = 350,
                MinWidth = 180
            };

            tableBackColor.ItemTemplate = (DataTemplate)_dataTemplateResource["TableCellColorComboBoxItem"];

            // View over the UIBindings Colors collection; it supplies the Items list and is reused
            // as the converter parameter on the Current binding.
            TableCellBkColorComboCollectionView bkColorView = new TableCellBkColorComboCollectionView(
                   Solvania.Renvevel.ApplicationServices.Application.UIBindings.Collections.Colors);
            tableBackColor.BindingDatas[RibbonList.ItemsPropertyName] =
                CreateBindings(bkColorView, "Items");
            tableBackColor.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.IsFormatEditable");

            // Unlike the style combo, the current color is bound TwoWay to BackgroundColor on
            // TableCellEditorBind rather than to a UIBindings path. CellBkColorConverter receives
            // bkColorView so it can map between that color and a list item.
            tableBackColor.BindingDatas[RibbonList.CurrentPropertyName] =
                CreateBindings(BindingData.TableCellEditorBind, "BackgroundColor",
                    bkColorView, new CellBkColorConverter(), BindingMode.TwoWay);

            // Fixed "more colors" entry. Its image is assigned once from the Images indexer
            // instead of being bound, and its marker string is passed as the parameter to a new
            // MoreColorsCommand rather than to TableCellCmd.
            RibbonMenuItem btnMoreColors = new RibbonMenuItem
            {
                Text = ResStrHelper["RibbonControl_ObjectColorCombo_RibbonMenuItem_Header"],
                CommandParameter = "_$$_TABLEEDITOR_COLOR_SELECTOR_$$_",
                CommandHandler =new MoreColorsCommand(),
                Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_COLOR"]
            };
            // Goes into MenuItems, separate from the bound Items list, so rebuilding the color
            // list does not remove it.
            tableBackColor.MenuItems.Add(btnMoreColors);
            AddSupportControl("AcBackgroundColorCombo", tableBackColor);

            // Border button; it is horizontal, whereas the match button is vertical, and it is
            // gated by IsFormatEditable rather than IsSingleCell.
            RibbonButton acTableCellBorder = new RibbonButton
            {
                Tag = "EDITTABLECELL",
                Orientation = Orientation.Horizontal,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Borders"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = TableCellOptionType.Border,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd
            };
            acTableCellBorder.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.IsFormatEditable");
            acTableCellBorder.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_TABLECELL_BORDERS]");
            acTableCellBorder.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_TABLECELL_BORDERS]");
            // Last control registered by this method.
            AddSupportControl("AcTableCellBorderCommandButton", acTableCellBorder);
        }

        /// <summary>
        /// Adds four checkable lock items to hostButton. Each one sends its own lock option to
        /// TableCellCmd. Its checked state comes from the sub-selection's State, passed through
        /// CellStateCheckedConverter together with a short that is different for each item: 0 for
        /// unlock, then 1, 2 and 3 for content, format, and content plus format.
        /// </summary>
        private void AddLockMenuSubItems(RibbonMenuButton hostButton)
        {
            RibbonMenuItem acUnlockCell = new RibbonMenuItem
            {
                Text = ResStrHelper["Tablecell_Lock_UnLock"],
                ToolTip = ResStrHelper["Tablecell_Lock_UnLock"],
                IsCheckable = true,
                CommandParameter = TableCellOptionType.Unlock,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd
            };
            // OneWay: the check mark only reflects State, and clicking the item runs the command
            // rather than writing to State. The parameter must be a short; the literal 0 is cast,
            // so the converter receives a short rather than an int.
            acUnlockCell.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.State", (short)0,
                    Convert("CellStateCheckedConverter", typeof(CellStateCheckedConverter)),
                    BindingMode.OneWay);
            RibbonMenuItem acLockContent = new RibbonMenuItem
            {
                Text = ResStrHelper["Tablecell_Lock_Content"],
                ToolTip = ResStrHelper["Tablecell_Lock_Content"],
                IsCheckable = true,
                CommandParameter = TableCellOptionType.LockContent,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd
            };
            // Parameter 1 pairs this binding with the LockContent option; the item's command and
            // its checked test must keep that pairing.
            acLockContent.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                   CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.State",(short)1,
                    Convert("CellStateCheckedConverter", typeof(CellStateCheckedConverter)),
                    BindingMode.OneWay);


            RibbonMenuItem acLockFormat = new RibbonMenuItem
            {
                Text = ResStrHelper["Tablecell_Lock_Format"],
                ToolTip = ResStrHelper["Tablecell_Lock_Format"],
                IsCheckable = true,
                CommandParameter = TableCellOptionType.LockFormat,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd
            };
            // Parameter 2 pairs with LockFormat.
            acLockFormat.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                  CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.State", (short)2,
                    Convert("CellStateCheckedConverter", typeof(CellStateCheckedConverter)),
                    BindingMode.OneWay);

            RibbonMenuItem acLockContentAndFormat = new RibbonMenuItem
            {
                Text = ResStrHelper["Tablecell_Lock_ContendAndFormat"],
                ToolTip = ResStrHelper["Tablecell_Lock_ContendAndFormat"],
                IsCheckable = true,
                CommandParameter = TableCellOptionType.LockContentAndFormat,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd
            };
            // Parameter 3 pairs with LockContentAndFormat, the last of the four states.
            acLockContentAndFormat.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                 CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.State", (short)3,
                    Convert("CellStateCheckedConverter", typeof(CellStateCheckedConverter)),
                    BindingMode.OneWay);

            // Items are added in parameter order 0 to 3, and that is the order the menu lists
            // them.
            hostButton.Items.Add(acUnlockCell);
            hostButton.Items.Add(acLockContent);
            hostButton.Items.Add(acLockFormat);
            hostButton.Items.Add(acLockContentAndFormat);

        }

        /// <summary>
        /// Adds ten checkable data-format items to hostButton. Each item pairs a
        /// TableCellOptionType command parameter with a short from 0 to 9, which
        /// CellDataFormatCheckedConverter checks against the sub-selection's DataType to set the
        /// check mark. If items are reordered or added, each item's option and number must still
        /// match.
        /// </summary>
        private void AddDataFormatMenuSubItems(RibbonMenuButton hostButton)
        {
            var acAngle = new RibbonMenuItem()
            {
                Text = ResStrHelper["Tablecell_DataFormat_Angle"],
                ToolTip = ResStrHelper["Tablecell_DataFormat_Angle"],
                IsCheckable = true,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
                CommandParameter = TableCellOptionType.Angle,
            };
            // Angle uses 0. Like the lock items, the binding is OneWay, so choosing a format goes
            // through TableCellCmd and not through DataType.
            acAngle.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                  CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.DataType", (short)0,
                    Convert("CellDataFormatCheckedConverter", typeof(CellDataFormatCheckedConverter)),
                    BindingMode.OneWay);

            var acCurrency = new RibbonMenuItem()
            {
                Text = ResStrHelper["Tablecell_DataFormat_Currency"],
                ToolTip = ResStrHelper["Tablecell_DataFormat_Currency"],
                IsCheckable = true,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
                CommandParameter = TableCellOptionType.Currency,
            };
            // Currency uses 1.
            acCurrency.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                 CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.DataType", (short)1,
                    Convert("CellDataFormatCheckedConverter", typeof(CellDataFormatCheckedConverter)),
                    BindingMode.OneWay);

            var acDate = new RibbonMenuItem()
            {
                Text = ResStrHelper["Tablecell_DataFormat_Date"],
                ToolTip = ResStrHelper["Tablecell_DataFormat_Date"],
                IsCheckable = true,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
                CommandParameter = TableCellOptionType.Date,
            };
            acDate.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                 CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.DataType", (short)2,
                    Convert("CellDataFormatCheckedConverter", typeof(CellDataFormatCheckedConverter)),
                    BindingMode.OneWay);

            var acDecimalNumber = new RibbonMenuItem()
            {
                Text = ResStrHelper["Tablecell_DataFormat_DecimalNum"],
                ToolTip = ResStrHelper["Tablecell_DataFormat_DecimalNum"],
                IsCheckable = true,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
                CommandParameter = TableCellOptionType.DecimalNumber,
            };
            // Decimal number uses 3 and general uses 4 below; the numbers follow the order of the
            // variables, not the order of the option names.
            acDecimalNumber.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                 CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.DataType", (short)3,
                    Convert("CellDataFormatCheckedConverter", typeof(CellDataFormatCheckedConverter)),
                    BindingMode.OneWay);

            var acGeneral = new RibbonMenuItem()
            {
                Text = ResStrHelper["Tablecell_DataFormat_General"],
                ToolTip = ResStrHelper["Tablecell_DataFormat_General"],
                IsCheckable = true,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
                CommandParameter = TableCellOptionType.General,
            };
            acGeneral.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                 CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.DataType", (short)4,
                    Convert("CellDataFormatCheckedConverter", typeof(CellDataFormatCheckedConverter)),
                    BindingMode.OneWay);

            var acPercentage = new RibbonMenuItem()
            {
                Text = ResStrHelper["Tablecell_DataFormat_Percentage"],
                ToolTip = ResStrHelper["Tablecell_DataFormat_Percentage"],
                IsCheckable = true,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
                CommandParameter = TableCellOptionType.Percentage,
            };
            acPercentage.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                 CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.DataType", (short)5,
                    Convert("CellDataFormatCheckedConverter", typeof(CellDataFormatCheckedConverter)),
                    BindingMode.OneWay);

            // This item sends TableCellOptionType.Point and uses parameter 6.
            var acFloatAtPoint = new RibbonMenuItem()
            {
                Text = ResStrHelper["Tablecell_DataFormat_Point"],
                ToolTip = ResStrHelper["Tablecell_DataFormat_Point"],
                IsCheckable = true,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
                CommandParameter = TableCellOptionType.Point
            };
            acFloatAtPoint.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                 CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.DataType", (short)6,
                    Convert("CellDataFormatCheckedConverter", typeof(CellDataFormatCheckedConverter)),
                    BindingMode.OneWay);

            var acText = new RibbonMenuItem()
            {
                Text = ResStrHelper["Tablecell_DataFormat_Text"],
                ToolTip =ResStrHelper["Tablecell_DataFormat_Text"],
                IsCheckable = true,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
                CommandParameter = TableCellOptionType.Text
            };
            // Text uses 7.
            acText.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                 CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.DataType", (short)7,
                    Convert("CellDataFormatCheckedConverter", typeof(CellDataFormatCheckedConverter)),
                    BindingMode.OneWay);

            var acWholeNumber = new RibbonMenuItem()
            {
                Text = ResStrHelper["Tablecell_DataFormat_WholeNum"],
                ToolTip = ResStrHelper["Tablecell_DataFormat_WholeNum"],
                IsCheckable = true,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
                CommandParameter = TableCellOptionType.WholeNumber,
            };
            // Whole number uses 8.
            acWholeNumber.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                 CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.DataType", (short)8,
                    Convert("CellDataFormatCheckedConverter", typeof(CellDataFormatCheckedConverter)),
                    BindingMode.OneWay);

            // Custom comes last with parameter 9, after whole number.
            var acCustom = new RibbonMenuItem()
            {
                Text = ResStrHelper["Tablecell_DataFormat_Custom"],
                ToolTip =ResStrHelper["Tablecell_DataFormat_Custom"],
                IsCheckable = true,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
                CommandParameter = TableCellOptionType.Custom,
            };
            // Highest parameter used by this helper; a new format item would need its own distinct
            // short.
            acCustom.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                 CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings,
                    "Collections.Selection.CommonProperties.SubSelection.DataType", (short)9,
                    Convert("CellDataFormatCheckedConverter", typeof(CellDataFormatCheckedConverter)),
                    BindingMode.OneWay);

            // Added in parameter order, from Angle at 0 through Custom at 9, which sets the order
            // the menu lists them in.
            hostButton.Items.Add(acAngle);
            hostButton.Items.Add(acCurrency);
            hostButton.Items.Add(acDate);
            hostButton.Items.Add(acDecimalNumber);
            hostButton.Items.Add(acGeneral);
            hostButton.Items.Add(acPercentage);
            hostButton.Items.Add(acFloatAtPoint);
            hostButton.Items.Add(acText);
            hostButton.Items.Add(acWholeNumber);
            hostButton.Items.Add(acCustom);
        }

        #endregion

    }
}
