/*
 * Builds the hatch-origin section of the ribbon as a set of WPF-bound controls and registers each
 * one by name with AddSupportControl. There are two parallel families. The toggle buttons bind
 * their checked state two-way to the shared CB_PatternOriginMode value, so clicking one writes a
 * mode number back. The plain buttons each run a fixed HATCHEDIT macro through
 * RibbonHatchControlBindingSource.HatchCommand instead. Enabled and visible states come one-way
 * from the hatch edit context (single type, gradient, multiple selection) or the hatch type. Icons
 * are bound to the themed image source, so they follow theme changes rather than being set once.
 */
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.EditorInput;
using gsApp = Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Ribbon;
using Solvania.Windows;
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        /// <summary>
        /// 初始化原点相关控件
        /// </summary>
        private void InitOriginPanel()
        {
            // Runs through the shared SetOrigin command from the application's UI bindings. It is
            // the only control here that uses that command object rather than a HatchCommand
            // macro. The empty CommandParameter means the command gets no extra argument.
            RibbonButton ribbonSetOriginButton = new RibbonButton
            {
                ShowImage = true,
                ShowText = true,
                Orientation = Orientation.Vertical,
                CommandHandler = gsApp.Application.UIBindings.HatchCommands.SetOrigin,
                CommandParameter = "",
                ToolTip = _ribbonToolTip["ToolTip_Hatch_SetOrigin"]
            };

            // Each control takes its large icon from the 32-pixel resource and its small icon from
            // the matching 16-pixel one. Both are read through the Images indexer of the shared
            // ObservableThemedImageSource instance, so a theme switch updates the picture through
            // the binding.
            ribbonSetOriginButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_SETOROGIN]", mode: BindingMode.Default);
            ribbonSetOriginButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_SETOROGIN]", mode: BindingMode.Default);
            // The button is enabled only while the edit context reports IsSingleType. The binding
            // is OneWay, so the button reads this flag and never writes it back.
            ribbonSetOriginButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext, "Value.IsSingleType", mode: BindingMode.OneWay);


            // Visibility depends on two context flags at once, IsNoGradient and IsVariousType.
            // HatchORMultiValueConverter reduces the two bound values to the single value used for
            // IsVisible. Both bindings share the same CB_HatchEditContext source, so either flag
            // changing re-evaluates the result.
            MultiBinding gradientEnableBinding = new MultiBinding
            {
                Converter = new HatchORMultiValueConverter(),
                Bindings =
                {
                    new Binding("Value.IsNoGradient")
                    {
                        // A MultiBinding's child bindings do not inherit a source, so each child
                        // names CB_HatchEditContext explicitly and reads its path relative to it.
                        Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                        Mode = BindingMode.OneWay
                    },
                    new Binding("Value.IsVariousType")
                    {
                        Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                        Mode = BindingMode.OneWay
                    }
                },
            };
            // The MultiBinding is stored in the same BindingDatas slot that single bindings use,
            // so the ribbon item accepts either kind for a property.
            ribbonSetOriginButton.BindingDatas[RibbonItem.IsVisiblePropertyName] = gradientEnableBinding;
            // The string key is the name under which AddSupportControl records the control.
            // Renaming it changes the key any lookup of this control has to use.
            AddSupportControl("AcHatchSetOriginButton", ribbonSetOriginButton);

            // The checked state of this toggle is tied to the gradient-shift flag, not to a
            // command. Pressing it changes state only through the two-way binding below.
            RibbonToggleButton _ribbonGradientShiftToggle = new RibbonToggleButton
            {
                ShowImage = true,
                ShowText = true,
                Orientation = Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Hatch_GradientShift"]
            };
            // Both gradient-shift icons use the GRADIENT_CENTER resources, 32-pixel for large and
            // 16-pixel for small.
            _ribbonGradientShiftToggle.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_GRADIENT_CENTER]", mode: BindingMode.Default);
            _ribbonGradientShiftToggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_GRADIENT_CENTER]", mode: BindingMode.Default);

            // TwoWay with ReverseBooleanConverter means the converter runs in both directions. It
            // applies when CB_GradientShifted is pushed to IsChecked, and again when a click
            // writes IsChecked back into the source. The Convert helper is given the converter's
            // name and type, so it supplies the instance used here.
            _ribbonGradientShiftToggle.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_GradientShifted,
                                                                                        sourcePath: "Value",
                                                                                        convert: Convert("ReverseBooleanConverter", typeof(ReverseBooleanConverter)),
                                                                                        mode: BindingMode.TwoWay);
            // The toggle is shown only when every selected hatch is a gradient (IsAllGradient). It
            // is the counterpart of the set-origin button, whose visibility depends on
            // IsNoGradient and IsVariousType.
            _ribbonGradientShiftToggle.BindingDatas[RibbonItem.IsVisiblePropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext,
                                                                                        sourcePath: "Value.IsAllGradient",
                                                                                        mode: BindingMode.OneWay);
            // Registered under its own key, separate from the set-origin button, even though the
            // two are shown under different hatch conditions.
            AddSupportControl("AcHatchGradientShiftToggle", _ribbonGradientShiftToggle);

            // The five position toggles and the use-current toggle form one group. They all bind
            // IsChecked two-way to the same CB_PatternOriginMode value. Each supplies a different
            // target value to IntToBoolStandardConvert: bottom-left 1, bottom-right 2, top-right
            // 3, top-left 4, center 5, use-current 0. Which one shows checked therefore depends on
            // how that converter relates the shared mode value to each target.
            RibbonToggleButton origin_bottom_left = new RibbonToggleButton
            {
                ShowImage = true,
                ShowText = false,
                Orientation = Orientation.Horizontal,
                ToolTip = _ribbonToolTip["ToolTip_Hatch_OriginBottomLeft"]
            };

            // Icon-only toggle: ShowText is false, so these image bindings are what the user sees.
            origin_bottom_left.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_BOTTOMLEFT]", mode: BindingMode.Default);
            origin_bottom_left.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_BOTTOMLEFT]", mode: BindingMode.Default);
            // Target "1" is this toggle's value in the shared origin mode. Because the binding is
            // TwoWay, checking it passes through IntToBoolStandardConvert back into
            // CB_PatternOriginMode. Changing the number would make this toggle track a different
            // mode.
            origin_bottom_left.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_PatternOriginMode,
                                                                                        sourcePath: "Value", 
                                                                                        targetDefaultValue: "1", 
                                                                                        convert: RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                                                                                        mode: BindingMode.TwoWay);
            // Enabling is driven by CB_HatchType compared against target "0" through the same
            // converter, read OneWay. The same hatch-type binding is repeated on every toggle in
            // this group, so they are enabled or disabled together.
            origin_bottom_left.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchType, 
                                                                                        sourcePath: "Value", 
                                                                                        targetDefaultValue: "0", 
                                                                                        convert: RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                                                                                        mode: BindingMode.OneWay);
            // The toggle family uses keys ending in "Toggle", and the command-button family
            // further down uses keys ending in "Button". The two sets can coexist because the keys
            // differ.
            AddSupportControl("AcHatchOriginBottomLeftToggle", origin_bottom_left);

            // Same shape as the bottom-left toggle; only the tooltip, icons, mode target and key
            // differ.
            RibbonToggleButton origin_bottom_right = new RibbonToggleButton
            {
                ShowImage = true,
                ShowText = false,
                Orientation = Orientation.Horizontal,
                ToolTip = _ribbonToolTip["ToolTip_Hatch_OriginBottomRight"]
            };
            // Uses the BOTTOM_RIGHT image pair; the plain bottom-right button further down uses
            // the same pair.
            origin_bottom_right.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_BOTTOM_RIGHT]", mode: BindingMode.Default);
            origin_bottom_right.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_BOTTOM_RIGHT]", mode: BindingMode.Default);
            // Target "2" for bottom-right in the shared CB_PatternOriginMode value.
            origin_bottom_right.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_PatternOriginMode, 
                                                                                        sourcePath: "Value", 
                                                                                        targetDefaultValue: "2", 
                                                                                        convert: RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                                                                                        mode: BindingMode.TwoWay);
            // Same hatch-type enabling rule as the other position toggles: CB_HatchType against
            // "0", OneWay.
            origin_bottom_right.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchType, 
                                                                                        sourcePath: "Value", 
                                                                                        targetDefaultValue: "0", 
                                                                                        convert: RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                                                                                        mode: BindingMode.OneWay);
            // Key for the bottom-right toggle.
            AddSupportControl("AcHatchOriginBottomRightToggle", origin_bottom_right);

            // Top-left toggle. Its mode target is 4, not 3: in this file the top-left and
            // top-right numbers are not in the same order as the bottom pair.
            RibbonToggleButton origin_top_left = new RibbonToggleButton
            {
                ShowImage = true,
                ShowText = false,
                Orientation = Orientation.Horizontal,
                ToolTip = _ribbonToolTip["ToolTip_Hatch_OriginTopLeft"]
            };
            // Top positions use the UPPER_LEFT / UPPER_RIGHT image names rather than TOP.
            origin_top_left.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_UPPER_LEFT]", mode: BindingMode.Default);
            origin_top_left.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_UPPER_LEFT]", mode: BindingMode.Default);
            // Target "4" for top-left in CB_PatternOriginMode.
            origin_top_left.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_PatternOriginMode,
                                                                                        sourcePath: "Value", 
                                                                                        targetDefaultValue: "4", 
                                                                                        convert: RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                                                                                        mode: BindingMode.TwoWay);
            // Shares the hatch-type enabling rule with the other toggles.
            origin_top_left.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchType, 
                                                                                        sourcePath: "Value", 
                                                                                        targetDefaultValue: "0", 
                                                                                        convert: RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                                                                                        mode: BindingMode.OneWay);
            // Key for the top-left toggle.
            AddSupportControl("AcHatchOriginTopLeftToggle", origin_top_left);

            // Top-right toggle, the last corner of the group.
            RibbonToggleButton origin_top_right = new RibbonToggleButton
            {
                ShowImage = true,
                ShowText = false,
                Orientation = Orientation.Horizontal,
                ToolTip = _ribbonToolTip["ToolTip_Hatch_OriginTopRight"]
            };

            // The UPPER_RIGHT image pair is also reused by the plain top-right button below.
            origin_top_right.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_UPPER_RIGHT]", mode: BindingMode.Default);
            origin_top_right.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_UPPER_RIGHT]", mode: BindingMode.Default);
            // Target "3" for top-right. Keep each target distinct within the group, or two toggles
            // would respond to the same mode value.
            origin_top_right.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_PatternOriginMode, 
                                                                                        sourcePath: "Value", 
                                                                                        targetDefaultValue: "3", 
                                                                                        convert: RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                                                                                        mode: BindingMode.TwoWay);
            // Same CB_HatchType "0" enabling binding as its siblings.
            origin_top_right.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchType, 
                                                                                        sourcePath: "Value", 
                                                                                        targetDefaultValue: "0", 
                                                                                        convert: RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                                                                                        mode: BindingMode.OneWay);
            // Key for the top-right toggle.
            AddSupportControl("AcHatchOriginTopRightToggle", origin_top_right);

            // Center toggle, the fifth position in the group.
            RibbonToggleButton origin_center = new RibbonToggleButton
            {
                ShowImage = true,
                ShowText = false,
                Orientation = Orientation.Horizontal,
                ToolTip = _ribbonToolTip["ToolTip_Hatch_OriginCenter"]
            };
            // CENTER image pair, shared with the plain center button.
            origin_center.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_CENTER]", mode: BindingMode.Default);
            origin_center.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_CENTER]", mode: BindingMode.Default);
            // Target "5" for center, the highest target value in the group.
            origin_center.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_PatternOriginMode, 
                                                                                    sourcePath: "Value", 
                                                                                    targetDefaultValue: "5", 
                                                                                    convert: RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                                                                                    mode: BindingMode.TwoWay);
            // Enabled by the same hatch-type rule as the corner toggles.
            origin_center.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchType, 
                                                                                    sourcePath: "Value", 
                                                                                    targetDefaultValue: "0", 
                                                                                    convert: RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                                                                                    mode: BindingMode.OneWay);
            // Key for the center toggle.
            AddSupportControl("AcHatchOriginCenterToggle", origin_center);

            // This toggle sets Text but not ShowText or Orientation. Unlike the icon-only position
            // toggles, its label display and layout are left to the control's defaults. Its
            // displayed text is a literal string, while its tooltip comes from the _ribbonToolTip
            // lookup.
            RibbonToggleButton _useCurrentOrigin_Toggle = new RibbonToggleButton
            {
                ShowImage = true,
                Text = "Store as Default Origin",
                ToolTip = _ribbonToolTip["ToolTip_Hatch_OriginUseCurrent"]
            };
            // USECURRENTORIGIN image pair, also used by the plain use-current button.
            _useCurrentOrigin_Toggle.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_USECURRENTORIGIN]", mode: BindingMode.Default);
            _useCurrentOrigin_Toggle.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_USECURRENTORIGIN]", mode: BindingMode.Default);
            // Target "0" puts this toggle in the same two-way group over CB_PatternOriginMode as
            // the five position toggles.
            _useCurrentOrigin_Toggle.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_PatternOriginMode, 
                                                                                               sourcePath: "Value", 
                                                                                               targetDefaultValue: "0", 
                                                                                               convert: RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                                                                                               mode: BindingMode.TwoWay);
            // Enabled by the same CB_HatchType binding as the position toggles.
            _useCurrentOrigin_Toggle.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchType, 
                                                                                               sourcePath: "Value", 
                                                                                               targetDefaultValue: "0", 
                                                                                               convert: RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                                                                                               mode: BindingMode.OneWay);
            // Key for the use-current toggle.
            AddSupportControl("AcHatchOriginUseCurrentToggle", _useCurrentOrigin_Toggle);

            // A toggle whose checked state mirrors a system variable rather than the origin mode,
            // so it records a setting instead of choosing a position.
            RibbonToggleButton _ribbonStoreAsDefaultOriginButton = new RibbonToggleButton
            {
                ShowImage = true,
                Orientation = Orientation.Vertical,
                ToolTip = _ribbonToolTip["ToolTip_Hatch_StoreAsDefaultOrigin"]
            };
            // DEFAULTORIGIN image pair.
            _ribbonStoreAsDefaultOriginButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_DEFAULTORIGIN]", mode: BindingMode.Default);
            _ribbonStoreAsDefaultOriginButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_DEFAULTORIGIN]", mode: BindingMode.Default);
            // Enabling needs two conditions combined by BooleanAndConverter. The first is the
            // hatch-type test, CB_HatchType against "0" through IntToBoolStandardConvert. The
            // second is the context's IsNotMultipleSelection flag. CreateBindings can supply a
            // child directly because its result is placed in the MultiBinding's Bindings
            // collection.
            MultiBinding isEnableBinding = new MultiBinding()
            {
                Converter= new BooleanAndConverter(),
                Bindings =
                {
                    CreateBindings(RibbonHatchControlBindingSource.CB_HatchType,
                                    sourcePath:"Value",
                                    targetDefaultValue:"0",
                                    convert: RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                                    mode:BindingMode.OneWay),
                    new Binding("Value.IsNotMultipleSelection")
                    {
                        Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                        Mode = BindingMode.OneWay
                    }
                }
            };
            // Assigned to IsEnabled only; this button's visibility is not bound here.
            _ribbonStoreAsDefaultOriginButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = isEnableBinding;
            // Checked state binds two-way to the MutedValue of the HPORIGINSTOREASDEFAULT system
            // variable in the application's UI bindings, compared against target "1". Toggling the
            // button therefore writes through the converter into that system variable.
            _ribbonStoreAsDefaultOriginButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] = CreateBindings(gsApp.Application.UIBindings,
                                                                                                sourcePath: "SystemVariables[HPORIGINSTOREASDEFAULT].MutedValue",
                                                                                                targetDefaultValue: "1",
                                                                                                convert: RibbonHatchControlBindingSource.IntToBoolStandardConvert,
                                                                                                mode: BindingMode.TwoWay);
            // Key for the store-as-default toggle.
            AddSupportControl("AcHatchStoreAsDefaultOriginButton", _ribbonStoreAsDefaultOriginButton);

            // The plain buttons below repeat the origin choices as one-shot commands rather than a
            // bound mode. Each runs a fixed macro through HatchCommand when clicked, with no
            // checked state. The leading ^C^C pair in these menu-macro strings cancels any running
            // command before HATCHEDIT starts.
            RibbonButton _ribbonOrigin_BottomLeft = new RibbonButton
            {
                ShowImage = true,
                ShowText = false,
                Orientation = Orientation.Horizontal,
                CommandHandler = RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _O _D _L ;"),
                ToolTip = _ribbonToolTip["ToolTip_Hatch_OriginBottomLeft"]
            };

            // Same bottom-left images as the matching toggle, so both families look alike.
            _ribbonOrigin_BottomLeft.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_BOTTOMLEFT]", mode: BindingMode.Default);
            _ribbonOrigin_BottomLeft.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_BOTTOMLEFT]", mode: BindingMode.Default);
            // Unlike the toggles, these buttons are enabled by the edit context's IsNoGradient
            // flag instead of the hatch type.
            _ribbonOrigin_BottomLeft.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext,
                                                                            sourcePath: "Value.IsNoGradient", 
                                                                            mode: BindingMode.OneWay);
            // Key for the bottom-left command button.
            AddSupportControl("AcHatchOriginBottomLeftButton", _ribbonOrigin_BottomLeft);

            // Runs its own HATCHEDIT macro; only the last option letter differs from the
            // bottom-left macro.
            RibbonButton _ribbonOrigin_BottomRight = new RibbonButton
            {
                ShowImage = true,
                ShowText = false,
                Orientation = Orientation.Horizontal,
                CommandHandler = RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _O _D _R ;"),
                ToolTip = _ribbonToolTip["ToolTip_Hatch_OriginBottomRight"]
            };
            // BOTTOM_RIGHT image pair, as on the bottom-right toggle.
            _ribbonOrigin_BottomRight.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_BOTTOM_RIGHT]", mode: BindingMode.Default);
            _ribbonOrigin_BottomRight.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_BOTTOM_RIGHT]", mode: BindingMode.Default);
            // Same IsNoGradient enabling rule as the other command buttons.
            _ribbonOrigin_BottomRight.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext,
                                                                            sourcePath: "Value.IsNoGradient",
                                                                            mode: BindingMode.OneWay);
            // Key for the bottom-right command button.
            AddSupportControl("AcHatchOriginBottomRightButton", _ribbonOrigin_BottomRight);

            // The option letter in this macro is E, which differs from the button's position name.
            // It is passed to HATCHEDIT exactly as written.
            RibbonButton _ribbonOrigin_TopLeft = new RibbonButton
            {
                ShowImage = true,
                ShowText = false,
                Orientation = Orientation.Horizontal,
                CommandHandler = RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _O _D _E ;"),
                ToolTip = _ribbonToolTip["ToolTip_Hatch_OriginTopLeft"]
            };
            // UPPER_LEFT image pair.
            _ribbonOrigin_TopLeft.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_UPPER_LEFT]", mode: BindingMode.Default);
            _ribbonOrigin_TopLeft.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_UPPER_LEFT]", mode: BindingMode.Default);
            // Enabled only while IsNoGradient holds, read OneWay.
            _ribbonOrigin_TopLeft.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext, 
                                                                            sourcePath: "Value.IsNoGradient", 
                                                                            mode: BindingMode.OneWay);
            // Key for the top-left command button.
            AddSupportControl("AcHatchOriginTopLeftButton", _ribbonOrigin_TopLeft);

            // The macro's final option letter here is I; like the others, the string is sent
            // unchanged.
            RibbonButton _ribbonOrigin_TopRight = new RibbonButton
            {
                ShowImage = true,
                ShowText = false,
                Orientation = Orientation.Horizontal,
                CommandHandler = RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _O _D _I ;"),
                ToolTip = _ribbonToolTip["ToolTip_Hatch_OriginTopRight"]
            };
            // UPPER_RIGHT image pair.
            _ribbonOrigin_TopRight.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_UPPER_RIGHT]", mode: BindingMode.Default);
            _ribbonOrigin_TopRight.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_UPPER_RIGHT]", mode: BindingMode.Default);
            // Same IsNoGradient enabling rule.
            _ribbonOrigin_TopRight.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext, 
                                                                            sourcePath: "Value.IsNoGradient", 
                                                                            mode: BindingMode.OneWay);
            // Key for the top-right command button.
            AddSupportControl("AcHatchOriginTopRightButton", _ribbonOrigin_TopRight);

            // Center command button; its macro ends with option C and a semicolon, like the four
            // corner macros.
            RibbonButton _ribbonOrigin_Center = new RibbonButton
            {
                ShowImage = true,
                ShowText = false,
                Orientation = Orientation.Horizontal,
                CommandHandler = RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _O _D _C ;"),
                ToolTip = _ribbonToolTip["ToolTip_Hatch_OriginCenter"]
            };
            // CENTER image pair.
            _ribbonOrigin_Center.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_CENTER]", mode: BindingMode.Default);
            _ribbonOrigin_Center.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_CENTER]", mode: BindingMode.Default);
            // Enabled by IsNoGradient like the rest of this family.
            _ribbonOrigin_Center.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext, 
                                                                            sourcePath: "Value.IsNoGradient",
                                                                            mode: BindingMode.OneWay);
            // Key for the center command button.
            AddSupportControl("AcHatchOriginCenterButton", _ribbonOrigin_Center);

            // Shows both image and text, laid out horizontally. Its macro stops after the U option
            // and, unlike the five position macros, has no trailing semicolon.
            RibbonButton _ribbonOrigin_UseCurrent = new RibbonButton
            {
                ShowImage = true,
                ShowText = true,
                Orientation = Orientation.Horizontal,
                Text = "Store as Default Origin",
                CommandHandler = RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _O _U"),
                ToolTip = _ribbonToolTip["ToolTip_Hatch_OriginUseCurrent"]
            };
            // USECURRENTORIGIN image pair, shared with the use-current toggle.
            _ribbonOrigin_UseCurrent.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_USECURRENTORIGIN]", mode: BindingMode.Default);
            _ribbonOrigin_UseCurrent.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_USECURRENTORIGIN]", mode: BindingMode.Default);
            // Same IsNoGradient enabling rule as the other command buttons.
            _ribbonOrigin_UseCurrent.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext, 
                                                                            sourcePath: "Value.IsNoGradient",
                                                                            mode: BindingMode.OneWay);
            // Key for the use-current command button, the last control registered by this method.
            AddSupportControl("AcHatchOriginUseCurrentButton", _ribbonOrigin_UseCurrent);
        }
    }
}
