/*
 * Builds the stand-alone ribbon buttons and the one section-thickness spinner, then registers each
 * one through AddSupportControl under a string key. Each control gets a tooltip looked up in
 * _ribbonToolTip and, for some buttons, a command handler fetched from the application's
 * UIBindings. Images are never fixed bitmaps: each image property is a binding to
 * ObservableThemedImageSource.Instance, stored in the item's BindingDatas under the matching
 * RibbonItem property-name constant. ArrayExpressionTextValueMulBindings is a separate helper that
 * drives an item's text value from an array property through a two-way MultiBinding.
 */
using System.Windows.Data;
using Solvania.Renvevel.Ribbon;
using Solvania.Windows;
using Orientation = System.Windows.Controls.Orientation;

#pragma warning disable CA1416 // This call site is reachable on all platforms. 'Button' is unsupported on: 'macos', 'maccatalyst', 'ios', 'android'

namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        /// <summary>
        /// Each button here is made in the same four steps: construct it with its name, tag and
        /// tooltip, bind the 16 image key to Image, bind the 32 key to LargeImage, then register
        /// it. A button's registration key, its Name and its Tag are three separate strings, and
        /// only the first argument of AddSupportControl is the registration key.
        /// </summary>
        private void InitRibbonButtonControl()
        {
            // The two open buttons are pinned to 18 by 18 and share one tooltip key and the same
            // pair of open images. They differ only in Name and registration key, and no
            // CommandHandler is assigned to either one in this method.
            var acdwg1OpenButton = new RibbonButton
                                   {
                                       Name = "OpenDWG1",
                                       ToolTip = _ribbonToolTip["OpenfileToolTip"],
                                       Width = 18d,
                                       Height = 18d
                                   };

            // Each CreateBindings call passes the image source singleton and an indexer path into
            // its Images collection, leaves the middle two arguments null and uses
            // BindingMode.Default. The 16 key goes to ImagePropertyName and the matching 32 key
            // goes to LargeImagePropertyName, so both sizes come from the same source object.
            acdwg1OpenButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OPEN]", null, null, BindingMode.Default);
            acdwg1OpenButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_OPEN]", null, null, BindingMode.Default);

            AddSupportControl("AcDWG1OpenButton", acdwg1OpenButton);

            var acDWG2OpenButton = new RibbonButton
                                   {
                                       Name = "OpenDWG2",
                                       ToolTip = _ribbonToolTip["OpenfileToolTip"],
                                        Width = 18d,
                                       Height = 18d
                                   };
            acDWG2OpenButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_OPEN]", null, null, BindingMode.Default);
            acDWG2OpenButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_OPEN]", null, null, BindingMode.Default);
            AddSupportControl("AcDWG2OpenButton", acDWG2OpenButton);


            // Unlike the buttons that follow, this one sets no ToolTip and no CommandHandler, only
            // Name and Tag.
            var acAniPathCtrl = new RibbonButton { Name = "Ribbon Command Button - Animation Settings", Tag = "ANIPATH" };
            acAniPathCtrl.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ANIM_SETTINGS]", null, null, BindingMode.Default);
            acAniPathCtrl.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ANIM_SETTINGS]", null, null, BindingMode.Default);
            AddSupportControl("AcAnimationSettingsCommandButton", acAniPathCtrl);           
            
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'Button' is unsupported on: 'macos', 'maccatalyst', 'ios', 'android'
            // The click is wired to whatever UIBindings.Commands returns for the macro string.
            // That string is the lookup key, so editing it changes which handler is fetched.
            var acBlockVisibilityStatesButton = new RibbonButton { Name = "Ribbon Command Button - Block Visibility States", Tag = "BVSTATE", ToolTip = _ribbonToolTip["ToolTip_AcBlockVisibilityStatesButton"], CommandHandler = ApplicationServices.Application.UIBindings.Commands["^C^C_BVSTATE"] };
            acBlockVisibilityStatesButton.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_MANAGE_VISIBILITY_STATES]", null, null, BindingMode.Default);
            acBlockVisibilityStatesButton.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_MANAGE_VISIBILITY_STATES]", null, null, BindingMode.Default);
            AddSupportControl("AcBlockVisibilityStatesButton", acBlockVisibilityStatesButton);

            // This lookup key is a conditional macro expression, not a fixed command. It reads
            // bvmode and, when the value equals 0, issues bvmode 1; otherwise it issues bvmode 0.
            // One button therefore flips the value both ways: 0 becomes 1, and 1 becomes 0. The
            // trailing space inside the quotes is part of the key.
            var acBlockVisibilityModeButton = new RibbonButton { Name = "Ribbon Command Button - Block Visibility Mode", Tag = "BVMODE", ToolTip = _ribbonToolTip["ToolTip_AcBlockVisibilityModeButton"],CommandHandler = ApplicationServices.Application.UIBindings.Commands["$M=$(if,$(eq,$(getvar,bvmode),0),^C^C_bvmode 1,^C^C_bvmode 0) "]};
            acBlockVisibilityModeButton.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_VISIBILITY_MODE]", null, null, BindingMode.Default);
            acBlockVisibilityModeButton.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_VISIBILITY_MODE]", null, null, BindingMode.Default);
            AddSupportControl("AcBlockVisibilityModeButton", acBlockVisibilityModeButton);


            // BVSHOW and BVHIDE are two separate buttons, each with its own command and images,
            // rather than one toggle like the mode button above.
            var acBlockVisibilityShowButton = new RibbonButton { Name = "Ribbon Command Button - Block Visibility Show", Tag = "BVSHOW", ToolTip = _ribbonToolTip["ToolTip_AcBlockVisibilityShowButton"], CommandHandler = ApplicationServices.Application.UIBindings.Commands["^C^C_BVSHOW"]};
            acBlockVisibilityShowButton.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_MAKE_VISIBLE]", null, null, BindingMode.Default);
            acBlockVisibilityShowButton.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_MAKE_VISIBLE]", null, null, BindingMode.Default);
            AddSupportControl("AcBlockVisibilityShowButton", acBlockVisibilityShowButton);

            var acBlockVisibilityHideButton = new RibbonButton { Name = "Ribbon Command Button - Block Visibility Hide", Tag = "BVHIDE", ToolTip = _ribbonToolTip["ToolTip_AcBlockVisibilityHideButton"], CommandHandler = ApplicationServices.Application.UIBindings.Commands["^C^C_BVHIDE"]};
            acBlockVisibilityHideButton.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_MAKE_INVISIBLE]", null, null, BindingMode.Default);
            acBlockVisibilityHideButton.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_MAKE_INVISIBLE]", null, null, BindingMode.Default);
            AddSupportControl("AcBlockVisibilityHideButton", acBlockVisibilityHideButton);

            // The command key carries the option _j after -vports in the same string, so one
            // handler lookup covers both the command and its option.
            var acRibbonCommandButtonViewportJoin = new RibbonButton { Name = "Join Viewports", Tag = "-VPORTS", ToolTip = _ribbonToolTip["ToolTip_AcRibbonCommandButtonViewportJoin"], CommandHandler =ApplicationServices.Application.UIBindings.Commands["^C^C_-vports _j"] };
            acRibbonCommandButtonViewportJoin.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_VIEW_VP_JOIN]", null, null, BindingMode.Default);
            acRibbonCommandButtonViewportJoin.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_VIEW_VP_JOIN]", null, null, BindingMode.Default);
            AddSupportControl("AcRibbonCommandButtonViewportJoin", acRibbonCommandButtonViewportJoin);


            // This is the only button in this method with ShowText true and a literal Text, so its
            // label is meant to appear with the image. No CommandHandler is set on it.
            var acRemoveMaterialButton = new RibbonButton { Name = "Remove Material", Text = "Remove Material", ShowText = true, Tag = "MATERIALASSIGN", ToolTip = _ribbonToolTip["ToolTip_RemoveMaterials"] };
            acRemoveMaterialButton.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_REMOVE_MATERIALS]", null, null, BindingMode.Default);
            acRemoveMaterialButton.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_REMOVE_MATERIALS]", null, null, BindingMode.Default);
            AddSupportControl("AcRemoveMaterialButton", acRemoveMaterialButton);

            // Both 2D-view buttons share the Tag VIEWBASE but differ in Orientation: Vertical for
            // Move, Horizontal for the Inventor base view button below.
            var ac_2DView_MoveCommandButton = new RibbonButton
                                              {
                                                  Name = "Move",
                                                  Orientation = Orientation.Vertical,
                                                  Tag = "VIEWBASE",
                                                  ToolTip = _ribbonToolTip["ToolTip_Ac2DViewMove"]
                                              };
            ac_2DView_MoveCommandButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ACSYNERGY_MOVE]", null, null, BindingMode.Default);
            ac_2DView_MoveCommandButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ACSYNERGY_MOVE]", null, null, BindingMode.Default);
            // IsEnabled is bound OneWay to Views2DCommands.ViewCancel.IsEnable on UIBindings. The
            // next button uses the same path, so both buttons enable and disable together, and
            // neither writes the state back to the source.
            ac_2DView_MoveCommandButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(ApplicationServices.Application.UIBindings, "Views2DCommands.ViewCancel.IsEnable", null, null, BindingMode.OneWay);
            AddSupportControl("Ac2DViewsMoveCommandButton", ac_2DView_MoveCommandButton);

            var ac_2DView_BaseINVCommandButton = new RibbonButton
                                                 {
                                                     Name = "From Inventor",
                                                     Orientation = Orientation.Horizontal,
                                                     Tag = "VIEWBASE",
                                                     ToolTip = _ribbonToolTip["ToolTip_Ac2DViewBaseINV"]
                                                 };
            ac_2DView_BaseINVCommandButton.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_ACSYNERGY_BASEVIEW_INV]", null, null, BindingMode.Default);
            ac_2DView_BaseINVCommandButton.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_ACSYNERGY_BASEVIEW_INV]", null, null, BindingMode.Default);
            ac_2DView_BaseINVCommandButton.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(ApplicationServices.Application.UIBindings, "Views2DCommands.ViewCancel.IsEnable", null, null, BindingMode.OneWay);
            AddSupportControl("Ac2DViewsBaseINVCommandButton", ac_2DView_BaseINVCommandButton);
#pragma warning restore CA1416
        }

        /// <summary>
        /// Creates the single formatted spinner. Minimum is given as the string "0.0" rather than a
        /// number, and IsEditable lets a value be typed as well as stepped.
        /// </summary>
        void InitRibbonSpinnerControl()
        {
            var acSectionThicknessDepthCtrl = new RibbonFormattedSpinner
                                              {
                                                  IsToolTipEnabled = true,
                                                  Minimum = "0.0",
                                                  IsEditable = true,
                                                  ShowImage = true,
                                                  Tag = "SECTIONPLANE",
                                                  ToolTip = _ribbonToolTip["ToolTip_AcSectionThicknessDepthSpinner"]
                                              };
            acSectionThicknessDepthCtrl.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_SECTIO_THICKNESSDEPTH]", null, null, BindingMode.Default);
            acSectionThicknessDepthCtrl.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_SECTIO_THICKNESSDEPTH]", null, null, BindingMode.Default);
            // Binds the property registered under RibbonSpinner.ChangePropertyName to
            // SystemVariables[SECTIONTHICKNESSINC].Value on UIBindings. Unlike the image bindings,
            // this call passes BindingMode.TwoWay as its third argument instead of null.
            acSectionThicknessDepthCtrl.BindingDatas[RibbonSpinner.ChangePropertyName] = CreateBindings(ApplicationServices.Application.UIBindings, "SystemVariables[SECTIONTHICKNESSINC].Value", BindingMode.TwoWay, null, BindingMode.Default);
            new MultiBinding { Converter = MulConvert("booleanAndConverter", typeof(BooleanAndConverter)) };
            AddSupportControl("AcSectionThicknessDepthSpinner", acSectionThicknessDepthCtrl);
        }

        /// <summary>
        /// The body is empty, so calling this method registers no controls.
        /// </summary>
        void InitOtherTypeControl()
        {
        }

        /// <summary>
        /// Gives ribbonItem a TextValue driven by a MultiBinding with three inputs: the value at
        /// path on source, the item itself, and the item's ShowExpressionText.
        /// MulBindConverterParameter reaches MultiValueToExpressionTextConverter unchanged as the
        /// boxed int ConverterParameter.
        /// </summary>
        private void ArrayExpressionTextValueMulBindings(RibbonItem ribbonItem, object source, string path, int MulBindConverterParameter)
        {
            // A null item is ignored: the method returns without building or storing any binding.
            if (null == ribbonItem)
            {
                return;
            }

            // All the work sits in the local function below, which is called exactly once after
            // the null check, so ribbonItem is never null inside it.
            SetArrayExpressionTextValueMulBinding();

            void SetArrayExpressionTextValueMulBinding()
            {
                // TwoWay on the MultiBinding lets an edited text travel back through the
                // converter's ConvertBack. In WPF, each child binding's own Mode then decides
                // whether that child accepts the value sent back to it.
                MultiBinding expressionTextMultiBind = new MultiBinding()
                                                          {
                                                              ConverterParameter = MulBindConverterParameter,
                                                              Converter = new MultiValueToExpressionTextConverter(),
                                                              Mode = BindingMode.TwoWay,
                                                          };

                // This is the only TwoWay child, so it is the one input that can receive a
                // converted-back value, which passes through UpdateArrayConverter before reaching
                // path on source.
                Binding arrayBinding = new Binding(path)
                                          {
                                              Source = source,
                                              Converter = new UpdateArrayConverter(),
                                              Mode = BindingMode.TwoWay
                                          };
                // WPF gives a multi-value converter its inputs in the order of Bindings. The
                // converter therefore sees the array value at index 0, the item at index 1 and
                // ShowExpressionText at index 2, and reordering these Add calls shifts those
                // indexes.
                expressionTextMultiBind.Bindings.Add(arrayBinding);


                // An empty path binds to the source object itself, so the converter receives
                // ribbonItem as a whole. This input does not follow changes to the item's
                // properties, so ShowExpressionText reaches the converter through its own path
                // binding.
                Binding expressionTextBind = new Binding("")
                                                {
                                                    Source = ribbonItem,
                                                    Mode = BindingMode.OneWay
                                                };
                expressionTextMultiBind.Bindings.Add(expressionTextBind);


                Binding showExpressionTextBind =
                    new Binding("ShowExpressionText")
                       {
                           Source = ribbonItem,
                           Mode = BindingMode.OneWay
                       }; //not same as ""

                expressionTextMultiBind.Bindings.Add(showExpressionTextBind);

                // Stores the finished MultiBinding in the item's BindingDatas under
                // RibbonTextBox.TextValuePropertyName, keyed the same way as the image bindings
                // elsewhere.
                ribbonItem.BindingDatas[RibbonTextBox.TextValuePropertyName] = expressionTextMultiBind;
            }
        }
    }
#pragma warning restore CA1416
}
