/*
 * Builds the hatch option controls for the ribbon and registers each with AddSupportControl under
 * a string key. The toggles, slider and buttons read and write system variables through
 * Application.UIBindings and hatch state through the RibbonHatchControlBindingSource CB_ members.
 * Converters turn those values into checked, enabled and visible states. HATCHCREATION feeds the
 * enable bindings of the associative, annotative and gap controls and the visibility of the
 * separate toggle and separate button. InitOptionsPanel builds the options in sequence and hands
 * the match-property, island-detection and draw-order controls to helper methods. The island
 * helper binds a short style value to one of four list items in both directions.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;

using Solvania.Windows;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Windows.Data;
using Solvania.Renvevel.Ribbon;

using Application = Solvania.Renvevel.ApplicationServices.Application;

namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        /// <summary>
        /// Each region sits in its own braces so the local names documentsControl, command and
        /// multiBindingTmp can be reused without clashing. The associative and annotative toggles
        /// are linked because each one's enable binding reads the other's CB_ value.
        /// </summary>
        private void InitOptionsPanel()
        {
            #region HatchAssociativeToggle
            {
                RibbonToggleButton documentsControl = new RibbonToggleButton();

                documentsControl.ShowImage = true;
                documentsControl.ShowText = true;
                documentsControl.Orientation = Orientation.Vertical;
                documentsControl.Size = RibbonItemSize.Middle;
                documentsControl.ToolTip = _ribbonToolTip["ToolTip_Hatch_Associative"];

                documentsControl.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_32_HATCHES_ASSOC]",
                    null, null, BindingMode.Default);

                documentsControl.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_16_HATCHES_ASSOC]",
                    null, null, BindingMode.Default);

                // IsChecked is TwoWay against CB_HatchAssociative.Value through
                // GcIsCheckedBoolConverter. Toggling the button writes that shared value, which
                // the annotative toggle's enable binding also reads.
                documentsControl.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(
                    RibbonHatchControlBindingSource.CB_HatchAssociative, "Value", null,
                    Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);

                // The enabled state is computed by HatchAssociativeEnableConverter from three
                // inputs: HATCHCREATION, the annotative value and this toggle's own associative
                // value. The MultiBinding is OneWay, so the converter only runs forward and is
                // re-run whenever any of the three changes.
                MultiBinding multiBindingTmp = new MultiBinding()
                {
                    Mode = BindingMode.OneWay,
                    Converter = new HatchAssociativeEnableConverter(),
                    Bindings =
                    {
                        new Binding("SystemVariables[HATCHCREATION].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("Value")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchAnnotative,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("Value")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchAssociative,
                            Mode = BindingMode.OneWay
                        }
                    }
                };

                documentsControl.BindingDatas[RibbonItem.IsEnabledPropertyName] = multiBindingTmp;

                AddSupportControl("AcHatchAssociativeToggle", documentsControl);
            }
            #endregion

            #region HatchAnnotativeToggle
            {
                RibbonToggleButton documentsControl = new RibbonToggleButton();

                documentsControl.ShowImage = true;
                documentsControl.ShowText = true;
                documentsControl.Orientation = Orientation.Vertical;
                documentsControl.Size = RibbonItemSize.Middle;
                documentsControl.ToolTip = _ribbonToolTip["ToolTip_Hatch_Annotative"];


                documentsControl.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_32_HATCH_ANNO]",
                    null, null, BindingMode.Default);

                documentsControl.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_16_HATCH_ANNO]",
                    null, null, BindingMode.Default);

                // This follows the same TwoWay pattern as the associative toggle, but writes
                // CB_HatchAnnotative.Value, which feeds the associative toggle's enable converter.
                documentsControl.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(
                    RibbonHatchControlBindingSource.CB_HatchAnnotative, "Value", null,
                    Convert("GcIsCheckedBoolConverter", typeof(GcIsCheckedBoolConverter)), BindingMode.TwoWay);


                // The annotative enable state uses only two inputs, HATCHCREATION and the
                // associative value. Together with the binding above, each toggle takes the
                // other's value as an input to its enabled state.
                MultiBinding multiBindingTmp = new MultiBinding()
                {
                    Mode = BindingMode.OneWay,
                    Converter = new HatchAnnotativeEnableStateConverter(),
                    Bindings =
                    {
                        new Binding("SystemVariables[HATCHCREATION].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("Value")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchAssociative,
                            Mode = BindingMode.OneWay
                        }
                    }
                };

                documentsControl.BindingDatas[RibbonItem.IsEnabledPropertyName] = multiBindingTmp;


                AddSupportControl("AcHatchAnnotativeToggle", documentsControl);
            }
            #endregion

            #region MatchProperty
            {
                CreateMatchPropertySplitControl();
            }
            #endregion

            #region GapTolSlider
            {
                // The slider's 0 to 5000 range matches the 5000.0 and 0.0 passed to
                // HatchDoubleToUnitsString below, so keep the two in step when changing either.
                RibbonSlider slider = new RibbonSlider();
                slider.Name = "Gap Tolerance";
                slider.Text = "Gap Tolerance";
                slider.Minimum = 0.0;
                slider.Maximum = 5000.0;
                slider.TextBoxWidth = 57;
                slider.TextBoxVisibility = Visibility.Visible;
                slider.TextBoxEditable = true;
                slider.Tag = "HATCH";
                slider.ToolTip = _ribbonToolTip["ToolTip_Hatch_GaptolSlider"];

                // Enabling follows HATCHCREATION through IntToBoolStandardConvert with parameter
                // "1". The binding is OneWay, so the slider never writes that variable.
                slider.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[HATCHCREATION].Value" ,"1",
                    RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                    BindingMode.OneWay);
                // The slider position is bound TwoWay to HPGAPTOL.MutedValue, while the text box
                // below is bound to HPGAPTOL.Value. The two parts of the control therefore go
                // through different properties of the same variable.
                slider.BindingDatas[RibbonSlider.ValuePropertyName] = CreateBindings(
                    Application.UIBindings, "SystemVariables[HPGAPTOL].MutedValue", null, null,
                    BindingMode.TwoWay);

                // The text box text is produced from HPGAPTOL.Value together with LUPREC and
                // LUNITS, so a change to either unit variable re-runs the conversion. In the
                // TwoWay direction only HPGAPTOL takes a converted-back value, because the other
                // two inner bindings are OneWay.
                MultiBinding multiBindingTmp = new MultiBinding()
                {
                    Converter = new HatchDoubleToUnitsString(5000.0, 0.0),
                    Mode = BindingMode.TwoWay,
                    Bindings =
                    {
                        new Binding("SystemVariables[HPGAPTOL].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.TwoWay
                        },
                        new Binding("SystemVariables[LUPREC].MutedValue")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("SystemVariables[LUNITS].MutedValue")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        }
                    }
                };
                slider.BindingDatas[RibbonSlider.TextBoxTextPropertyName] = multiBindingTmp;

                AddSupportControl("AcHatchGaptolSlider", slider);
            }
            #endregion

            #region HatchSeparate
            {
                RibbonToggleButton command = new RibbonToggleButton();

                command.ShowImage = true;
                command.ToolTip = _ribbonToolTip["ToolTip_Hatch_SeparateToggle"];

                command.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_32_HATCH_SEPARATE]",
                    null, null, BindingMode.Default);

                command.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_16_HATCH_SEPARATE]",
                    null, null, BindingMode.Default);

                // IsChecked is TwoWay on HPSEPARATE through IntToBoolStandardConvert with
                // parameter "1", so checking the toggle writes HPSEPARATE back through the same
                // converter.
                command.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[HPSEPARATE].Value", "1",
                    RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                    BindingMode.TwoWay);

                // The toggle's visibility uses parameter "1" on HATCHCREATION, and the separate
                // button below uses "0" with the same converter. The two controls share the
                // separate images and differ in which HATCHCREATION value their visibility is
                // tested against.
                command.BindingDatas[RibbonItem.IsVisiblePropertyName] = CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[HATCHCREATION].Value", "1",
                    RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                    BindingMode.OneWay);

                AddSupportControl("AcHatchSeparateToggle", command);
            }
            #endregion

            #region HatchSeparateButton
            {
                RibbonButton command = new RibbonButton();

                command.ShowImage = true;
                // The button runs a fixed hatch edit command built by
                // RibbonHatchControlBindingSource.HatchCommand instead of a UIBindings.Commands
                // entry. It sets no Text, so it is shown through its images and tooltip.
                command.CommandHandler = RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _H");
                command.ToolTip = _ribbonToolTip["ToolTip_Hatch_SeparateButton"];

                command.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_32_HATCH_SEPARATE]",
                    null, null, BindingMode.Default);

                command.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_16_HATCH_SEPARATE]",
                    null, null, BindingMode.Default);


                // Enabling depends on the NumberOfLoops common property of the current selection,
                // mapped by HatchSplitEnableStateConverter. No parameter is passed, so the
                // converter sees only that value.
                command.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                    Application.UIBindings,
                    "Collections.Selection.CommonProperties.NumberOfLoops", null,
                    new HatchSplitEnableStateConverter(), BindingMode.OneWay);

                command.BindingDatas[RibbonItem.IsVisiblePropertyName] = CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[HATCHCREATION].Value", "0",
                    RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                    BindingMode.OneWay);

                AddSupportControl("AcHatchSeparateButton", command);
            }
            #endregion

            #region HatchIslandDetectionStyle
            {
                CreateIslandDetectionSplitControl();
            }
            #endregion

            #region HatchDrawOrder
            {
                CreateDrawOrderSplitControl();
            }
            #endregion

            #region HatchAssocEditDrawOrder
            {
                CreateAssocEditDrawOrderSplitControl();
            }
            #endregion

            #region HatchNonAssocEditDrawOrder
            {
                CreateNoneAssocEditDrawOrderSplitControl();
            }
            #endregion

            #region LaunchDialog
            {
                // Text is a fixed string rather than a ResStrHelper lookup. CommandHandler is the
                // LaunchDialog command read from UIBindings.HatchCommands when this line runs.
                RibbonButton command = new RibbonButton();

                command.Text = "Launch Hatch Dialog";
                command.ShowImage = true;
                command.CommandHandler = Application.UIBindings.HatchCommands.LaunchDialog;
                command.Tag = "HATCH";
                command.ToolTip = _ribbonToolTip["ToolTip_Hatch_LaunchDialog"];

                // Enabled and visible states are both bound to CB_HatchEditContext's
                // Value.IsNotMultipleSelection, so the button's availability and its visibility
                // follow the same flag.
                command.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(
                    RibbonHatchControlBindingSource.CB_HatchEditContext,
                    "Value.IsNotMultipleSelection",
                    BindingMode.OneWay, null, BindingMode.Default);

                command.BindingDatas[RibbonItem.IsVisiblePropertyName] = CreateBindings(
                    RibbonHatchControlBindingSource.CB_HatchEditContext,
                    "Value.IsNotMultipleSelection",
                    BindingMode.OneWay, null, BindingMode.Default);

                AddSupportControl("AcHatchLaunchDialogButton", command);
            }
            #endregion
        }

        /// <summary>
        /// Builds a split button of four island-style items, registers each item on its own, and
        /// binds the split button's Current to CB_HatchIslandStyle.Value. The style value is turned
        /// into an item by its position in Items.
        /// </summary>
        private void CreateIslandDetectionSplitControl()
        {
            RibbonSplitButton splitcontrol = new RibbonSplitButton();

            // These settings tie the split button to its Current item, which is the property bound
            // TwoWay at the end of the method.
            splitcontrol.IsSynchronizedWithCurrentItem = true;
            splitcontrol.IsSplit = true;
            splitcontrol.ListStyle = RibbonSplitButtonListStyle.SmallWithText;
            splitcontrol.Size = RibbonItemSize.Large;
            splitcontrol.Behavior = RibbonListButtonBehavior.DropDownFollowsCurrentItem;
            splitcontrol.Orientation = Orientation.Horizontal;
            splitcontrol.ShowText = true;

            #region NORMAL_ISLAND_DETECTION
            {
                RibbonCommandButton command = new RibbonCommandButton();

                command.Orientation = Orientation.Horizontal;
                command.Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_NormalIslandItem_Title"];
                command.ToolTip = _ribbonToolTip["ToolTip_Hatch_NormalIslandItem"];
                command.Size = RibbonItemSize.Large;
                command.ShowText = true;
                command.ShowImage = true;
                // SystemVariableValue comes from the shared _commonVariable table. The four items
                // use Short0 to Short3 in the same order as the short values 0 to 3 paired with
                // them below.
                command.SystemVariableValue = _commonVariable["Short0"];
                command.Id = "HatchNormalIslandItem";

                command.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_32_HATCH_NORMALISLAND]",
                    null, null, BindingMode.Default);

                command.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_16_HATCH_NORMALISLAND]",
                    null, null, BindingMode.Default);

                AddSupportControl("HatchNormalIslandItem", command);
                splitcontrol.Items.Add(command);
            }
            #endregion

            #region OUTER_ISLAND_DETECTION
            {
                RibbonCommandButton command = new RibbonCommandButton();

                command.Orientation = Orientation.Horizontal;
                command.Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_OuterIslandItem_Title"];
                command.ToolTip = _ribbonToolTip["ToolTip_Hatch_OuterIslandItem"];
                command.Size = RibbonItemSize.Large;
                command.ShowText = true;
                command.ShowImage = true;
                command.SystemVariableValue = _commonVariable["Short1"];
                command.Id = "HatchOuterIslandItem";

                command.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_32_HATCH_OUTERISLAND]",
                    null, null, BindingMode.Default);

                command.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_16_HATCH_OUTERISLAND]",
                    null, null, BindingMode.Default);


                AddSupportControl("HatchOuterIslandItem", command);
                splitcontrol.Items.Add(command);
            }
            #endregion

            #region IGNORE_ISLAND_DETECTION
            {
                RibbonCommandButton command = new RibbonCommandButton();

                command.Orientation = Orientation.Horizontal;
                command.Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_IgnoreIslandItem_Title"];
                command.ToolTip = _ribbonToolTip["ToolTip_Hatch_IgnoreIslandItem"];
                command.Size = RibbonItemSize.Large;
                command.ShowText = true;
                command.ShowImage = true;
                command.SystemVariableValue = _commonVariable["Short2"];
                command.Id = "HatchIgnoreIslandItem";

                command.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_32_HATCH_IGNOREISLAND]",
                    null, null, BindingMode.Default);

                command.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_16_HATCH_IGNOREISLAND]",
                    null, null, BindingMode.Default);


                AddSupportControl("HatchIgnoreIslandItem", command);
                splitcontrol.Items.Add(command);
            }
            #endregion

            #region NO_ISLAND_DETECTION
            {
                RibbonCommandButton command = new RibbonCommandButton();

                command.Orientation = Orientation.Horizontal;
                command.Text = ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_NoIslandItem_Title"];
                command.ToolTip = _ribbonToolTip["ToolTip_Hatch_NoIslandItem"];
                command.Size = RibbonItemSize.Large;
                command.ShowText = true;
                command.ShowImage = true;
                command.SystemVariableValue = _commonVariable["Short3"];
                command.Id = "HatchNoIslandItem";

                command.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_32_HATCH_NOISLAND]",
                    null, null, BindingMode.Default);

                command.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(
                    ObservableThemedImageSource.Instance,
                    "Images[RCDATA_16_HATCH_NOISLAND]",
                    null, null, BindingMode.Default);

                AddSupportControl("HatchNoIslandItem", command);

                // Only the no-island item has a visibility binding. It tests HATCHCREATION against
                // a boxed int 1 through ShortToBooleanConverter, unlike the string "1" parameters
                // passed to IntToBoolStandardConvert elsewhere.
                command.BindingDatas[RibbonItem.IsVisiblePropertyName] = CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[HATCHCREATION].Value", (object)1,
                    new ShortToBooleanConverter(),
                    BindingMode.OneWay);

                splitcontrol.Items.Add(command);
            }
            #endregion

            // Each ReplaceConverter pairs one short style value with the item at the same index.
            // The mapping therefore depends on the four items having been added to Items in the
            // order above, and reordering those regions changes which style value selects which
            // item.
            List<ReplaceConverter> converterList = new List<ReplaceConverter>();
            {
                {
                    ReplaceConverter converter = new ReplaceConverter();
                    converter.TargetValue = (object)splitcontrol.Items[0];
                    // SourceValue is boxed as a short, not an int. A boxed int 2 and a boxed short
                    // 2 are not equal under Equals, so if the values are compared that way the
                    // type has to match what the style source produces.
                    converter.SourceValue = (short)0;
                    converterList.Add(converter);
                }

                {
                    ReplaceConverter converter = new ReplaceConverter();
                    converter.TargetValue = (object)splitcontrol.Items[1];
                    converter.SourceValue = (short)1;
                    converterList.Add(converter);
                }

                {
                    ReplaceConverter converter = new ReplaceConverter();
                    converter.TargetValue = (object)splitcontrol.Items[2];
                    converter.SourceValue = (short)2;
                    converterList.Add(converter);
                }

                {
                    ReplaceConverter converter = new ReplaceConverter();
                    converter.TargetValue = (object)splitcontrol.Items[3];
                    converter.SourceValue = (short)3;
                    converterList.Add(converter);
                }
            }

            // MultiReplaceConverter holds the four pairs as its filters. For example, a
            // CB_HatchIslandStyle.Value of (short)2 pairs with Items[2], the ignore-island item,
            // which then becomes the split button's Current.
            MultiReplaceConverter multiConverter = new MultiReplaceConverter();
            foreach (ReplaceConverter converter in converterList)
                multiConverter.Filters.Add(converter);
            // The Current binding is TwoWay, so picking a different item in the drop-down is
            // passed back through the same converter to CB_HatchIslandStyle.Value, using the pairs
            // in the other direction.
            splitcontrol.BindingDatas[RibbonListButton.CurrentPropertyName] = CreateBindings(
                RibbonHatchControlBindingSource.CB_HatchIslandStyle, "Value",
                null, multiConverter, BindingMode.TwoWay);

            // The split control is registered last, after its items, converters and Current
            // binding are complete. Each item was already registered under its own Id.
            AddSupportControl("AcHatchIslandDetectionDropDown", splitcontrol);
        }
    }
}
