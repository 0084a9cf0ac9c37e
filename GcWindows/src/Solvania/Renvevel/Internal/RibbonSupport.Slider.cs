/*
 * Builds the ribbon sliders in this part of RibbonSupport and registers each one with
 * AddSupportControl under a string key. InitRibbonSliderControl works section by section. Each
 * section creates a RibbonSlider with its range, tick, text-box and tooltip settings in an object
 * initializer, then fills the slider's BindingDatas dictionary, keyed by RibbonSlider
 * property-name constants, with bindings from CreateBindings against Application.UIBindings or
 * ObservableThemedImageSource.Instance. Where the application supplies a range, as for date, time
 * and brightness, Minimum and Maximum are bindings rather than fixed numbers. Tooltip text is read
 * from the _ribbonToolTip indexer while each slider is constructed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Windows.Data;
using Solvania.Internal;
using Solvania.Windows;
using Solvania.Internal.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Solvania.Renvevel.Ribbon;
using Application = Solvania.Renvevel.ApplicationServices.Application;
using DoubleCollection = System.Windows.Media.DoubleCollection;

namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        /// <summary>
        /// Creates the sliders one after another and passes each to AddSupportControl as soon as
        /// its setup is finished, so a slider is fully configured before it is registered. The
        /// sections are independent except that the exposure and white balance text bindings share
        /// doubleToStrWithFormatConverter, which is created at the start of the exposure section
        /// and must stay ahead of both uses. Converters come from Convert or MulConvert, each
        /// called with a key string and a converter type, except in the transparency section, which
        /// constructs its converters directly.
        /// </summary>
        private void InitRibbonSliderControl()
        {
            // The range 1 to 100 is fixed here. Only Value and TextBoxText are bound below, so the
            // range does not follow the bound source. A source value outside 1..100 therefore has
            // to be handled by the slider itself.
            RibbonSlider cesTransSlider = new RibbonSlider
            {
                Name = "Section Plane Transparency",
                Text = "Ribbon Slider - Section Plane Transparency",
                Minimum = 1,
                Maximum = 100,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "SECTIONPLANE"

            };
            // The text box and the slider both track
            // Collections.Selection.CommonProperties.IndicatorTransparency in TwoWay mode, so an
            // edit in either one is written back to the same source property. Only this text
            // binding goes through the converter fetched under the int16ToAbsoluteDoubleConverter
            // key. The third argument is null here; the exposure and white balance sections use
            // that position for a format pattern.
            cesTransSlider.BindingDatas[RibbonSlider.TextBoxTextPropertyName] = CreateBindings(
                Application.UIBindings,
                "Collections.Selection.CommonProperties.IndicatorTransparency",
                null,
                Convert("int16ToAbsoluteDoubleConverter", typeof(CompositeConverter)),
                BindingMode.TwoWay);
            // No converter is passed for the Value binding. The slider position therefore receives
            // the source value with only the binding system's default conversion, while the text
            // box above receives the converted form.
            cesTransSlider.BindingDatas[RibbonSlider.ValuePropertyName] = CreateBindings(
                Application.UIBindings,
                "Collections.Selection.CommonProperties.IndicatorTransparency",
                null,
                null,
                BindingMode.TwoWay);
            AddSupportControl("AcSectionPlaneTransparencySlider", cesTransSlider);

            #region AcLightsDateSlider控件
            // The tick positions for the date slider are listed by hand. IsSnapToTickEnabled is
            // false below, so these values act as markers along the track rather than the only
            // stops the thumb can take.
            DoubleCollection ticksDate = new DoubleCollection();
            foreach (double tick in new double[] { 32, 61, 92, 122, 153, 183, 214, 245, 275, 306, 336 })
            {
                ticksDate.Add(tick);
            }
            // No Minimum or Maximum is set in this initializer, because both are bound to
            // LightEngine below. TextBoxEditable is false, so the date can only change by dragging
            // the slider or through the bound source. TickPlacement BottomRight is what makes the
            // ticks above visible.
            RibbonSlider lightsDateSlider = new RibbonSlider
            {
                Name = "Date",
                Text = "Ribbon Slider - Date",
                MinWidth = 150,
                IsSnapToTickEnabled = false,
                TickPlacement = TickPlacement.BottomRight,
                Ticks = ticksDate,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = false,
                TextBoxWidth = 70,
                Tag = "LIGHT",
            };
            // CreateBindings is called here with only a source and a path. No converter, format or
            // mode is given, unlike the TwoWay bindings elsewhere in this method. The indexer path
            // selects an image by key from the themed image source.
            lightsDateSlider.BindingDatas[RibbonSlider.ImagePropertyName] = CreateBindings(
                ObservableThemedImageSource.Instance,
                "Images[RCDATA_16_OPEN]"
                );
            // The enabled state follows LightEngine.IsDateTimeEnabled. The time slider below uses
            // the same path, so the date and time sliders always enable and disable together.
            lightsDateSlider.BindingDatas[RibbonSlider.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings,
                "LightEngine.IsDateTimeEnabled"
                );
            // Minimum, Maximum, TextBoxText and Value all pass through the converter obtained with
            // the lightsDateConverter key and LightsDateConverter type. Because of this, the range
            // and the current value are in the same slider units. If one of these four bindings
            // used a different converter, the thumb position would no longer match the bounds.
            lightsDateSlider.BindingDatas[RibbonSlider.MinimumPropertyName] = CreateBindings(
                Application.UIBindings,
                "LightEngine.MinDate",
                null,
                Convert("lightsDateConverter", typeof(LightsDateConverter))
                );
            // The upper bound comes from LightEngine.MaxDate through the same converter as the
            // lower bound. If the bound MinDate and MaxDate change, the slider range moves with
            // them.
            lightsDateSlider.BindingDatas[RibbonSlider.MaximumPropertyName] = CreateBindings(
                Application.UIBindings,
                "LightEngine.MaxDate",
                null,
                Convert("lightsDateConverter", typeof(LightsDateConverter))
                );
            // The read-only text box shows LightEngine.Date through the same converter as the
            // slider value, so both display the same date from one source property.
            lightsDateSlider.BindingDatas[RibbonSlider.TextBoxTextPropertyName] = CreateBindings(
                Application.UIBindings,
                "LightEngine.Date",
                null,
                Convert("lightsDateConverter", typeof(LightsDateConverter))
                );
            // This Value binding is given no BindingMode argument. Whatever CreateBindings applies
            // by default decides whether dragging writes the date back to LightEngine.Date.
            lightsDateSlider.BindingDatas[RibbonSlider.ValuePropertyName] = CreateBindings(
                Application.UIBindings,
                "LightEngine.Date",
                null,
                Convert("lightsDateConverter", typeof(LightsDateConverter))
                );
            // The slider is registered under the key AcLightsDateSlider. AddSupportControl
            // receives this key, not the slider's Name, "Date".
            AddSupportControl("AcLightsDateSlider", lightsDateSlider);
            #endregion

            #region AcLightsTimeSlider控件
            // The time slider repeats the date slider's setup but has no Ticks and uses
            // TickPlacement None, so no markers are drawn. Its range also comes from bindings
            // below.
            RibbonSlider lightsTimeSlider = new RibbonSlider
            {
                Name = "Time",
                Text = "Ribbon Slider - Time",
                MinWidth = 150,
                IsSnapToTickEnabled = false,
                TickPlacement = TickPlacement.None,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = false,
                TextBoxWidth = 70,
                Tag = "LIGHT",
            };
            // The time slider uses the same image key as the date slider.
            lightsTimeSlider.BindingDatas[RibbonSlider.ImagePropertyName] = CreateBindings(
                ObservableThemedImageSource.Instance,
                "Images[RCDATA_16_OPEN]"
                );
            // This is the same IsEnabled path as the date slider, so the two sliders switch on and
            // off together.
            lightsTimeSlider.BindingDatas[RibbonSlider.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings,
                "LightEngine.IsDateTimeEnabled"
                );
            // The lower bound comes from LightEngine.MinTime through the converter obtained with
            // the lightsTimeConverter key. The upper bound, the text and the value use that same
            // converter, so all four are in the same units.
            lightsTimeSlider.BindingDatas[RibbonSlider.MinimumPropertyName] = CreateBindings(
                Application.UIBindings,
                "LightEngine.MinTime",
                null,
                Convert("lightsTimeConverter", typeof(LightsTimeConverter))
                );
            // The upper bound comes from LightEngine.MaxTime through the lightsTimeConverter. It
            // pairs with MinTime above to set the slider's range.
            lightsTimeSlider.BindingDatas[RibbonSlider.MaximumPropertyName] = CreateBindings(
                Application.UIBindings,
                "LightEngine.MaxTime",
                null,
                Convert("lightsTimeConverter", typeof(LightsTimeConverter))
                );
            // The read-only text box and the slider value below both read LightEngine.Time through
            // the time converter, so they show the same moment.
            lightsTimeSlider.BindingDatas[RibbonSlider.TextBoxTextPropertyName] = CreateBindings(
                Application.UIBindings,
                "LightEngine.Time",
                null,
                Convert("lightsTimeConverter", typeof(LightsTimeConverter))
                );
            // As with the date slider, no mode is passed here, so write-back depends on the
            // default that CreateBindings applies.
            lightsTimeSlider.BindingDatas[RibbonSlider.ValuePropertyName] = CreateBindings(
                Application.UIBindings,
                "LightEngine.Time",
                null,
                Convert("lightsTimeConverter", typeof(LightsTimeConverter))
                );
            // The time slider is registered under the key AcLightsTimeSlider.
            AddSupportControl("AcLightsTimeSlider", lightsTimeSlider);
            #endregion
            #region AcLightsBrightnessSlider控件
            // The brightness slider sets no fixed range; both bounds are bound below. No Value or
            // TextBoxText binding is added in this section. The text box is editable and 40 units
            // wide, and its tooltip comes from the ToolTip_AcLightsBrightnessSlider entry.
            RibbonSlider lightsBrightnessSlider = new RibbonSlider
            {
                Name = "Brightness",
                Text = "Ribbon Slider - Lights Brightness",
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                TextBoxWidth = 40,
                Tag = "LIGHT",
                ToolTip = _ribbonToolTip["ToolTip_AcLightsBrightnessSlider"]
            };
            lightsBrightnessSlider.BindingDatas[RibbonSlider.ImagePropertyName] = CreateBindings(
                ObservableThemedImageSource.Instance,
                "Images[RCDATA_16_OPEN]"
                );
            lightsBrightnessSlider.BindingDatas[RibbonSlider.IsEnabledPropertyName] = CreateBindings(
                ObservableThemedImageSource.Instance,
                "Images[RCDATA_16_OPEN]"
                );
            // The lower bound follows LightEngine.Brightness.Minimum with no converter. The bound
            // value has to be usable as a slider bound as it is.
            lightsBrightnessSlider.BindingDatas[RibbonSlider.MinimumPropertyName] = CreateBindings(
                Application.UIBindings,
                "LightEngine.Brightness.Minimum"
                );
            // The upper bound follows LightEngine.Brightness.Maximum, the counterpart of the
            // Minimum binding above.
            lightsBrightnessSlider.BindingDatas[RibbonSlider.MaximumPropertyName] = CreateBindings(
                Application.UIBindings,
                "LightEngine.Brightness.Maximum"
                );

            // The brightness slider is registered under the key AcLightsBrightnessSlider.
            AddSupportControl("AcLightsBrightnessSlider", lightsBrightnessSlider);
            #endregion

            #region AcLightsExposureSlider控件
            // This single converter instance is shared by the exposure and white balance text-box
            // bindings below. Any change to its settings affects both sliders.
            BindableStandardConverter doubleToStrWithFormatConverter = new BindableStandardConverter();
            // SourceType is set to Double before either binding uses the converter, so it is told
            // that the source values are doubles.
            doubleToStrWithFormatConverter.SourceType = typeof(System.Double); ;

            // The range -6 to 21 is fixed here, and it is the only slider in this method with a
            // negative minimum. Snapping is off, so the value can be fractional. This matches the
            // two-decimal text format below.
            RibbonSlider lightsExposureSlider = new RibbonSlider
            {
                Name = "Exposure",
                Text = "Ribbon Slider - Lights Exposure",
                IsSnapToTickEnabled = false,
                Maximum = 21,
                Minimum = -6,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                TextBoxWidth = 40,
                Tag = "LIGHT",
                ToolTip = _ribbonToolTip["ToolTip_AcLightsExposureSlider"]
            };
            lightsExposureSlider.BindingDatas[RibbonSlider.ImagePropertyName] = CreateBindings(
                ObservableThemedImageSource.Instance,
                "Images[RCDATA_16_OPEN]"
                );
            // The enabled state follows SystemVariables[EXPVALUE].IsEnabled.
            lightsExposureSlider.BindingDatas[RibbonSlider.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings,
                "SystemVariables[EXPVALUE].IsEnabled"
                );

            // The slider position is bound TwoWay to MutedValue, while the text box below is bound
            // to Value. The slider and the text box read different properties of the EXPVALUE
            // entry and are linked only through that source object.
            lightsExposureSlider.BindingDatas[RibbonSlider.ValuePropertyName] = CreateBindings(
                Application.UIBindings,
                "SystemVariables[EXPVALUE].MutedValue",
                null,
                null,
                BindingMode.TwoWay);
            // The pattern {0:F2} gives two decimal places; for example, 1.5 is shown as 1.50. The
            // text goes through the shared double converter and is written back TwoWay to
            // SystemVariables[EXPVALUE].Value.
            lightsExposureSlider.BindingDatas[RibbonSlider.TextBoxTextPropertyName] = CreateBindings(
                Application.UIBindings,
                "SystemVariables[EXPVALUE].Value",
                "{}{0:F2}",
                doubleToStrWithFormatConverter,
                BindingMode.TwoWay);

            // The exposure slider is registered under the key AcLightsExposureSlider.
            AddSupportControl("AcLightsExposureSlider", lightsExposureSlider);
            #endregion

            #region AcLightsWhiteBalanceSlider控件
            // The range 1000 to 20000 is fixed here and snapping is off. The text box is 40 units
            // wide, the same as the exposure slider, even though values here have up to five
            // digits.
            RibbonSlider LightsWhiteBalanceSlider = new RibbonSlider
            {
                Name = "White Balance",
                Text = "Ribbon Slider - Lights White Balance",
                IsSnapToTickEnabled = false,
                Maximum = 20000,
                Minimum = 1000,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                TextBoxWidth = 40,
                Tag = "LIGHT",
                ToolTip = _ribbonToolTip["ToolTip_AcLightsWhiteBalancesSlider"]
            };
            LightsWhiteBalanceSlider.BindingDatas[RibbonSlider.ImagePropertyName] = CreateBindings(
                ObservableThemedImageSource.Instance,
                "Images[RCDATA_16_OPEN]"
                );
            // The enabled state follows SystemVariables[EXPWHITEBALANCE].IsEnabled.
            LightsWhiteBalanceSlider.BindingDatas[RibbonSlider.IsEnabledPropertyName] = CreateBindings(
                Application.UIBindings,
                "SystemVariables[EXPWHITEBALANCE].IsEnabled"
                );

            // As with exposure, the slider position is bound TwoWay to MutedValue, while the text
            // box is bound to Value.
            LightsWhiteBalanceSlider.BindingDatas[RibbonSlider.ValuePropertyName] = CreateBindings(
                Application.UIBindings,
                "SystemVariables[EXPWHITEBALANCE].MutedValue",
                null,
                null,
                BindingMode.TwoWay);
            // The pattern {0:F0} rounds to a whole number; for example, 6500.6 is shown as 6501.
            // The text binding reuses the same converter instance as the exposure text binding.
            LightsWhiteBalanceSlider.BindingDatas[RibbonSlider.TextBoxTextPropertyName] = CreateBindings(
                Application.UIBindings,
                "SystemVariables[EXPWHITEBALANCE].Value",
                "{}{0:F0}",
                doubleToStrWithFormatConverter,
                BindingMode.TwoWay);


            // The white balance slider is registered under the key AcLightsWhiteBalanceSlider.
            AddSupportControl("AcLightsWhiteBalanceSlider", LightsWhiteBalanceSlider);
            #endregion

            #region AcNav3DLensLengthSlider控件
            // The tick list for the lens length slider is uneven, running from 150 to 2000. The
            // slider range set below, 0 to 2500, extends past both ends of this list.
            DoubleCollection ticks = new DoubleCollection();
            foreach (double tick in new double[] { 150, 200, 240, 280, 350, 500, 850, 1350, 2000 })
            {
                ticks.Add(tick);
            }
            // Snapping is on and Ticks is set, so the ticks define where the thumb settles. The
            // text box is editable and 65 units wide.
            RibbonSlider lensLengthSlider = new RibbonSlider
            {
                Name = "Lens length",
                Text = "Ribbon Slider - Lens Length",
                IsSnapToTickEnabled = true,
                Maximum = 2500,
                Minimum = 0,
                Ticks = ticks,
                TickPlacement = TickPlacement.BottomRight,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                TextBoxWidth = 65,
                Tag = "LENSLENGTH",
                ToolTip = _ribbonToolTip["ToolTip_AcNav3DLensLengthSlider"]
            };
            // This section binds two images, the Image and LargeImage properties, each through its
            // own key. It sets no Value or TextBoxText binding.
            lensLengthSlider.BindingDatas[RibbonSlider.ImagePropertyName] = CreateBindings(
                ObservableThemedImageSource.Instance,
                "Images[RCDATA_16_OPEN]"
                );
            lensLengthSlider.BindingDatas[RibbonSlider.LargeImagePropertyName] = CreateBindings(
                ObservableThemedImageSource.Instance,
                "Images[RCDATA_32_OPEN]"
                );

            // The lens length slider is registered under the key AcNav3DLensLengthSlider.
            AddSupportControl("AcNav3DLensLengthSlider", lensLengthSlider);
            #endregion

            #region AcNav3DStepSizeSlider控件
            // A MultiBinding merges two values from the STEPSIZE entry into one result through the
            // converter obtained with the positiveSystemVariableToIsEnableConverter key.
            MultiBinding positiveIntegerSystemVariableToIsEnableBindings = new MultiBinding();
            positiveIntegerSystemVariableToIsEnableBindings.Converter = MulConvert(
                "positiveSystemVariableToIsEnableConverter",
                typeof(PositiveSystemVariableToIsEnableConverter));
            // A MultiBinding converter receives its values in the order the bindings are added.
            // Here IsEnabled is at index 0 and Value is at index 1, so swapping these Add calls
            // changes what the converter sees.
            positiveIntegerSystemVariableToIsEnableBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[STEPSIZE].IsEnabled"));
            positiveIntegerSystemVariableToIsEnableBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[STEPSIZE].Value"));
            // The range 1 to 1000 is fixed and snapping is on, but no Ticks collection is given.
            // Any snap spacing comes from the slider's own tick settings.
            RibbonSlider stepSizeSlider = new RibbonSlider
            {
                Name = "Step size",
                Text = "Ribbon Slider - Step Size",
                IsSnapToTickEnabled = true,
                Maximum = 1000,
                Minimum = 1,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "STEPSIZE"
            };

            // The step size slider is registered under the key AcNav3DStepSizeSlider.
            AddSupportControl("AcNav3DStepSizeSlider", stepSizeSlider);
            #endregion

            #region AcNav3DStepVelocitySlider控件
            // This section repeats the STEPSIZE pattern for STEPSPERSEC: IsEnabled is added first
            // and Value second, with the same converter key and type.
            MultiBinding positiveDoubleSystemVariableToIsEnableBindings = new MultiBinding();
            positiveDoubleSystemVariableToIsEnableBindings.Converter = MulConvert(
                "positiveSystemVariableToIsEnableConverter",
                typeof(PositiveSystemVariableToIsEnableConverter));
            positiveDoubleSystemVariableToIsEnableBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[STEPSPERSEC].IsEnabled"));
            positiveDoubleSystemVariableToIsEnableBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[STEPSPERSEC].Value"));
            // The range is 1 to 30. IsSnapToTickEnabled is not set here, unlike the step size
            // slider.
            RibbonSlider stepVelocitySlider = new RibbonSlider
            {
                Name = "Step velocity",
                Text = "Ribbon Slider - Step Speed",
                Maximum = 30,
                Minimum = 1,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "STEPSPERSEC"
            };

            // The step velocity slider is registered under the key AcNav3DStepVelocitySlider.
            AddSupportControl("AcNav3DStepVelocitySlider", stepVelocitySlider);
            #endregion

            #region AcVisualStyleEdgeOverhangSlider控件
            // The same two-part MultiBinding pattern is used for VSEDGEOVERHANG. The order
            // IsEnabled then Value is kept so the shared converter type reads its inputs
            // consistently.
            MultiBinding boolBindings = new MultiBinding();
            boolBindings.Converter = MulConvert(
                "positiveSystemVariableToIsEnableConverter",
                typeof(PositiveSystemVariableToIsEnableConverter));
            boolBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[VSEDGEOVERHANG].IsEnabled"));
            // The slider that follows is fixed at 0 to 100 with ShowImage set. It is the only
            // slider in this method so far, together with jitter, that sets ShowImage.
            boolBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[VSEDGEOVERHANG].Value"));
            //double slider
            RibbonSlider overhangSlider = new RibbonSlider
            {
                Name = "Overhang",
                Text = "Ribbon Slider - Visual Styles Edge Overhang",
                Maximum = 100,
                Minimum = 0,
                ShowImage = true,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "VSEDGEOVERHANG",
                ToolTip = _ribbonToolTip["ToolTip_AcVisualStyleEdgeOverhangSlider"]
            };

            // The edge overhang slider is registered under the key
            // AcVisualStyleEdgeOverhangSlider.
            AddSupportControl("AcVisualStyleEdgeOverhangSlider", overhangSlider);
            #endregion

            #region AcVisualStyleEdgeJitterSlider控件
            // The ticks 1, 2 and 3 equal the whole slider range of 1 to 3. With snapping on, the
            // thumb can rest only at those three values.
            DoubleCollection jitterTicks = new DoubleCollection();
            foreach (double tick in new double[] { 1, 2, 3 })
            {
                jitterTicks.Add(tick);
            }
            // This MultiBinding is for VSEDGEJITTER and follows the same IsEnabled-then-Value
            // order.
            MultiBinding boolBindings1 = new MultiBinding();
            boolBindings1.Converter = MulConvert(
                "positiveSystemVariableToIsEnableConverter",
                typeof(PositiveSystemVariableToIsEnableConverter));
            boolBindings1.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[VSEDGEJITTER].IsEnabled"));
            boolBindings1.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[VSEDGEJITTER].Value"));
            //integer slider
            RibbonSlider jitterSlider = new RibbonSlider
            {
                Name = "Jitter",
                Text = "Ribbon Slider - Visual Styles Edge Jitter",
                Maximum = 3,
                Minimum = 1,
                Ticks = jitterTicks,
                ShowImage = true,
                IsSnapToTickEnabled = true,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "VSEDGEJITTER",
                ToolTip = _ribbonToolTip["ToolTip_AcVisualStyleEdgeJitterSlider"]
            };

            // The edge jitter slider is registered under the key AcVisualStyleEdgeJitterSlider.
            AddSupportControl("AcVisualStyleEdgeJitterSlider", jitterSlider);
            #endregion

            #region AcVisualStyleSilouetteEdgesJitterSlider控件
            // This MultiBinding is for VSSILHWIDTH. The slider that follows spans 1 to 25 with
            // snapping on.
            MultiBinding boolBindings2 = new MultiBinding();
            boolBindings2.Converter = MulConvert(
                "positiveSystemVariableToIsEnableConverter",
                typeof(PositiveSystemVariableToIsEnableConverter));
            boolBindings2.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[VSSILHWIDTH].IsEnabled"));
            boolBindings2.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[VSSILHWIDTH].Value"));
            //integer slider
            RibbonSlider silhouetteWidthSlider = new RibbonSlider
            {
                Name = "Silhouette width",
                Text = "Ribbon Slider - Visual Styles Edge Width",
                Maximum = 25,
                Minimum = 1,
                IsSnapToTickEnabled = true,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "VSSILHWIDTH",
                ToolTip = _ribbonToolTip["ToolTip_AcVisualStyleSilouetteEdgesJitterSlider"]
            };

            // The silhouette width slider is registered under the key
            // AcVisualStyleSilouetteEdgesJitterSlider, which matches its tooltip key rather than
            // its Name, "Silhouette width".
            AddSupportControl("AcVisualStyleSilouetteEdgesJitterSlider", silhouetteWidthSlider);
            #endregion

            #region AcVisualStylesOpacitySlider控件
            // This MultiBinding is for VSFACEOPACITY. Its slider spans 0 to 100 with snapping on
            // and no explicit ticks.
            MultiBinding boolBindings3 = new MultiBinding();
            boolBindings3.Converter = MulConvert(
                "positiveSystemVariableToIsEnableConverter",
                typeof(PositiveSystemVariableToIsEnableConverter));
            boolBindings3.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[VSFACEOPACITY].IsEnabled"));
            boolBindings3.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[VSFACEOPACITY].Value"));
            //integer slider
            RibbonSlider opacitySlider = new RibbonSlider
            {
                Name = "Opacity",
                Text = "Ribbon Slider - Opacity",
                Maximum = 100,
                Minimum = 0,
                IsSnapToTickEnabled = true,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "VSFACEOPACITY",
                ToolTip = _ribbonToolTip["ToolTip_AcVisualStylesOpacitySlider"]
            };

            // The face opacity slider is registered under the key AcVisualStylesOpacitySlider.
            AddSupportControl("AcVisualStylesOpacitySlider", opacitySlider);
            #endregion

            #region AcLayerLockFadeSlider控件
            // This MultiBinding is for LAYLOCKFADECTL. Its slider range is 0 to 90, the same as
            // the xref fading slider below.
            MultiBinding boolBindings4 = new MultiBinding();
            boolBindings4.Converter = MulConvert(
                "positiveSystemVariableToIsEnableConverter",
                typeof(PositiveSystemVariableToIsEnableConverter));
            boolBindings4.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[LAYLOCKFADECTL].IsEnabled"));
            boolBindings4.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[LAYLOCKFADECTL].Value"));
            //double slider
            RibbonSlider lockLayerFadingSlider = new RibbonSlider
            {
                Name = "Locked layer fading",
                Text = "Ribbon Slider - Locked Layer Fading",
                Maximum = 90,
                Minimum = 0,
                IsSnapToTickEnabled = true,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "LAYLOCKFADECTL",
                ToolTip = _ribbonToolTip["ToolTip_AcLockedLayerFadingSlider"]
            };

            // The locked-layer fading slider is registered under the key
            // AcLockedLayerFadingSlider, which differs from the region name,
            // AcLayerLockFadeSlider, but matches the tooltip key.
            AddSupportControl("AcLockedLayerFadingSlider", lockLayerFadingSlider);
            #endregion

            #region AcXDwgFadingSlider控件
            // This MultiBinding is for XDWGFADECTL, using the same converter key and binding order
            // as the locked-layer section.
            MultiBinding boolBindings5 = new MultiBinding();
            boolBindings5.Converter = MulConvert(
                "positiveSystemVariableToIsEnableConverter",
                typeof(PositiveSystemVariableToIsEnableConverter));
            boolBindings5.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[XDWGFADECTL].IsEnabled"));
            boolBindings5.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[XDWGFADECTL].Value"));
            //double slider
            RibbonSlider xRefFadingSlider = new RibbonSlider
            {
                Name = "Xref fading",
                Text = "Ribbon Slider - Xref Fading",
                Maximum = 90,
                Minimum = 0,
                IsSnapToTickEnabled = true,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "XDWGFADECTL",
                ToolTip = _ribbonToolTip["ToolTip_AcXDwgFadingSlider"]
            };

            // The xref fading slider is registered under the key AcXDwgFadingSlider.
            AddSupportControl("AcXDwgFadingSlider", xRefFadingSlider);
            #endregion

            #region Point Cloud Slider
            // This MultiBinding is for POINTCLOUDDENSITY. The converter assignment is split over
            // several lines but is otherwise the same MulConvert call used above.
            MultiBinding pointCloudDensityBindings = new MultiBinding();
            pointCloudDensityBindings.Converter =
                MulConvert(
                    "positiveSystemVariableToIsEnableConverter",
                    typeof(PositiveSystemVariableToIsEnableConverter));
            pointCloudDensityBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[POINTCLOUDDENSITY].IsEnabled"));
            pointCloudDensityBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[POINTCLOUDDENSITY].Value"));
            //point cloud density slider
            RibbonSlider pointCloudDensitySlider = new RibbonSlider
            {
                Name = "Density",
                Text = "Ribbon Slider - Point Cloud Density",
                Maximum = 100,
                Minimum = 0,
                IsSnapToTickEnabled = true,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "POINTCLOUDDENSITY",
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudDensitySlider"]
            };

            // The point cloud density slider, with range 0 to 100 and snapping on, is registered
            // under the key AcPointCloudDensitySlider.
            AddSupportControl("AcPointCloudDensitySlider", pointCloudDensitySlider);
            #endregion

            #region AcPointCloudRTDensitySlider控件
            // This MultiBinding is for POINTCLOUDRTDENSITY, with IsEnabled added first and Value
            // second.
            MultiBinding PointCloudRTDensityBindings = new MultiBinding();
            PointCloudRTDensityBindings.Converter =
                MulConvert(
                    "positiveSystemVariableToIsEnableConverter",
                    typeof(PositiveSystemVariableToIsEnableConverter));
            PointCloudRTDensityBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[POINTCLOUDRTDENSITY].IsEnabled"));
            PointCloudRTDensityBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[POINTCLOUDRTDENSITY].Value"));
            //point cloud realtime density slider
            RibbonSlider pointCloudRTDensitySlider = new RibbonSlider
            {
                Name = "Realtime Density",
                Text = "Ribbon Slider - Point Cloud Realtime Density",
                Maximum = 100,
                Minimum = 0,
                IsSnapToTickEnabled = true,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "POINTCLOUDRTDENSITY",
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudRTDensitySlider"]
            };

            // The realtime density slider is registered under the key AcPointCloudRTDensitySlider.
            AddSupportControl("AcPointCloudRTDensitySlider", pointCloudRTDensitySlider);
            #endregion

            #region AcPointCloudPointSizeSlider控件
            // The ten ticks 1 to 10 equal the point size range. With snapping on, the slider
            // offers exactly the whole sizes 1 through 10.
            DoubleCollection PointSizeTicks = new DoubleCollection();
            foreach (double tick in new double[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 })
            {
                PointSizeTicks.Add(tick);
            }
            MultiBinding PointCloudSizeBindings = new MultiBinding();
            PointCloudRTDensityBindings.Converter =
                MulConvert(
                    "positiveSystemVariableToIsEnableConverter",
                    typeof(PositiveSystemVariableToIsEnableConverter));
            PointCloudRTDensityBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[POINTCLOUDPOINTSIZE].IsEnabled"));
            PointCloudRTDensityBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[POINTCLOUDPOINTSIZE].Value"));
            //point cloud point size slider
            RibbonSlider pointCloudSizeSlider = new RibbonSlider
            {
                Name = "Point Size",
                Text = "Ribbon Slider - Point Cloud Point Size",
                Maximum = 10,
                Minimum = 1,
                KeyTip = "PS",
                Ticks = PointSizeTicks,
                IsSnapToTickEnabled = true,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "POINTCLOUDPOINTSIZE",
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudPointSizeSlider"]
            };

            // The point size slider has KeyTip PS and is registered under the key
            // AcPointCloudPointSizeSlider.
            AddSupportControl("AcPointCloudPointSizeSlider", pointCloudSizeSlider);
            #endregion

            #region AcPointCloudLODSlider控件
            DoubleCollection PointLODTicks = new DoubleCollection();
            foreach (double tick in new double[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 })
            {
                PointLODTicks.Add(tick);
            }
            // This MultiBinding is for POINTCLOUDLOD. The slider below uses the range 1 to 10 with
            // snapping on and KeyTip PL.
            MultiBinding PointCloudLODBindings = new MultiBinding();
            PointCloudLODBindings.Converter =
                MulConvert(
                    "positiveSystemVariableToIsEnableConverter",
                    typeof(PositiveSystemVariableToIsEnableConverter));
            PointCloudLODBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[POINTCLOUDLOD].IsEnabled"));
            PointCloudLODBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[POINTCLOUDLOD].Value"));
            //point cloud level of detail slider
            RibbonSlider pointCloudLODSlider = new RibbonSlider
            {
                Name = "Level of Detail",
                Text = "Ribbon Slider - Point Cloud LOD",
                Maximum = 10,
                Minimum = 1,
                KeyTip = "PL",
                IsSnapToTickEnabled = true,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "POINTCLOUDLOD",
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudLODSlider"]
            };

            // The level-of-detail slider is registered under the key AcPointCloudLODSlider.
            AddSupportControl("AcPointCloudLODSlider", pointCloudLODSlider);
            #endregion

            #region AcCoordinationModelColorFadingSlider控件
            // The ticks run from 0 to 90 in steps of 10, and the last tick equals the slider
            // Maximum of 90. Snapping is off below, so the ticks are markers and values between
            // them, such as 35, remain possible.
            DoubleCollection ticks6 = new DoubleCollection();
            foreach (double tick in new double[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90 })
            {
                ticks6.Add(tick);
            }
            // This MultiBinding is for CMFADECOLOR, following the same IsEnabled-then-Value order
            // as the other system-variable sections.
            MultiBinding CoordinationModelColorFadingBindings = new MultiBinding();
            CoordinationModelColorFadingBindings.Converter =
                MulConvert(
                    "positiveSystemVariableToIsEnableConverter",
                    typeof(PositiveSystemVariableToIsEnableConverter));
            CoordinationModelColorFadingBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[CMFADECOLOR].IsEnabled"));
            CoordinationModelColorFadingBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[CMFADECOLOR].Value"));
            //coordination model color fading density slider
            RibbonSlider coordinationModelColorFadingSlider = new RibbonSlider
            {
                Name = "Color Fading",
                Text = "Ribbon Slider - Coordination Model Color Fading",
                Maximum = 90,
                Minimum = 0,
                KeyTip = "CF",
                Ticks = ticks6,
                IsSnapToTickEnabled = false,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "CMFADECOLOR",
                ToolTip = _ribbonToolTip["ToolTip_AcCoordinationModelColorFadingSlider"]
            };

            // The color fading slider has KeyTip CF and is registered under the key
            // AcCoordinationModelColorFadingSlider.
            AddSupportControl("AcCoordinationModelColorFadingSlider", coordinationModelColorFadingSlider);
            #endregion

            #region AcCoordinationModelOpacityFadingSlider控件
            DoubleCollection ticks7 = new DoubleCollection();
            foreach (double tick in new double[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90 })
            {
                ticks7.Add(tick);
            }
            // This MultiBinding is for CMFADEOPACITY. The slider that follows has range 0 to 90
            // and KeyTip OF.
            MultiBinding CoordinationModelOpacityFadingBindings = new MultiBinding();
            CoordinationModelOpacityFadingBindings.Converter =
                MulConvert(
                    "positiveSystemVariableToIsEnableConverter",
                    typeof(PositiveSystemVariableToIsEnableConverter));
            CoordinationModelOpacityFadingBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[CMFADEOPACITY].IsEnabled"));
            CoordinationModelOpacityFadingBindings.Bindings.Add(
                CreateBindings(
                    Application.UIBindings,
                    "SystemVariables[CMFADEOPACITY].Value"));
            //coordination model opacity fading density slider
            RibbonSlider coordinationModelOpacityFadingSlider = new RibbonSlider
            {
                Name = "Opacity Fading",
                Text = "Ribbon Slider - Coordination Model Opacity Fading",
                Maximum = 90,
                Minimum = 0,
                KeyTip = "OF",
                Ticks = ticks6,
                IsSnapToTickEnabled = false,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "CMFADEOPACITY",
                ToolTip = _ribbonToolTip["ToolTip_AcCoordinationModelOpacityFadingSlider"]
            };

            // The opacity fading slider is registered under the key
            // AcCoordinationModelOpacityFadingSlider.
            AddSupportControl("AcCoordinationModelOpacityFadingSlider", coordinationModelOpacityFadingSlider);
            #endregion

            #region Transparency
            // This is the only slider in this method with a fixed Width of 218. It has a narrow
            // 30-unit text box, and its range 0 to 90 has snapping on.
            RibbonSlider transparencyRibbonSlider = new RibbonSlider
            {
                Name = "Transparency",
                Text = "Ribbon Slider - Tranparency",
                IsSnapToTickEnabled = true,
                Minimum = 0,
                Maximum = 90,
                Width = 218,
                TextBoxWidth = 30,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "CETRANSPARENCY",
                ToolTip = _ribbonToolTip["ToolTip_AcTransparencySlider"]
            };
            // Value and TextBoxText both bind TwoWay to
            // EffectivePropertySource.EffectiveProperties.Transparency, each through its own newly
            // constructed converter. These converters do not come from a keyed Convert lookup, so
            // the slider and the text box convert the same property independently.
            transparencyRibbonSlider.BindingDatas[RibbonSlider.ValuePropertyName] = CreateBindings(
                Application.UIBindings,
                "EffectivePropertySource.EffectiveProperties.Transparency",
                null,
                new TransparencyConverter(),
                BindingMode.TwoWay);
            // The text side uses TextTransparencyConverter, which is separate from the
            // TransparencyConverter on the slider position. The text and the slider value can
            // therefore present the same source differently.
            transparencyRibbonSlider.BindingDatas[RibbonSlider.TextBoxTextPropertyName] = CreateBindings(
                Application.UIBindings,
                "EffectivePropertySource.EffectiveProperties.Transparency",
                null,
                new TextTransparencyConverter(),
                BindingMode.TwoWay);

            // The transparency slider is registered under the key AcTransparencySlider. This is
            // the last registration in the method.
            AddSupportControl("AcTransparencySlider", transparencyRibbonSlider);
            #endregion
        }
    }

}
