/*
 * Builds the table-cell editing controls for the ribbon and passes each to AddSupportControl under
 * a fixed string key. It also holds two value converters used by ribbon bindings. Every button and
 * menu entry here sends its click to BindingData.TableCellEditorBind.TableCellCmd, and the handler
 * tells them apart only by the TableCellOptionType set as CommandParameter. Enabled state is bound
 * to Application.UIBindings' current sub-selection and images to
 * ObservableThemedImageSource.Instance, both through CreateBindings. Both converters do the same
 * thing when writing back: they strip locked objects from the selection and show a message if any
 * were removed, then return the value.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Solvania.Windows;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Windows.Data;
using ComponentManager = Solvania.Windows.ComponentManager;
using Application = Solvania.Renvevel.ApplicationServices.Application;
using EventArgs = System.EventArgs;
using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.Windows.Layout;
using Solvania.Renvevel.Internal;
using static Solvania.Renvevel.Windows.Data.BindingData;
using Solvania.Renvevel.ViewModel.PrintPreview;

namespace Solvania.Renvevel.Internal
{
    /// <summary>
    /// Summary description for RibbonSupport.
    /// </summary>
    internal partial class RibbonSupport
    {
        #region （注册控件）初始化 DataTableCell
        #region （注册控件）数据单元
        /// <summary>
        /// Creates the two large vertical menu buttons for a cell's lock settings and data format.
        /// Their menus come from AddLockMenuSubItems and AddDataFormatMenuSubItems, and the buttons
        /// are registered as "AcTableCellLockMenu" and "AcTableCellDataFormatMenu".
        /// </summary>
        void InitCellFormatPanel()
        {
            #region （注册控件）数据格式
            // IsSplit is false, so the whole button only opens its menu; every action lives in the
            // sub-items added below.
            RibbonMenuButton mBtnCellFormat = new RibbonMenuButton
            {
                IsSynchronizedWithCurrentItem = false,
                IsSplit = false,
                Tag = "EDITTABLECELL",
                ShowText = true,
                ShowImage = true,
                Orientation = Orientation.Vertical,
                Size = RibbonItemSize.Large,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Lock"],
            };
            // The 16 and 32 images are bound through the source's Images indexer rather than
            // assigned. A change notification from the source can then swap the picture without
            // the button being rebuilt.
            mBtnCellFormat.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_TABLECELL_LOCK]",
                                                                                       null, null, BindingMode.Default);
            mBtnCellFormat.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_TABLECELL_LOCK]",
                                                                                            null, null, BindingMode.Default);
            // The menu is filled before the button is handed to AddSupportControl, so the control
            // is complete when it is registered.
            AddLockMenuSubItems(mBtnCellFormat);
            AddSupportControl("AcTableCellLockMenu", mBtnCellFormat);
            #endregion

            #region （功能逻辑）获取数据格式菜单子项
            RibbonMenuButton dataFormatButton = new RibbonMenuButton
            {
                IsSynchronizedWithCurrentItem = false,
                IsSplit = false,
                Tag = "EDITTABLECELL",
                ShowText = true,
                ShowImage = true,
                Orientation = Orientation.Vertical,
                Size = RibbonItemSize.Large,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_DataFormat"],
            };
            // The data-format menu follows IsFormatEditable on the current sub-selection. The lock
            // menu above gets no IsEnabled binding in this method. The path is a string, so
            // renaming that property on the source is not caught at compile time.
            dataFormatButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings, "Collections.Selection.CommonProperties.SubSelection.IsFormatEditable",
                null, null, BindingMode.Default);
            dataFormatButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_TABLECELL_DATAFORMAT]",
                                                                                         null, null, BindingMode.Default);
            dataFormatButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_TABLECELL_DATAFORMAT]",
                                                                                               null, null, BindingMode.Default);
            AddDataFormatMenuSubItems(dataFormatButton);
            AddSupportControl("AcTableCellDataFormatMenu", dataFormatButton);
            #endregion
        }

        #region 公式
        /// <summary>
        /// Fills the insert-formula menu with five entries. Each entry takes its text and its
        /// tooltip from the same resource key, and all of them share TableCellCmd. The handler
        /// learns which formula was picked only from the TableCellOptionType in CommandParameter.
        /// </summary>
        private void AddFormulaMenuSubItems(RibbonMenuButton hostButton)
        {

            // The local variable names do not describe the entries. Go by CommandParameter:
            // FormulaSum, FormulaAverage, FormulaCount, FormulaManageCell, FormulaEquation.
            RibbonMenuItem lockValue = new RibbonMenuItem
            {
                Text = ComponentManager.Resources.ResStrHelper["Tablecell_Formula_Sum"],
                ToolTip = ComponentManager.Resources.ResStrHelper["Tablecell_Formula_Sum"],
                CommandParameter = TableCellOptionType.FormulaSum,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
            };

            RibbonMenuItem alternateBackgroundColor = new RibbonMenuItem
            {
                Text = ComponentManager.Resources.ResStrHelper["Tablecell_Formula_Average"],
                ToolTip = ComponentManager.Resources.ResStrHelper["Tablecell_Formula_Average"],
                CommandParameter = TableCellOptionType.FormulaAverage,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
            };


            RibbonMenuItem pasteBackgroundColor = new RibbonMenuItem
            {
                Text = ComponentManager.Resources.ResStrHelper["Tablecell_Formula_Count"],
                ToolTip = ComponentManager.Resources.ResStrHelper["Tablecell_Formula_Count"],
                CommandParameter = TableCellOptionType.FormulaCount,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
            };
            RibbonMenuItem contentBackgroundColor = new RibbonMenuItem
            {
                Text = ComponentManager.Resources.ResStrHelper["Tablecell_Formula_Cell"],
                ToolTip = ComponentManager.Resources.ResStrHelper["Tablecell_Formula_Cell"],
                CommandParameter = TableCellOptionType.FormulaManageCell,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
            };

            RibbonMenuItem normalColor = new RibbonMenuItem
            {
                Text = ComponentManager.Resources.ResStrHelper["Tablecell_Formula_Equation"],
                ToolTip = ComponentManager.Resources.ResStrHelper["Tablecell_Formula_Equation"],
                CommandParameter = TableCellOptionType.FormulaEquation,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
            };
            // The order of these Add calls sets the menu order: Sum, Average, Count, Cell,
            // Equation.
            hostButton.Items.Add(lockValue);
            hostButton.Items.Add(alternateBackgroundColor);
            hostButton.Items.Add(pasteBackgroundColor);
            hostButton.Items.Add(contentBackgroundColor);
            hostButton.Items.Add(normalColor);
        }
        #endregion
        #endregion

        #region （注册控件）插入
        /// <summary>
        /// Creates the insert controls: block, field, formula menu and manage-cell-content. Block,
        /// field and the formula menu are all enabled by the same IsContentEditable flag.
        /// Manage-content instead passes the whole sub-selection to a converter.
        /// </summary>
        void InitInsertPanel()
        {
            #region （访问 BindingData 执行 Tablecell 命令）打开数据块对话框
            // A plain button rather than a menu button. A click runs TableCellCmd with InsertBlock
            // and opens no menu of its own.
            RibbonButton mBtnInsertBlock = new RibbonButton
            {
                Tag = "EDITTABLECELL",
                Orientation = Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Insert_Block"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = TableCellOptionType.InsertBlock,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
            };
            // Block, field and the formula menu bind to the same IsContentEditable path, so they
            // turn on and off together.
            mBtnInsertBlock.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings, "Collections.Selection.CommonProperties.SubSelection.IsContentEditable",
                null, null, BindingMode.Default);
            mBtnInsertBlock.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_TABLECELL_INSERT_BLOCK]",
                                                                                             null, null, BindingMode.Default);
            mBtnInsertBlock.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_TABLECELL_INSERT_BLOCK]",
                                                                                        null, null, BindingMode.Default);
            AddSupportControl("AcTableInsertBlockCommandButton", mBtnInsertBlock);
            #endregion

            #region （访问 BindingData 执行 Tablecell 命令）打开字段对话框
            RibbonButton mBtnInsertField = new RibbonButton()
            {
                Tag = "EDITTABLECELL",
                Orientation = Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Insert_Field"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = TableCellOptionType.InsertField,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
            };
            mBtnInsertField.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings, "Collections.Selection.CommonProperties.SubSelection.IsContentEditable",
                null, null, BindingMode.Default);
            mBtnInsertField.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_TABLECELL_INSERT_FIELD]",
                                                                                             null, null, BindingMode.Default);
            mBtnInsertField.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_TABLECELL_INSERT_FIELD]",
                                                                                            null, null, BindingMode.Default);
            AddSupportControl("AcTableInsertFieldCommandButton", mBtnInsertField);
            #endregion

            #region （功能逻辑）获取公式子菜单
            RibbonMenuButton mBtnInsertFormula = new RibbonMenuButton()
            {
                IsSynchronizedWithCurrentItem = false,
                IsSplit = false,
                Tag = "EDITTABLECELL",
                ShowText = true,
                ShowImage = true,
                Orientation = Orientation.Vertical,
                Size = RibbonItemSize.Large,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Formula"],
            };
            mBtnInsertFormula.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings, "Collections.Selection.CommonProperties.SubSelection.IsContentEditable",
                null, null, BindingMode.Default);
            mBtnInsertFormula.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_TABLECELL_INSERT_FORMULA]",
                                                                                         null, null, BindingMode.Default);
            mBtnInsertFormula.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_TABLECELL_INSERT_FORMULA]",
                                                                                               null, null, BindingMode.Default);
            // The formula entries are built by AddFormulaMenuSubItems above. Each entry carries
            // its own CommandParameter, so the menu button itself has no command.
            AddFormulaMenuSubItems(mBtnInsertFormula);
            AddSupportControl("AcTableInsertFormulaMenu", mBtnInsertFormula);
            #endregion

            #region （访问 BindingData 执行 Tablecell 命令）管理单元内容对话框
            RibbonButton mBtnManageCellContent = new RibbonButton()
            {
                Tag = "EDITTABLECELL",
                Orientation = Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Manage_Content"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = TableCellOptionType.ManageCellContent,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
            };
            // Here the binding path stops at SubSelection, and CellMgrContentConverter decides the
            // enabled state from that object. No single flag on the sub-selection drives this
            // button.
            mBtnManageCellContent.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings, "Collections.Selection.CommonProperties.SubSelection",
                null, new CellMgrContentConverter(), BindingMode.Default);
            mBtnManageCellContent.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_TABLECELL_MANAGE_CONTENT]",
                                                                                                    null, null, BindingMode.Default);
            mBtnManageCellContent.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_TABLECELL_MANAGE_CONTENT]",
                                                                                                null, null, BindingMode.Default);
            AddSupportControl("AcTableManageCellContentsCommandButton", mBtnManageCellContent);
            #endregion
        }
        #endregion

        #region （注册控件）数据链接
        /// <summary>
        /// Creates the two data-link buttons. Linking a cell is enabled through
        /// CellDataLinkEnableConverter on the sub-selection. Updating external data is enabled only
        /// when the sub-selection reports IsLinked.
        /// </summary>
        void InitDataPanel()
        {
            #region （访问 BindingData 执行 Tablecell 命令）链接单元格
            RibbonButton mBtnDataLink = new RibbonButton()
            {
                Tag = "EDITTABLECELL",
                Orientation = Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Link"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = TableCellOptionType.SetLinkCell,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
            };
            // Like manage-content, this binds to the SubSelection object itself and lets
            // CellDataLinkEnableConverter choose the enabled state.
            mBtnDataLink.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings,
                "Collections.Selection.CommonProperties.SubSelection", null, new CellDataLinkEnableConverter(), BindingMode.Default);
            mBtnDataLink.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_TABLECELL_LINKCELL]",
                                                                                          null, null, BindingMode.Default);
            mBtnDataLink.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_TABLECELL_LINKCELL]",
                                                                                          null, null, BindingMode.Default);
            AddSupportControl("AcTableCellLinkCommandButton", mBtnDataLink);
            #endregion

            #region （访问 BindingData 执行 Tablecell 命令）更新外部数据
            RibbonButton mBtnDataUpdateLink = new RibbonButton()
            {
                Tag = "EDITTABLECELL",
                Orientation = Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Tablecell_Update_Link"],
                ShowText = true,
                ShowImage = true,
                CommandParameter = TableCellOptionType.UpdateLinkCell,
                CommandHandler = BindingData.TableCellEditorBind.TableCellCmd,
            };
            // The update-link button is bound straight to IsLinked, so it is usable only while the
            // selected cell already has a link.
            mBtnDataUpdateLink.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(Application.UIBindings,
                "Collections.Selection.CommonProperties.SubSelection.IsLinked", null, null, BindingMode.Default);
            mBtnDataUpdateLink.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_TABLECELL_UPDATE_DATA]",
                                                                                                null, null, BindingMode.Default);
            mBtnDataUpdateLink.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_TABLECELL_UPDATE_DATA]",
                                                                                                null, null, BindingMode.Default);
            AddSupportControl("AcTableCellUpdateLinkCommandButton", mBtnDataUpdateLink);
            #endregion
        }
        #endregion
        #endregion

        #region 变量
        /// <summary>
        /// String-keyed stores for registered ribbon items, single-value converters and multi-value
        /// converters. These are the instance fields shared by the partial parts of RibbonSupport.
        /// </summary>
        static Dictionary<string, RibbonItem> _controlSuports = new Dictionary<string, RibbonItem>();
        Dictionary<string, IValueConverter> _convertSuports = new Dictionary<string, IValueConverter>();
        Dictionary<string, IMultiValueConverter> _mulConvertSuports = new Dictionary<string, IMultiValueConverter>();
        private readonly ControlToolTipSupport _ribbonToolTip = new ControlToolTipSupport();

        /// <summary>
        /// Setting Source in a field initializer loads the XAML when RibbonSupport is constructed.
        /// If the pack resource cannot be resolved, construction itself fails.
        /// </summary>
        private ResourceDictionary _commonVariable =
            new ResourceDictionary() { Source = new Uri("/GcWindows;component/Themes/common.xaml", UriKind.RelativeOrAbsolute) };

        /// <summary>
        /// Loaded the same way as _commonVariable, from the ribbon controls' data-template XAML in
        /// the GcWindows assembly.
        /// </summary>
        private ResourceDictionary _dataTemplateResource =
            new ResourceDictionary() { Source = new Uri("/GcWindows;component/Ribbon/controls/DataTemplateResource.xaml", UriKind.RelativeOrAbsolute) };

        /// <summary>
        /// Three separate QATItemCollection instances, each created empty when the class is
        /// constructed: _docQAT, _noDocQAT and _CustomsQAT.
        /// </summary>
        private QATItemCollection _docQAT = new QATItemCollection();
        private QATItemCollection _noDocQAT = new QATItemCollection();
        private QATItemCollection _CustomsQAT = new QATItemCollection();

        /// <summary>
        /// Three MenuContent instances, each created empty when the class is constructed:
        /// _defaultAMP, _docAPM and _noDocAPM.
        /// </summary>
        private MenuContent _defaultAMP = new MenuContent();
        private MenuContent _docAPM = new MenuContent();
        private MenuContent _noDocAPM = new MenuContent();
        #endregion
    }

    #region 转换文本类
    /// <summary>
    /// Turns a bound value into text for display and turns edited text back into a double. Writing
    /// back also removes locked objects from the current selection.
    /// </summary>
    internal class SliderTextConverter : IValueConverter
    {
        /// <summary>
        /// Null stays null; any other value becomes its ToString text. For example, 12.5 becomes
        /// "12.5" under a culture that uses a dot.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;
            return value.ToString();
        }

        /// <summary>
        /// Runs when the user edits the text. The selection clean-up happens first, for every
        /// input, even one that is then rejected by the exception below.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // RemoveNonEditableObjects returns how many locked objects it took out. The message
            // box is shown only when that count is above zero, and the conversion then goes on
            // with the remaining selection.
            if (Application.UIBindings.Collections.Selection.RemoveNonEditableObjects(
                Selection.NonEditableType.Locked) > 0)
                RibbonInterface.Instance.ShowDalvivoMessagebox("", DalvivoRibbonMessage.DynProp_Selection_Locked, 0x30);
            if (value is string)
            {
                double ret = 0;
                // The return value of TryParse is ignored, so unparsable text yields 0: "abc"
                // gives 0 and "12.5" gives 12.5. The parse uses the thread's current culture, not
                // the culture argument.
                double.TryParse(value.ToString(), out ret);
                return ret;
            }
            // Any value that is not a string ends here, after the locked objects have already been
            // removed.
            throw new NotSupportedException();
        }
    }
    #endregion

    #region 转换图片操作
    /// <summary>
    /// A pass-through converter. It only adds the locked-object removal and message when a value is
    /// written back.
    /// </summary>
    internal class ImageOpeValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value is returned unchanged. Converting to the view adds no step.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Same step as in SliderTextConverter: locked objects are taken out of the selection
            // and the user is told, then the value goes back to the source unchanged.
            if (Application.UIBindings.Collections.Selection.RemoveNonEditableObjects(
                Selection.NonEditableType.Locked) > 0)
                RibbonInterface.Instance.ShowDalvivoMessagebox("", DalvivoRibbonMessage.DynProp_Selection_Locked, 0x30);
            return value;
        }
    }
    #endregion
}
