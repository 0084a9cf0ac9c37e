/*
 * Builds the image-related ribbon controls and registers each one through AddSupportControl under
 * a string key. InitAdjustPanel makes three 0 to 100 sliders whose text box and thumb are both
 * bound two-way to one property under Collections.Selection.CommonProperties of
 * Application.UIBindings, so either input writes the same value and both show it.
 * InitClippingPanel adds a single command button that shows an image and has no bindings.
 * InitOptionPanel adds two toggle buttons whose icons come from the themed image source and whose
 * checked state is bound two-way to the selection's common properties. Every control is fully
 * configured and bound before it is registered.
 */
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Windows;
using Solvania.Windows;
using System;
using System.Windows;
using System.Windows.Data;
using Application = Solvania.Renvevel.ApplicationServices.Application;

namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        /// <summary>
        /// Creates the brightness, contrast and fade sliders. The three blocks differ only in name,
        /// tooltip key, bound property and registration key, so a change to one usually belongs in
        /// all three.
        /// </summary>
        private void InitAdjustPanel()
        {
            #region brightness
            // The range is 0 to 100, with an editable 45-wide text box beside the 150-wide slider.
            // Tag is ATTACH on all three sliders.
            RibbonSlider brightness = new()
            {
                Name = "Brightness",
                Text = "Ribbon Slider - Underlay Brightness",
                Minimum = 0D,
                Maximum = 100D,
                Width = 150D,
                TextBoxWidth = 45D,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "ATTACH",
                ToolTip = _ribbonToolTip["ToolTip_AcUnderlayBrightnessSlider"]
            };

            // The text box goes through the converter keyed ImageSliderValueConverter and the
            // thumb goes through ImageOpeValueConverter. Both target the same Brightness path, so
            // typing 40 and dragging to 40 write the same source property.
            brightness.BindingDatas[RibbonSlider.TextBoxTextPropertyName] =
                CreateBindings(
                    Application.UIBindings,
                    "Collections.Selection.CommonProperties.Brightness",
                    null,
                    Convert("ImageSliderValueConverter", typeof(SliderTextConverter)),
                    BindingMode.TwoWay);

            // This binds the slider value two-way to the same property. Without it, dragging the
            // thumb would move only the display and never reach the selection.
            brightness.BindingDatas[RibbonSlider.ValuePropertyName] =
                CreateBindings(
                    Application.UIBindings,
                    "Collections.Selection.CommonProperties.Brightness",
                    null,
                    Convert("ImageOpeValueConverter", typeof(ImageOpeValueConverter)),
                    BindingMode.TwoWay);

            // Registration comes last, after both bindings are in BindingDatas.
            AddSupportControl("AcUnderlayBrightnessSlider", brightness);
            #endregion brightness

            #region contrast
            // Same layout and range as the brightness slider, bound to CommonProperties.Contrast.
            RibbonSlider contrast = new()
            {
                Name = "Contrast",
                Text = "Ribbon Slider - Underlay Contrast",
                Minimum = 0D,
                Maximum = 100D,
                Width = 150D,
                TextBoxWidth = 45D,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "ATTACH",
                ToolTip = _ribbonToolTip["ToolTip_AcUnderlayContrastSlider"]
            };

            contrast.BindingDatas[RibbonSlider.TextBoxTextPropertyName] =
                CreateBindings(
                    Application.UIBindings,
                    "Collections.Selection.CommonProperties.Contrast",
                    null,
                    Convert("ImageSliderValueConverter", typeof(SliderTextConverter)),
                    BindingMode.TwoWay);

            contrast.BindingDatas[RibbonSlider.ValuePropertyName] =
                CreateBindings(
                    Application.UIBindings,
                    "Collections.Selection.CommonProperties.Contrast",
                    null,
                    Convert("ImageOpeValueConverter", typeof(ImageOpeValueConverter)),
                    BindingMode.TwoWay);

            AddSupportControl("AcUnderlayContrastSlider", contrast);
            #endregion contrast

            #region fade
            // Same layout and range again, bound to CommonProperties.Fade.
            RibbonSlider fade = new()
            {
                Name = "Fade",
                Text = "Ribbon Slider - Underlay Fade",
                Minimum = 0D,
                Maximum = 100D,
                Width = 150D,
                TextBoxWidth = 45D,
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                Tag = "ATTACH",
                ToolTip = _ribbonToolTip["ToolTip_AcUnderlayFadeSlider"]
            };

            fade.BindingDatas[RibbonSlider.TextBoxTextPropertyName] =
                CreateBindings(
                    Application.UIBindings,
                    "Collections.Selection.CommonProperties.Fade",
                    null,
                    Convert("ImageSliderValueConverter", typeof(SliderTextConverter)),
                    BindingMode.TwoWay);

            fade.BindingDatas[RibbonSlider.ValuePropertyName] =
                CreateBindings(
                    Application.UIBindings,
                    "Collections.Selection.CommonProperties.Fade",
                    null,
                    Convert("ImageOpeValueConverter", typeof(ImageOpeValueConverter)),
                    BindingMode.TwoWay);

            AddSupportControl("AcUnderlayFadeSlider", fade);
            #endregion fade
        }

        /// <summary>
        /// Only ShowImage is set here. The button gets no text, image, command or bindings before
        /// it is registered.
        /// </summary>
        private void InitClippingPanel()
        {
            var cmdButton = new Renvevel.Ribbon.RibbonCommandButton()
            {
                ShowImage = true
            };
            AddSupportControl("AcRibbonCommandButtonEnableEqualToOne", cmdButton);
        }

        /// <summary>
        /// Creates two toggle buttons. Each takes a 32-pixel large image and a 16-pixel small image
        /// from the themed image source, and a two-way checked state from the selection.
        /// </summary>
        private void InitOptionPanel()
        {
            #region show images
            RibbonToggleButton showImageButton = new()
            {
                Text = "Show&#xA;Image",
                ShowImage = true,
                ToolTip = _ribbonToolTip["ToolTip_Image_ShowImage"],
            };

            // The images are bound through the Images indexer path instead of being assigned once,
            // so the button shows whatever that source later reports for the key.
            // BindingMode.Default leaves the direction to the target property.
            showImageButton.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(
                    Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                    "Images[RCDATA_32_REFERENCESHOWHIDE]",
                    null,
                    null,
                    BindingMode.Default);

            showImageButton.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(
                    Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                    "Images[RCDATA_16_REFERENCESHOWHIDE]",
                    null,
                    null,
                    BindingMode.Default);

            // Checking or unchecking writes ShowImage back to the selection's common properties
            // through ImageOpeValueConverter, the same converter key the sliders use for their
            // values.
            showImageButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                CreateBindings(
                    Application.UIBindings,
                    "Collections.Selection.CommonProperties.ShowImage",
                    null,
                    Convert("ImageOpeValueConverter", typeof(ImageOpeValueConverter)),
                    BindingMode.TwoWay);

            AddSupportControl("AcImageShowImage", showImageButton);
            #endregion show images

            #region transparency
            RibbonToggleButton transparencyButton = new()
            {
                Text = "Background&#xA;Transparency",
                ShowImage = true,
                ToolTip = _ribbonToolTip["ToolTip_Image_Transparency"],
            };

            transparencyButton.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(
                    Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                    "Images[RCDATA_32_TRANSP]",
                    null,
                    null,
                    BindingMode.Default);

            transparencyButton.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(
                    Renvevel.Ribbon.ObservableThemedImageSource.Instance,
                    "Images[RCDATA_16_TRANSP]",
                    null,
                    null,
                    BindingMode.Default);

            // Same pattern as the show-image toggle, bound to ImageTransparency instead.
            transparencyButton.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                CreateBindings(
                    Application.UIBindings,
                    "Collections.Selection.CommonProperties.ImageTransparency",
                    null,
                    Convert("ImageOpeValueConverter", typeof(ImageOpeValueConverter)),
                    BindingMode.TwoWay);

            AddSupportControl("AcImageTransparencyToggle", transparencyButton);
            #endregion transparency
        }
    }
}
