/*
 * Builds the hatch ribbon split buttons and registers each one, and each of their list items, by
 * id through AddSupportControl, so other code can fetch them with GetControl. Every list item is a
 * RibbonCommandButton whose large and small icons are bound to
 * ObservableThemedImageSource.Instance and whose SystemVariableValue comes from _commonVariable.
 * The draw-order and match-properties buttons bind their current item two-way to the HPDRAWORDER
 * and HPINHERIT system variables. Visibility follows HATCHCREATION and, for the edit variants, the
 * Associative property of the selection. The non-associative edit button reuses items made by
 * CreateAssocEditDrawOrderSplitControl, so that method must run first.
 */
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.Windows.Data;
using Solvania.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        /// <summary>
        /// 创建HatchDrawOrderSplitButton
        /// </summary>
        private void CreateDrawOrderSplitControl()
        {
            // The split button is registered under "AcHatchDrawOrderDropDown" right after it is
            // built, before any item is added. Items and bindings are attached to that same
            // instance afterwards, so code that resolves the id later gets the filled button.
            // IsSynchronizedWithCurrentItem ties the shown item to Current, which is bound at the
            // end of this method.
            Solvania.Windows.RibbonSplitButton drawOrderSplitButton = new Solvania.Windows.RibbonSplitButton
            {
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = Solvania.Windows.RibbonSplitButtonListStyle.Small,
                Size = Solvania.Windows.RibbonItemSize.Large,
                Behavior = Solvania.Windows.RibbonListButtonBehavior.AlwaysDropsDown,
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                ShowText = true
            };
            AddSupportControl("AcHatchDrawOrderDropDown", drawOrderSplitButton);

            // sendToBack carries the id "HatchDoNotAssignItem" and the Short0 value. The converter
            // setup below maps the value 0 to this object, so its first place in the list and its
            // variable value must stay in step with that mapping.
            Solvania.Renvevel.Ribbon.RibbonCommandButton sendToBack = new Renvevel.Ribbon.RibbonCommandButton
            {
                Orientation = Orientation.Horizontal,
                Text = ComponentManager.Resources.ResStrHelper["Hatch_DoNotAssign"],
                ToolTip = _ribbonToolTip["ToolTip_Hatch_DoNotAssignItem"],
                Size = RibbonItemSize.Large,
                ShowText = true,
                ShowImage = true,
                SystemVariableValue = _commonVariable["Short0"],
                Id = "HatchDoNotAssignItem"
            };
            // Both icon sizes are bound by key into the themed image source rather than set once,
            // so the icon follows that source's Images indexer. The 32 key feeds the large image
            // and the 16 key feeds the small one.
            sendToBack.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_DRAWORDER_NO]");
            sendToBack.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_DRAWORDER_NO]");
            // The id passed to AddSupportControl is the same string set as Id in the initializer,
            // so both must change together or GetControl lookups and the item's own Id will
            // differ.
            AddSupportControl("HatchDoNotAssignItem", sendToBack);
            drawOrderSplitButton.Items.Add(sendToBack);

            // sendToFront holds the send-to-back text, tooltip, id and icons, with value Short1.
            // It is the object that the converter below maps from 1.
            Solvania.Renvevel.Ribbon.RibbonCommandButton sendToFront = new Renvevel.Ribbon.RibbonCommandButton
            {
                Orientation = Orientation.Horizontal,
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_SendToBackItem_Title"],
                ToolTip = _ribbonToolTip["ToolTip_Hatch_SendToBackItem"],
                Size = RibbonItemSize.Large,
                ShowText = true,
                ShowImage = true,
                SystemVariableValue = _commonVariable["Short1"],
                Id = "HatchSendToBackItem"
            };
            sendToFront.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_DRAWORDER_BACK]");
            sendToFront.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_DRAWORDER_BACK]");
            AddSupportControl("HatchSendToBackItem", sendToFront);
            drawOrderSplitButton.Items.Add(sendToFront);

            // Third item, with value Short2. The converter below maps 2 to this object.
            Solvania.Renvevel.Ribbon.RibbonCommandButton bringToFront = new Renvevel.Ribbon.RibbonCommandButton
            {
                Orientation = Orientation.Horizontal,
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_BringToFrontItem_Title"],
                ToolTip = _ribbonToolTip["ToolTip_Hatch_BringToFrontItem"],
                Size = RibbonItemSize.Large,
                ShowText = true,
                ShowImage = true,
                SystemVariableValue = _commonVariable["Short2"],
                Id = "HatchBringToFrontItem"
            };
            bringToFront.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_DRAWORDER_FRONT]");
            bringToFront.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_DRAWORDER_FRONT]");
            AddSupportControl("HatchBringToFrontItem", bringToFront);
            drawOrderSplitButton.Items.Add(bringToFront);

            // Fourth item, with value Short3. The converter below maps 3 to this object.
            Solvania.Renvevel.Ribbon.RibbonCommandButton sendToBehindBoundary = new Renvevel.Ribbon.RibbonCommandButton
            {
                Orientation = Orientation.Horizontal,
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_BehindBoundaryItem_Title"],
                ToolTip = _ribbonToolTip["ToolTip_Hatch_BehindBoundaryItem"],
                Size = RibbonItemSize.Large,
                ShowText = true,
                ShowImage = true,
                SystemVariableValue = _commonVariable["Short3"],
                Id = "HatchBehindBoundaryItem"
            };
            sendToBehindBoundary.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_DRAWORDER_BEHINDBND]");
            sendToBehindBoundary.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_DRAWORDER_BEHINDBND]");
            AddSupportControl("HatchBehindBoundaryItem", sendToBehindBoundary);
            drawOrderSplitButton.Items.Add(sendToBehindBoundary);

            // Fifth item, with value Short4. The five items are added in the order 0 to 4, the
            // same order as the numbers used by the converters.
            Solvania.Renvevel.Ribbon.RibbonCommandButton sendToFrontBoundary = new Renvevel.Ribbon.RibbonCommandButton
            {
                Orientation = Orientation.Horizontal,
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_FrontBoundaryItem_Title"],
                ToolTip = _ribbonToolTip["ToolTip_Hatch_FrontBoundaryItem"],
                Size = RibbonItemSize.Large,
                ShowText = true,
                ShowImage = true,
                SystemVariableValue = _commonVariable["Short4"],
                Id = "HatchFrontBoundaryItem"
            };
            sendToFrontBoundary.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_DRAWORDER_FRONTBND]");
            sendToFrontBoundary.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_DRAWORDER_FRONTBND]");
            AddSupportControl("HatchFrontBoundaryItem", sendToFrontBoundary);
            drawOrderSplitButton.Items.Add(sendToFrontBoundary);

            // Each ReplaceConverter pairs one HPDRAWORDER value with the button that should become
            // current. The numbers are cast to short on purpose: a boxed short and a boxed int
            // holding the same number are not equal under object.Equals, so changing the cast
            // changes which values can match.
            ReplaceConverter noneAssignConverter = new ReplaceConverter();
            noneAssignConverter.TargetValue = sendToBack;
            noneAssignConverter.SourceValue = (short)0;

            ReplaceConverter sendToBackConverter = new ReplaceConverter();
            sendToBackConverter.TargetValue = sendToFront;
            sendToBackConverter.SourceValue = (short)1;

            ReplaceConverter bringToFrontConverter = new ReplaceConverter();
            bringToFrontConverter.TargetValue = bringToFront;
            bringToFrontConverter.SourceValue = (short)2;

            ReplaceConverter behindBoundaryConverter = new ReplaceConverter();
            behindBoundaryConverter.TargetValue = sendToBehindBoundary;
            behindBoundaryConverter.SourceValue = (short)3;

            ReplaceConverter frontBoundaryConverter = new ReplaceConverter();
            frontBoundaryConverter.TargetValue = sendToFrontBoundary;
            frontBoundaryConverter.SourceValue = (short)4;
            // MultiReplaceConverter gathers the five filters. For example, when HPDRAWORDER is 3
            // it reaches behindBoundaryConverter, whose SourceValue is (short)3, and Current
            // becomes sendToBehindBoundary. No filter here covers a value outside 0 to 4.
            Solvania.Renvevel.Windows.Data.MultiReplaceConverter converter = new Solvania.Renvevel.Windows.Data.MultiReplaceConverter();
            converter.Filters.Add(noneAssignConverter);
            converter.Filters.Add(sendToBackConverter);
            converter.Filters.Add(bringToFrontConverter);
            converter.Filters.Add(behindBoundaryConverter);
            converter.Filters.Add(frontBoundaryConverter);

            // TwoWay mode means a pick in the drop-down is also pushed back through the converter
            // toward HPDRAWORDER, so the list and the variable track each other in both
            // directions. null is passed as the third argument of CreateBindings here.
            drawOrderSplitButton.BindingDatas[RibbonListButton.CurrentPropertyName] = CreateBindings(Application.UIBindings,
                "SystemVariables[HPDRAWORDER].Value", null, converter, BindingMode.TwoWay);
            // Visibility is read one-way from HATCHCREATION through ShortToBooleanConverter, with
            // 1 as the third argument. The edit drop-downs below test the same variable with "0"
            // and a different converter.
            drawOrderSplitButton.BindingDatas[RibbonItem.IsVisiblePropertyName] = CreateBindings(Application.UIBindings,
                "SystemVariables[HATCHCREATION].Value", 1, Convert("ShortToBooleanConverter", typeof(ShortToBooleanConverter)),
                BindingMode.OneWay);
        }

        /// <summary>
        /// Builds the draw-order drop-down used when editing an associative hatch. It offers the
        /// same five choices, but each item runs a HATCHEDIT command string through
        /// RibbonHatchControlBindingSource.HatchCommand and sets no Id. Its items are registered
        /// under HatchEdit ids that CreateNoneAssocEditDrawOrderSplitControl reads back, so this
        /// method must run before that one. Unlike the creation drop-down, Current is not bound to
        /// any system variable here.
        /// </summary>
        private void CreateAssocEditDrawOrderSplitControl()
        {
            Solvania.Windows.RibbonSplitButton assocDrawOrderSplitButton = new Solvania.Windows.RibbonSplitButton
            {
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = Solvania.Windows.RibbonSplitButtonListStyle.Small,
                Size = Solvania.Windows.RibbonItemSize.Large,
                Behavior = Solvania.Windows.RibbonListButtonBehavior.AlwaysDropsDown,
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                ShowText = true
            };

            // editSendToBack is the do-not-assign choice. The five command strings differ only in
            // their last letter (_N, _B, _F, _H, _D), and SystemVariableValue still runs from
            // Short0 to Short4 in list order.
            Solvania.Renvevel.Ribbon.RibbonCommandButton editSendToBack = new Renvevel.Ribbon.RibbonCommandButton
            {
                Orientation = Orientation.Horizontal,
                Text = ComponentManager.Resources.ResStrHelper["Hatch_EditDoNotAssign"],
                ToolTip = _ribbonToolTip["ToolTip_Hatch_EditDoNotAssignItem"],
                Size = RibbonItemSize.Large,
                ShowText = true,
                ShowImage = true,
                CommandHandler = Renvevel.Ribbon.RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _DR _N"),
                SystemVariableValue = _commonVariable["Short0"]
            };
            editSendToBack.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_DRAWORDER_NO]");
            editSendToBack.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_DRAWORDER_NO]");
            // This id is the one GetControl looks up in CreateNoneAssocEditDrawOrderSplitControl.
            // Renaming it in only one of the two places makes that method silently skip the item.
            AddSupportControl("HatchEditDoNotAssignItem", editSendToBack);
            assocDrawOrderSplitButton.Items.Add(editSendToBack);

            Solvania.Renvevel.Ribbon.RibbonCommandButton editSendToFront = new Renvevel.Ribbon.RibbonCommandButton
            {
                Orientation = Orientation.Horizontal,
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_EditSendToBackItem_Title"],
                ToolTip = _ribbonToolTip["ToolTip_Hatch_EditSendToBackItem"],
                Size = RibbonItemSize.Large,
                ShowText = true,
                ShowImage = true,
                CommandHandler = Renvevel.Ribbon.RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _DR _B"),
                SystemVariableValue = _commonVariable["Short1"]
            };
            editSendToFront.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_DRAWORDER_BACK]");
            editSendToFront.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_DRAWORDER_BACK]");
            AddSupportControl("HatchEditSendToBackItem", editSendToFront);
            assocDrawOrderSplitButton.Items.Add(editSendToFront);

            Solvania.Renvevel.Ribbon.RibbonCommandButton editBringToFront = new Renvevel.Ribbon.RibbonCommandButton
            {
                Orientation = Orientation.Horizontal,
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_EditBringToFrontItem_Title"],
                ToolTip = _ribbonToolTip["ToolTip_Hatch_EditBringToFrontItem"],
                Size = RibbonItemSize.Large,
                ShowText = true,
                ShowImage = true,
                CommandHandler = Renvevel.Ribbon.RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _DR _F"),
                SystemVariableValue = _commonVariable["Short2"]
            };
            editBringToFront.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_DRAWORDER_FRONT]");
            editBringToFront.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_DRAWORDER_FRONT]");
            AddSupportControl("HatchEditBringToFrontItem", editBringToFront);
            assocDrawOrderSplitButton.Items.Add(editBringToFront);

            // The two boundary items are registered, but the non-associative drop-down does not
            // reuse them, because it asks only for the first three ids.
            Solvania.Renvevel.Ribbon.RibbonCommandButton editSendToBehindBoundary = new Renvevel.Ribbon.RibbonCommandButton
            {
                Orientation = Orientation.Horizontal,
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_EditBehindBoundaryItem_Title"],
                ToolTip = _ribbonToolTip["ToolTip_Hatch_EditBehindBoundaryItem"],
                Size = RibbonItemSize.Large,
                ShowText = true,
                ShowImage = true,
                CommandHandler = Renvevel.Ribbon.RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _DR _H"),
                SystemVariableValue = _commonVariable["Short3"]
            };
            editSendToBehindBoundary.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_DRAWORDER_BEHINDBND]");
            editSendToBehindBoundary.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_DRAWORDER_BEHINDBND]");
            AddSupportControl("HatchEditBehindBoundaryItem", editSendToBehindBoundary);
            assocDrawOrderSplitButton.Items.Add(editSendToBehindBoundary);

            Solvania.Renvevel.Ribbon.RibbonCommandButton editSendToFrontBoundary = new Renvevel.Ribbon.RibbonCommandButton
            {
                Orientation = Orientation.Horizontal,
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_EditFrontBoundaryItem_Title"],
                ToolTip = _ribbonToolTip["ToolTip_Hatch_EditFrontBoundaryItem"],
                Size = RibbonItemSize.Large,
                ShowText = true,
                ShowImage = true,
                CommandHandler = Renvevel.Ribbon.RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _DR _D"),
                SystemVariableValue = _commonVariable["Short4"]
            };
            editSendToFrontBoundary.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_DRAWORDER_FRONTBND]");
            editSendToFrontBoundary.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_DRAWORDER_FRONTBND]");
            AddSupportControl("HatchEditFrontBoundaryItem", editSendToFrontBoundary);
            assocDrawOrderSplitButton.Items.Add(editSendToFrontBoundary);
            // Set up with SourceValue null and TargetValue true, so a null Associative value is
            // turned into true before the AND below.
            ReplaceConverter converter = new ReplaceConverter();
            converter.TargetValue = true;
            converter.SourceValue = null;

            // BooleanAndConverter combines the two bindings, so the button shows only when both
            // are true. The first is HATCHCREATION passed through IntToBoolStandardConvert with
            // parameter "0". The second is the selection's Associative value after the null
            // replacement above.
            MultiBinding multiBinding = new MultiBinding()
            {
                Converter = new BooleanAndConverter(),
                Bindings =
                {
                    new Binding("SystemVariables[HATCHCREATION].Value")
                    {
                        Source = Application.UIBindings,
                        Mode = BindingMode.OneWay,
                        ConverterParameter = "0",
                        Converter = Renvevel.Ribbon.RibbonHatchControlBindingSource.IntToBoolStandardConvert
                    },
                    new Binding("Collections.Selection.CommonProperties.Associative")
                    {
                        Source = Application.UIBindings,
                        Mode = BindingMode.OneWay,
                        Converter = converter
                    }
                }
            };
            assocDrawOrderSplitButton.BindingDatas[RibbonItem.IsVisiblePropertyName] = multiBinding;
            // Unlike the creation drop-down, this button is registered only after its items and
            // its visibility binding are in place.
            AddSupportControl("AcAssocHatchEditDrawOrderDropDown", assocDrawOrderSplitButton);
        }

        /// <summary>
        /// Builds the drop-down for editing a non-associative hatch from items that
        /// CreateAssocEditDrawOrderSplitControl already registered. It creates nothing new except
        /// the split button and its visibility binding. Each id is looked up with GetControl and
        /// added only when found, so if the associative method has not run yet the list stays empty
        /// and no error is raised. The same item objects then sit in the Items of both edit
        /// drop-downs.
        /// </summary>
        private void CreateNoneAssocEditDrawOrderSplitControl()
        {
            Solvania.Windows.RibbonSplitButton noneAssocDrawOrderSplitButton = new Solvania.Windows.RibbonSplitButton
            {
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = Solvania.Windows.RibbonSplitButtonListStyle.Small,
                Size = Solvania.Windows.RibbonItemSize.Large,
                Behavior = Solvania.Windows.RibbonListButtonBehavior.AlwaysDropsDown,
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                ShowText = true
            };
            // Only the do-not-assign, send-to-back and bring-to-front items are taken; the two
            // boundary choices are left out of this list.
            RibbonItem hatchEditDoNotAssignItem = GetControl("HatchEditDoNotAssignItem");
            if (hatchEditDoNotAssignItem != null)
            {
                noneAssocDrawOrderSplitButton.Items.Add(hatchEditDoNotAssignItem);
            }

            RibbonItem hatchEditSendToBackItem = GetControl("HatchEditSendToBackItem");
            if (hatchEditSendToBackItem != null)
            {
                noneAssocDrawOrderSplitButton.Items.Add(hatchEditSendToBackItem);
            }

            RibbonItem hatchEditBringToFrontItem = GetControl("HatchEditBringToFrontItem");
            if (hatchEditBringToFrontItem != null)
            {
                noneAssocDrawOrderSplitButton.Items.Add(hatchEditBringToFrontItem);
            }
            // This uses the same HATCHCREATION test with parameter "0" as the associative button,
            // but Associative passes through ReverseBooleanConverter. As a result, for a true or
            // false value this button shows in the opposite case from the associative one. No
            // ReplaceConverter handles a null Associative value first here.
            MultiBinding noneAssocbinding = new MultiBinding()
            {
                Converter = new BooleanAndConverter(),
                Bindings =
                {
                    new Binding("SystemVariables[HATCHCREATION].Value")
                    {
                        Source = Application.UIBindings,
                        Mode = BindingMode.OneWay,
                        ConverterParameter = "0",
                        Converter = Renvevel.Ribbon.RibbonHatchControlBindingSource.IntToBoolStandardConvert
                    },
                    new Binding("Collections.Selection.CommonProperties.Associative")
                    {
                        Source = Application.UIBindings,
                        Mode = BindingMode.OneWay,
                        Converter = Convert("ReverseBooleanConverter", typeof(ReverseBooleanConverter))
                    }
                }
            };
            noneAssocDrawOrderSplitButton.BindingDatas[RibbonItem.IsVisiblePropertyName] = noneAssocbinding;
            AddSupportControl("AcNoneAssocHatchEditDrawOrderDropDown", noneAssocDrawOrderSplitButton);
        }

        /// <summary>
        /// 创建HatchMatchPropertySplitButton
        /// </summary>
        private void CreateMatchPropertySplitControl()
        {
            // Unlike the draw-order drop-downs, which are Large, horizontal and AlwaysDropsDown,
            // this button is Middle size, vertical and uses DropsDownOnSelection.
            Solvania.Windows.RibbonSplitButton matchPropertyButton = new Solvania.Windows.RibbonSplitButton
            {
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = Solvania.Windows.RibbonSplitButtonListStyle.Small,
                Size = Solvania.Windows.RibbonItemSize.Middle,
                ShowText = true,
                Orientation = System.Windows.Controls.Orientation.Vertical,
                Behavior = Solvania.Windows.RibbonListButtonBehavior.DropsDownOnSelection
            };

            // Both items run the same MatchProperties command. They differ only in
            // SystemVariableValue (Short0 or Short1), text, tooltip and icon, so the item chosen
            // through HPINHERIT is what sets the two modes apart.
            Solvania.Renvevel.Ribbon.RibbonCommandButton inheritCurrentOriginCommandButton = new Renvevel.Ribbon.RibbonCommandButton
            {
                Orientation = Orientation.Horizontal,
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_InheritUseCurrentOrigin_Title"],
                Size = RibbonItemSize.Middle,
                ShowText = true,
                ShowImage = true,
                Id = "HatchInheritUseCurrentOriginItem",
                CommandHandler = Application.UIBindings.HatchCommands.MatchProperties,
                SystemVariableValue = _commonVariable["Short0"],
                ToolTip = _ribbonToolTip["ToolTip_Hatch_InheritUseCurrentOrigin"]
            };

            inheritCurrentOriginCommandButton.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_INHERITCURRENTORIGIN]");
            inheritCurrentOriginCommandButton.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_INHERITCURRENTORIGIN]");
            AddSupportControl("HatchInheritUseCurrentOriginItem", inheritCurrentOriginCommandButton);
            matchPropertyButton.Items.Add(inheritCurrentOriginCommandButton);

            Solvania.Renvevel.Ribbon.RibbonCommandButton inheritUseSourceOriginCommandButton = new Renvevel.Ribbon.RibbonCommandButton
            {
                Orientation = Orientation.Horizontal,
                Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_InheritUseSourceOrigin_Title"],
                Size = RibbonItemSize.Middle,
                ShowText = true,
                ShowImage = true,
                Id = "HatchInheritUseSourceOriginItem",
                CommandHandler = Application.UIBindings.HatchCommands.MatchProperties,
                SystemVariableValue = _commonVariable["Short1"],
                ToolTip = _ribbonToolTip["ToolTip_Hatch_InheritUseSourceOrigin"]
            };

            // This item uses the match-properties icons, whereas the first item uses the
            // inherit-current-origin icons.
            inheritUseSourceOriginCommandButton.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_MATCHPROPERTIES]");
            inheritUseSourceOriginCommandButton.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_MATCHPROPERTIES]");
            AddSupportControl("HatchInheritUseSourceOriginItem", inheritUseSourceOriginCommandButton);
            matchPropertyButton.Items.Add(inheritUseSourceOriginCommandButton);
            // Current is bound two-way to HPINHERIT through a single ListButtonItemConverter, with
            // the split button itself passed as the third argument. This replaces the per-value
            // ReplaceConverter list that the draw-order button uses.
            matchPropertyButton.BindingDatas[RibbonListButton.CurrentPropertyName] = CreateBindings(Application.UIBindings,
                "SystemVariables[HPINHERIT].Value", matchPropertyButton, new ListButtonItemConverter(), BindingMode.TwoWay);
            // The button is registered last, after both items and the Current binding are
            // attached.
            AddSupportControl("AcHatchMatchPropertiesMenu", matchPropertyButton);
        }

        /// <summary>
        /// Runs the adjust, clipping and option panel initializers in that order and builds no
        /// controls itself.
        /// </summary>
        private void InitImageControl()
        {
            this.InitAdjustPanel();
            this.InitClippingPanel();
            this.InitOptionPanel();
        }
    }
}
