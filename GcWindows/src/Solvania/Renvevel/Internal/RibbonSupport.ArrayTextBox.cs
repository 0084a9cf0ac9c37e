/*
 * Creates and registers the ribbon controls used while editing an array: three type labels for
 * rectangular, path and polar arrays, then expression text boxes for columns, polar items, path
 * items, rows and levels. Each control is configured in an object initializer, given themed image
 * bindings, given a value binding into CurrentArray on the object stored under "ArrayDataSource",
 * and handed to AddSupportControl under its own string key. Most boxes get their text binding from
 * ArrayExpressionTextValueMulBindings, the column, row and level span boxes bind TwoWay through
 * the "ArrayCompositeConverter" resource, and the path span box combines several source properties
 * in MultiBindings built here. Some boxes share one source property, so what they show depends on
 * which array CurrentArray holds.
 */
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows.Data;
using Solvania.Windows;
using System;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Solvania.Renvevel.Internal
{
    partial class RibbonSupport
    {
        /// <summary>
        /// Runs straight through with no branches or early exits, so every call builds all nineteen
        /// controls and passes each of the nineteen distinct keys to AddSupportControl once. Every
        /// control gets Tag "ARRAYEDIT". Its inputs are the localized strings from
        /// ComponentManager.Resources.ResStrHelper, the tooltips in _ribbonToolTip and the objects
        /// in _dataTemplateResource.
        /// </summary>
        private void InitArrayTextBoxControl()
        {
            #region array

            // The three type labels have tooltips turned off, a width of 80 and only one image
            // binding, to Image. None of them gets a LargeImage binding, and none of them gets a
            // value binding.
            var _ribbonArrayRectName = new RibbonArrayType
            {
                Name = "Rect Array Type",
                Width = 80,
                Tag = "ARRAYEDIT",
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Rectangle"],
                IsToolTipEnabled = false,
            };
            // The label is registered first and its image binding is stored afterwards on the same
            // object. The text boxes below do it the other way round, with their bindings in place
            // before registration.
            AddSupportControl("AcRectArrayType", _ribbonArrayRectName);
            // The path "Images[RCDATA_32_ARRREC]" indexes the Images collection of the
            // ObservableThemedImageSource singleton by key. The two null arguments mean no extra
            // argument and no converter, and BindingMode.Default leaves the mode to the target
            // property.
            _ribbonArrayRectName.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRREC]", null, null, BindingMode.Default);

            // Path array label. It is set up like the rectangular one, with its own text resource
            // and the RCDATA_32_ARRPAT image.
            var _ribbonArrayPathName = new RibbonArrayType
            {
                Name = "Path Array Type",
                Width = 80,
                Tag = "ARRAYEDIT",
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Path"],
                IsToolTipEnabled = false,
            };
            AddSupportControl("AcPathArrayType", _ribbonArrayPathName);
            _ribbonArrayPathName.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRPAT]", null, null, BindingMode.Default);


            // Polar array label, the last of the three. After this come the text boxes, which
            // share a 100 by 20 size, a left image shown as a button, select-on-focus,
            // accept-on-lost-focus and non-empty text settings.
            var _ribbonArrayPolarName = new RibbonArrayType
            {
                Name = "Polar Array Type",
                Width = 80,
                Tag = "ARRAYEDIT",
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Polar"],
                IsToolTipEnabled = false,
            };
            AddSupportControl("AcPolarArrayType", _ribbonArrayPolarName);
            _ribbonArrayPolarName.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRPOL]", null, null, BindingMode.Default);

            #region rect
            // Column count for rectangular arrays. UnitType.Number marks it as a plain count,
            // where the spacing boxes use Distance and the polar angle boxes use Angle.
            var _ribbonArrayRectColumns = new ArrayExpressionTextBox
            {
                Name = "Rect Array Column Count",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                ShowImageAsButton = true,
                IsEmptyTextValid = false,
                SelectTextOnFocus = true,
                AcceptTextOnLostFocus = true,
                UnitType = UnitType.Number,
                KeyTip = "CC",
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Columns"],
                ToolTip = _ribbonToolTip["ToolTip_AcRectArrayColumnCount"]
            };
            // Every text box gets a pair of image bindings like this one: the RCDATA_16 key goes
            // to Image and the RCDATA_32 key to LargeImage, so both sizes follow the themed image
            // source.
            _ribbonArrayRectColumns.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYRECTCOLUMNCOUNT]", null, null, BindingMode.Default);
            _ribbonArrayRectColumns.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYRECTCOLUMNCOUNT]", null, null, BindingMode.Default);
            // The text value comes from CurrentArray.Items, with 0 as the last argument. The path
            // item count box binds the same Items property, so the two boxes show one value of the
            // current array.
            ArrayExpressionTextValueMulBindings(_ribbonArrayRectColumns, _dataTemplateResource["ArrayDataSource"], "CurrentArray.Items", 0);
            // Registered under "AcRectArrayColumnCount" only after both image bindings and the
            // value binding have been stored on the box.
            AddSupportControl("AcRectArrayColumnCount", _ribbonArrayRectColumns);

            // Column spacing, measured as a Distance. Its KeyTip "CS" sits next to "CC" and "CT"
            // in the column group.
            var _ribbonArrayRectColumnsSpacing = new ArrayExpressionTextBox
            {
                Name = "Rect Array Column Spacing",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                ShowImageAsButton = true,
                IsEmptyTextValid = false,
                SelectTextOnFocus = true,
                AcceptTextOnLostFocus = true,
                UnitType = UnitType.Distance,
                KeyTip = "CS",
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Between"],
                ToolTip = _ribbonToolTip["ToolTip_AcRectArrayColumnSpacing"]
            };
            _ribbonArrayRectColumnsSpacing.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYRECTCOLUMNSPACING]", null, null, BindingMode.Default);
            _ribbonArrayRectColumnsSpacing.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYRECTCOLUMNSPACING]", null, null, BindingMode.Default);
            // Binds CurrentArray.ItemSpacing with 1 as the last argument. The path spacing box
            // binds the same ItemSpacing property.
            ArrayExpressionTextValueMulBindings(_ribbonArrayRectColumnsSpacing, _dataTemplateResource["ArrayDataSource"], "CurrentArray.ItemSpacing", 1);
            AddSupportControl("AcRectArrayColumnSpacing", _ribbonArrayRectColumnsSpacing);

            // Total column span. No UnitType is assigned in this initializer, so the box keeps the
            // default value of ArrayExpressionTextBox.
            var _ribbonArrayRectColumnsSpan = new ArrayExpressionTextBox
            {
                Name = "Rect Array Column Span",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                ShowImageAsButton = true,
                SelectTextOnFocus = true,
                IsEmptyTextValid = false,
                AcceptTextOnLostFocus = true,
                KeyTip = "CT",
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Total"],
                ToolTip = _ribbonToolTip["ToolTip_AcRectArrayColumnSpan"]
            };
            _ribbonArrayRectColumnsSpan.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYRECTCOLUMNSPAN]", null, null, BindingMode.Default);
            _ribbonArrayRectColumnsSpan.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYRECTCOLUMNSPAN]", null, null, BindingMode.Default);
            // The span text is bound directly instead of through
            // ArrayExpressionTextValueMulBindings. It is TwoWay, so an edit is written back to
            // CurrentArray.ItemSpan through the composite converter. The as cast yields null
            // rather than throwing if the resource is not a CompositeConverter. The path span box
            // binds ItemSpan in the same way.
            _ribbonArrayRectColumnsSpan.BindingDatas[RibbonTextBox.TextValuePropertyName] = CreateBindings(_dataTemplateResource["ArrayDataSource"], "CurrentArray.ItemSpan", 2,
                _dataTemplateResource["ArrayCompositeConverter"] as CompositeConverter, BindingMode.TwoWay);
            AddSupportControl("AcRectArrayColumnSpan", _ribbonArrayRectColumnsSpan);
            #endregion

            #region polar
            // Item count for polar arrays, a Number. It uses KeyTip "IC", the same KeyTip as the
            // path item count box.
            var _ribbonArrayPolar = new ArrayExpressionTextBox
            {
                Name = "Polar Array Item Count",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                ShowImageAsButton = true,
                IsEmptyTextValid = false,
                AcceptTextOnLostFocus = true,
                UnitType = UnitType.Number,
                KeyTip = "IC",
                IsToolTipEnabled = true,
                SelectTextOnFocus = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Items"],
                ToolTip = _ribbonToolTip["ToolTip_AcPolarArrayItemCount"]
            };
            _ribbonArrayPolar.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYPOLARITEMCOUNT]", null, null, BindingMode.Default);
            _ribbonArrayPolar.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYPOLARITEMCOUNT]", null, null, BindingMode.Default);
            // Binds CurrentArray.PolarItems with 0 as the last argument, the same argument the
            // other count boxes pass.
            ArrayExpressionTextValueMulBindings(_ribbonArrayPolar, _dataTemplateResource["ArrayDataSource"], "CurrentArray.PolarItems", 0);
            AddSupportControl("AcPolarArrayItemCount", _ribbonArrayPolar);

            // Angle between polar items. It is one of only two boxes in this method with
            // UnitType.Angle.
            var _ribbonArrayPolarItemSpacing = new ArrayExpressionTextBox
            {
                Name = "Polar Array Item Spacing",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                ShowImageAsButton = true,
                IsEmptyTextValid = false,
                SelectTextOnFocus = true,
                AcceptTextOnLostFocus = true,
                UnitType = UnitType.Angle,
                KeyTip = "IS",
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Between"],
                ToolTip = _ribbonToolTip["ToolTip_AcPolarArrayItemSpacing"]
            };
            _ribbonArrayPolarItemSpacing.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYPOLARITEMSPACING]", null, null, BindingMode.Default);
            _ribbonArrayPolarItemSpacing.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYPOLARITEMSPACING]", null, null, BindingMode.Default);
            // Binds CurrentArray.AngleBetween with 2 as the last argument, where the distance
            // spacing boxes pass 1.
            ArrayExpressionTextValueMulBindings(_ribbonArrayPolarItemSpacing, _dataTemplateResource["ArrayDataSource"], "CurrentArray.AngleBetween", 2);
            AddSupportControl("AcPolarArrayItemSpacing", _ribbonArrayPolarItemSpacing);

            // Fill angle of a polar array, shown as an Angle with the "Fill" caption instead of
            // "Total".
            var _ribbonArrayPolarItemSpan = new ArrayExpressionTextBox
            {
                Name = "Polar Array Item Span",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                ShowImageAsButton = true,
                IsEmptyTextValid = false,
                SelectTextOnFocus = true,
                AcceptTextOnLostFocus = true,
                UnitType = UnitType.Angle,
                KeyTip = "IT",
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Fill"],
                ToolTip = _ribbonToolTip["ToolTip_AcPolarArrayItemSpan"]
            };
            _ribbonArrayPolarItemSpan.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYPOLARITEMSPAN]", null, null, BindingMode.Default);
            _ribbonArrayPolarItemSpan.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYPOLARITEMSPAN]", null, null, BindingMode.Default);
            // Unlike the column, row and level span boxes, the fill angle goes through
            // ArrayExpressionTextValueMulBindings rather than a direct TwoWay binding. It passes 2
            // as the last argument.
            ArrayExpressionTextValueMulBindings(_ribbonArrayPolarItemSpan, _dataTemplateResource["ArrayDataSource"], "CurrentArray.FillAngle", 2);
            AddSupportControl("AcPolarArrayItemSpan", _ribbonArrayPolarItemSpan);
            #endregion

            #region path
            // Item count for path arrays. It is the only box in this method that sets TextBoxType,
            // here to EnmumTextBoxType.emButton.
            var _ribbonArrayPathItemCount = new ArrayExpressionTextBox
            {
                Name = "Path Array Item Count",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                ShowImageAsButton = true,
                IsEmptyTextValid = false,
                SelectTextOnFocus = true,
                AcceptTextOnLostFocus = true,
                KeyTip = "IC",
                TextBoxType = EnmumTextBoxType.emButton,
                UnitType = UnitType.Number,
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Items"],
                ToolTip = _ribbonToolTip["ToolTip_AcPathArrayItemCount"]
            };
            _ribbonArrayPathItemCount.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYPATHITEMCOUNT]", null, null, BindingMode.Default);
            _ribbonArrayPathItemCount.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYPATHITEMCOUNT]", null, null, BindingMode.Default);
            // Binds CurrentArray.Items, the same property as the rectangular column count box.
            ArrayExpressionTextValueMulBindings(_ribbonArrayPathItemCount, _dataTemplateResource["ArrayDataSource"], "CurrentArray.Items", 0);
            AddSupportControl("AcPathArrayItemCount", _ribbonArrayPathItemCount);

            // Spacing between path items, a Distance. It is the first path box whose enabled state
            // is bound to the current array.
            var _ribbonArrayPathItemSpacing = new ArrayExpressionTextBox
            {
                Name = "Path Array Item Count",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                ShowImageAsButton = true,
                IsEmptyTextValid = false,
                SelectTextOnFocus = true,
                AcceptTextOnLostFocus = true,
                KeyTip = "IS",
                UnitType = UnitType.Distance,
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Between"],
                ToolTip = _ribbonToolTip["ToolTip_AcPathArrayItemSpacing"]
            };
            // The box's IsEnabled is computed from CurrentArray.Method by
            // PathArrayMethodToBooleanConverter. Because the binding is OneWay, the box never
            // writes Method back.
            _ribbonArrayPathItemSpacing.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(_dataTemplateResource["ArrayDataSource"], "CurrentArray.Method", null, new PathArrayMethodToBooleanConverter(), BindingMode.OneWay);
            _ribbonArrayPathItemSpacing.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYPATHITEMSPACING]", null, null, BindingMode.Default);
            _ribbonArrayPathItemSpacing.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYPATHITEMSPACING]", null, null, BindingMode.Default);
            // Binds CurrentArray.ItemSpacing, the same property as the rectangular column spacing
            // box.
            ArrayExpressionTextValueMulBindings(_ribbonArrayPathItemSpacing, _dataTemplateResource["ArrayDataSource"], "CurrentArray.ItemSpacing", 1);
            AddSupportControl("AcPathArrayItemSpacing", _ribbonArrayPathItemSpacing);

            // Total span along the path. Both its enabled state and its text depend on more than
            // one source property, so both are built as MultiBindings below. No UnitType is
            // assigned here.
            var _ribbonArrayPathItemSpan = new ArrayExpressionTextBox
            {
                Name = "Path Array Item Span",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                SelectTextOnFocus = true,
                ShowImageAsButton = true,
                IsEmptyTextValid = false,
                AcceptTextOnLostFocus = true,
                KeyTip = "IT",
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Total"],
                ToolTip = _ribbonToolTip["ToolTip_AcPathArrayItemSpan"]
            };

            // The enabled state depends on two source values. The MultiBinding hands them to
            // MultiValueToPathArrayItemSpanEnabledConverter in the order they are added, FillPath
            // first and then Method.
            MultiBinding mbPath1 = new MultiBinding();
            mbPath1.Converter = new MultiValueToPathArrayItemSpanEnabledConverter();
            mbPath1.Mode = BindingMode.OneWay;
            // Both child bindings are OneWay with no converter, so the enabled converter gets the
            // raw FillPath and Method values.
            BindingBase b1 = CreateBindings(_dataTemplateResource["ArrayDataSource"], "CurrentArray.FillPath", null, null, BindingMode.OneWay);
            // b2 is kept in a variable because the same Method binding object is added again to
            // the text MultiBinding below.
            BindingBase b2 = CreateBindings(_dataTemplateResource["ArrayDataSource"], "CurrentArray.Method", null, null, BindingMode.OneWay);
            mbPath1.Bindings.Add(b1);
            mbPath1.Bindings.Add(b2);
            // BindingDatas accepts any BindingBase, so this MultiBinding goes into the same
            // IsEnabled slot that the path spacing box fills with a single binding.
            _ribbonArrayPathItemSpan.BindingDatas[RibbonItem.IsEnabledPropertyName] = mbPath1;

            _ribbonArrayPathItemSpan.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYPATHITEMSPAN]", null, null, BindingMode.Default);
            _ribbonArrayPathItemSpan.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYPATHITEMSPAN]", null, null, BindingMode.Default);
            // The text MultiBinding is TwoWay. MultiValueToPathArrayItemSpanConverter gets three
            // values in the order added: ItemSpan, Length and Method.
            MultiBinding bindingsb1 = new MultiBinding();
            // ConverterParameter 1 is passed to MultiValueToPathArrayItemSpanConverter unchanged
            // on each conversion.
            bindingsb1.ConverterParameter = 1;
            bindingsb1.Converter = new MultiValueToPathArrayItemSpanConverter();
            bindingsb1.Mode = BindingMode.TwoWay;
            // ItemSpan is the only TwoWay child, so when the converter sends values back, only
            // ItemSpan can be updated. The OneWay children Length and Method are left untouched.
            BindingBase b11 = CreateBindings(_dataTemplateResource["ArrayDataSource"], "CurrentArray.ItemSpan", 2,_dataTemplateResource["ArrayCompositeConverter"] as CompositeConverter, BindingMode.TwoWay);
            bindingsb1.Bindings.Add(b11);
            // Length reaches the converter already passed through DoubleToStringConverter. It is
            // OneWay, so the path length is read and never written.
            BindingBase b21 = CreateBindings(_dataTemplateResource["ArrayDataSource"], "CurrentArray.Length", 2, new DoubleToStringConverter(), BindingMode.OneWay);
            bindingsb1.Bindings.Add(b21);
            // Method is added as the third child, the same b2 object that feeds the enabled
            // MultiBinding above, so one Method value drives both the enabled state and the text.
            bindingsb1.Bindings.Add(b2);
            // This MultiBinding takes the place of an ArrayExpressionTextValueMulBindings call for
            // the path span. The box is registered only after it is stored.
            _ribbonArrayPathItemSpan.BindingDatas[RibbonTextBox.TextValuePropertyName] = bindingsb1;

            AddSupportControl("AcPathArrayItemSpan", _ribbonArrayPathItemSpan);
            #endregion

            #region rows
            // Row count, shared by the array types that have rows. It is a Number with KeyTip
            // "RC".
            var _ribbonArrayPRow = new ArrayExpressionTextBox
            {
                Name = "Array Row Count",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                SelectTextOnFocus = true,
                ShowImageAsButton = true,
                IsEmptyTextValid = false,
                AcceptTextOnLostFocus = true,
                UnitType = UnitType.Number,
                KeyTip = "RC",
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Rows"],
                ToolTip = _ribbonToolTip["ToolTip_AcArrayRowCount"]
            };
            _ribbonArrayPRow.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYROWCOUNT]", null, null, BindingMode.Default);
            _ribbonArrayPRow.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYROWCOUNT]", null, null, BindingMode.Default);
            // Binds CurrentArray.RowWithExpression with 0 as the last argument, the same argument
            // as the other count boxes.
            ArrayExpressionTextValueMulBindings(_ribbonArrayPRow, _dataTemplateResource["ArrayDataSource"], "CurrentArray.RowWithExpression", 0);
            AddSupportControl("AcArrayRowCount", _ribbonArrayPRow);

            // Spacing between rows, measured as a Distance with KeyTip "RS".
            var _ribbonArrayPRowSpace = new ArrayExpressionTextBox
            {
                Name = "Array Row Count",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                ShowImageAsButton = true,
                SelectTextOnFocus = true,
                IsEmptyTextValid = false,
                AcceptTextOnLostFocus = true,
                UnitType = UnitType.Distance,
                KeyTip = "RS",
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Between"],
                ToolTip = _ribbonToolTip["ToolTip_AcArrayRowSpacing"]
            };
            _ribbonArrayPRowSpace.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYROWSPACING]", null, null, BindingMode.Default);
            _ribbonArrayPRowSpace.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYROWSPACING]", null, null, BindingMode.Default);
            // Binds CurrentArray.RowSpacingWithExpression with 1 as the last argument, matching
            // the other distance spacing boxes.
            ArrayExpressionTextValueMulBindings(_ribbonArrayPRowSpace, _dataTemplateResource["ArrayDataSource"], "CurrentArray.RowSpacingWithExpression", 1);
            AddSupportControl("AcArrayRowSpacing", _ribbonArrayPRowSpace);

            // Total row span. Unlike the column span and level span boxes, this span box sets
            // UnitType.Distance.
            var _ribbonArrayPRowSpan = new ArrayExpressionTextBox
            {
                Name = "Array Row Span",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                ShowImageAsButton = true,
                SelectTextOnFocus = true,
                IsEmptyTextValid = false,
                AcceptTextOnLostFocus = true,
                UnitType = UnitType.Distance,
                KeyTip = "RT",
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Total"],
                ToolTip = _ribbonToolTip["ToolTip_AcArrayRowSpan"]
            };
            _ribbonArrayPRowSpan.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYROWSPAN]", null, null, BindingMode.Default);
            _ribbonArrayPRowSpan.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYROWSPAN]", null, null, BindingMode.Default);
            // A direct TwoWay binding like the column span, so an edit is written back to
            // CurrentArray.RowSpan through the composite converter, with 2 as the extra argument.
            _ribbonArrayPRowSpan.BindingDatas[RibbonTextBox.TextValuePropertyName] = CreateBindings(_dataTemplateResource["ArrayDataSource"], "CurrentArray.RowSpan", 2,
                _dataTemplateResource["ArrayCompositeConverter"] as CompositeConverter, BindingMode.TwoWay);
            AddSupportControl("AcArrayRowSpan", _ribbonArrayPRowSpan);

            // Elevation increment per row, a Distance captioned "Increment". It has KeyTip "RE".
            var _ribbonArrayPRowEle = new ArrayExpressionTextBox
            {
                Name = "Array Row Elevation",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                ShowImageAsButton = true,
                SelectTextOnFocus = true,
                IsEmptyTextValid = false,
                AcceptTextOnLostFocus = true,
                UnitType = UnitType.Distance,
                KeyTip = "RE",
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Increment"],
                ToolTip = _ribbonToolTip["ToolTip_AcArrayRowElevation"]
            };
            _ribbonArrayPRowEle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYROWELEVATION]", null, null, BindingMode.Default);
            _ribbonArrayPRowEle.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYROWELEVATION]", null, null, BindingMode.Default);
            // Binds CurrentArray.RowElevation with 1 as the last argument, the same argument the
            // spacing boxes pass.
            ArrayExpressionTextValueMulBindings(_ribbonArrayPRowEle, _dataTemplateResource["ArrayDataSource"], "CurrentArray.RowElevation", 1);
            AddSupportControl("AcArrayRowElevation", _ribbonArrayPRowEle);
            #endregion

            #region levels
            // Level count, a Number with KeyTip "LC". Its group repeats the count, spacing and
            // span pattern of the column and row groups.
            var _ribbonArrayPLevelCount = new ArrayExpressionTextBox
            {
                Name = "Array Level Count",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                ShowImageAsButton = true,
                SelectTextOnFocus = true,
                IsEmptyTextValid = false,
                AcceptTextOnLostFocus = true,
                UnitType = UnitType.Number,
                KeyTip = "LC",
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Levels"],
                ToolTip = _ribbonToolTip["ToolTip_AcArrayLevelCount"]
            };
            _ribbonArrayPLevelCount.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYLEVELCOUNT]", null, null, BindingMode.Default);
            _ribbonArrayPLevelCount.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYLEVELCOUNT]", null, null, BindingMode.Default);
            // Binds CurrentArray.Levels with 0 as the last argument.
            ArrayExpressionTextValueMulBindings(_ribbonArrayPLevelCount, _dataTemplateResource["ArrayDataSource"], "CurrentArray.Levels", 0);
            AddSupportControl("AcArrayLevelCount", _ribbonArrayPLevelCount);

            // Spacing between levels, a Distance with KeyTip "LS".
            var _ribbonArrayPLevelSpacing = new ArrayExpressionTextBox
            {
                Name = "Array Level Count",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                ShowImageAsButton = true,
                SelectTextOnFocus = true,
                IsEmptyTextValid = false,
                AcceptTextOnLostFocus = true,
                UnitType = UnitType.Distance,
                KeyTip = "LS",
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Between"],
                ToolTip = _ribbonToolTip["ToolTip_AcArrayLevelSpacing"]
            };
            _ribbonArrayPLevelSpacing.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYLEVELSPACING]", null, null, BindingMode.Default);
            _ribbonArrayPLevelSpacing.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYLEVELSPACING]", null, null, BindingMode.Default);
            // Binds CurrentArray.LevelSpacing with 1 as the last argument, matching the row and
            // column spacing boxes.
            ArrayExpressionTextValueMulBindings(_ribbonArrayPLevelSpacing, _dataTemplateResource["ArrayDataSource"], "CurrentArray.LevelSpacing", 1);
            AddSupportControl("AcArrayLevelSpacing", _ribbonArrayPLevelSpacing);

            // Total level span. No UnitType is set here, so it keeps the default, as the column
            // span box does.
            var _ribbonArrayPLevelTotalSpan = new ArrayExpressionTextBox
            {
                Name = "Array Level Span",
                MinWidth = 100,
                Width = 100,
                Height = 20,
                ImageLocation = RibbonTextBoxImageLocation.Left,
                ShowImage = true,
                Tag = "ARRAYEDIT",
                ShowImageAsButton = true,
                SelectTextOnFocus = true,
                IsEmptyTextValid = false,
                AcceptTextOnLostFocus = true,
                KeyTip = "LT",
                IsToolTipEnabled = true,
                ControlText = ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Total"],
                ToolTip = _ribbonToolTip["ToolTip_AcArrayLevelSpan"]
            };
            _ribbonArrayPLevelTotalSpan.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYLEVELSPAN]", null, null, BindingMode.Default);
            _ribbonArrayPLevelTotalSpan.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYLEVELSPAN]", null, null, BindingMode.Default);
            // A direct TwoWay binding to CurrentArray.LevelSpan through the composite converter,
            // built the same way as the column and row span bindings.
            _ribbonArrayPLevelTotalSpan.BindingDatas[RibbonTextBox.TextValuePropertyName] = CreateBindings(_dataTemplateResource["ArrayDataSource"], "CurrentArray.LevelSpan", 2,
                _dataTemplateResource["ArrayCompositeConverter"] as CompositeConverter, BindingMode.TwoWay);
            // Last registration, made under "AcArrayLevelSpan". Once this call returns, every key
            // in this method has one configured control behind it.
            AddSupportControl("AcArrayLevelSpan", _ribbonArrayPLevelTotalSpan);
            #endregion
            #endregion
        }
    }

}
