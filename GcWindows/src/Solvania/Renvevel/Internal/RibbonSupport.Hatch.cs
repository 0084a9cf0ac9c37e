/*
 * Builds the hatch-editing ribbon controls and registers each one under a string id through
 * AddSupportControl. For every control the method sets layout and tooltip properties, then stores
 * WPF bindings in the control's BindingDatas, keyed by a property-name constant. These bindings
 * tie the control to the static sources on RibbonHatchControlBindingSource, to
 * BindingData.HatchInfo, to HatchPatterns.Instance, and to system variables and selection
 * properties on Application.UIBindings. Many controls read or write the same source, so an edit
 * made through one control shows up in another. Collection views are created before the bindings
 * that use them both as items source and as converter parameter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

using Windows = System.Windows;
using Controls = System.Windows.Controls;
using Shapes = System.Windows.Shapes;
using Solvania.Windows;
using ComponentManager = Solvania.Windows.ComponentManager;
using Input = System.Windows.Input;
using Media = System.Windows.Media;
using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Windows.Data;
using Solvania.Renvevel.ApplicationServices;
using Application = Solvania.Renvevel.ApplicationServices.Application;

namespace Solvania.Renvevel.Internal
{
    partial class RibbonSupport
    {
        /// <summary>
        /// Creates all hatch controls in one pass and returns nothing. Each region sets every
        /// property and binding of its control before the closing AddSupportControl call. The
        /// regions depend on each other only through shared binding sources and through the two
        /// static item lists, on HatchTypeToItemConverter and HatchScaleToISOPenWidthConverter,
        /// that this method fills into combos.
        /// </summary>
        void InitFeaturesPanel()
		{
            #region Hatch Type
            // Hatch-type combo. Its items are not created here: they are the RibbonItem instances
            // held in the static HatchTypeToItemConverter.HatchTypeItems list. The combo and the
            // converter therefore refer to the same objects.
            RibbonCombo hatchTypeCombo = new RibbonCombo
            {
                ShowImage = true,
                ToolTip = _ribbonToolTip["ToolTip_Hatch_Type"],
                ItemTemplate = (DataTemplate)_dataTemplateResource["HatchTypeComboBoxItemTemplate"],
                MinWidth = 180,
                Width = 200
            };
            // The large (32) and small (16) icons are bound through an indexer path on
            // ObservableThemedImageSource.Instance instead of being assigned. Each icon is re-read
            // whenever the source reports a change for that path. Every image in this method is
            // wired this way except the icons of the "more colors" menu entries.
            hatchTypeCombo.BindingDatas[RibbonItem.LargeImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_TYPE]", null, null, BindingMode.Default);
            hatchTypeCombo.BindingDatas[RibbonItem.ImagePropertyName] = CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_TYPE]", null, null, BindingMode.Default);
            // Tooltips are written into the static HatchTypeItems list by position, indices 0 to
            // 3, before the items are added to the combo. The list must hold at least four entries
            // or this indexing throws. Because the list is static, these tooltips stay set for
            // every other user of the same items.
            HatchTypeToItemConverter.HatchTypeItems[0].ToolTip = _ribbonToolTip["ToolTip_Hatch_TypeSolidItem"];
            HatchTypeToItemConverter.HatchTypeItems[1].ToolTip = _ribbonToolTip["ToolTip_Hatch_TypeGradientItem"];
            HatchTypeToItemConverter.HatchTypeItems[2].ToolTip = _ribbonToolTip["ToolTip_Hatch_TypePatternItem"];
            HatchTypeToItemConverter.HatchTypeItems[3].ToolTip = _ribbonToolTip["ToolTip_Hatch_TypeUserDefinedItem"];

            // Adds the shared item instances in list order, so the combo's item at index n is
            // HatchTypeItems[n], tooltip included. Nothing is copied, and no new items are
            // created.
            foreach (RibbonItem item in HatchTypeToItemConverter.HatchTypeItems) {
                hatchTypeCombo.Items.Add(item);
            }
            // The current item is bound two-way to CB_MultiHatchType.Value through a new
            // HatchTypeToItemConverter. The converter receives the combo itself as
            // ConverterParameter, alongside each value it converts in either direction.
            hatchTypeCombo.BindingDatas[RibbonList.CurrentPropertyName] = new Binding("Value")
            {
                Mode = BindingMode.TwoWay,
                Source = RibbonHatchControlBindingSource.CB_MultiHatchType,
                Converter = new HatchTypeToItemConverter(),
                ConverterParameter = hatchTypeCombo
            };

            // Registered under AcHatchTypeCombo. Every later region ends the same way, with its
            // own Ac-prefixed id.
            AddSupportControl("AcHatchTypeCombo", hatchTypeCombo);

            #endregion

            #region Hatch Pattern Color

            // Pattern color combo, the first of four color combos built on the same pattern: a
            // collection view over the shared Colors collection, a three-input current-color
            // MultiBinding, and one "more colors" menu entry. Width is fixed between 180 and 200,
            // and the drop-down is capped at 350 high.
            RibbonCombo hatchPatternColorCombo = new RibbonCombo
            {
                Name = "Hatch Pattern Color Gallery",
                ToolTip = _ribbonToolTip["ToolTip_Hatch_PatternColor"],
                Tag = "HATCH",
                ShowImage = true,
                MinWidth = 180,
                Width = 200,
                MaxDropDownHeight = 350,
                ItemTemplate = (DataTemplate)_dataTemplateResource["HatchColorComboBoxItem"]
            };

            hatchPatternColorCombo.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_PATTERNCOLOR_1]", null, null, BindingMode.Default);

            hatchPatternColorCombo.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_PATTERNCOLOR_1]", null, null, BindingMode.Default);

            // Enabled state follows Value.IsNoGradient on CB_HatchEditContext. The binding is
            // one-way, so the combo never writes into the edit context.
            hatchPatternColorCombo.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext, "Value.IsNoGradient", null, null, BindingMode.OneWay);

            // A view over Application.UIBindings.Collections.Colors for the "Color" property. This
            // is the only color view built with its first three flags true; the background view is
            // the only one with the last flag true. The same instance serves as items source here
            // and as converter parameter for the current-color binding.
            var colorItems = new HatchColorComboCollectionView(Application.UIBindings.Collections.Colors,
                                                               "Color", true, true, true, false);
            // Items come from the view's Items property with a default-mode binding, so the combo
            // re-reads the list when the view reports a change of Items.
            hatchPatternColorCombo.BindingDatas[RibbonList.ItemsPropertyName] = new Binding("Items")
            {
                Source = colorItems
            };

            // The current color is computed by HatchPatternColorStringItemsConverter from three
            // child values. A WPF MultiBinding passes them in declaration order, so moving or
            // inserting a child changes what the converter sees at each position. On a write,
            // ConvertBack results reach only the two-way children.
            hatchPatternColorCombo.BindingDatas[RibbonList.CurrentPropertyName] = new MultiBinding
            {
                Bindings = 
                {
                    new Binding("ColorChanged")
                    {
                        // Any change notification for ColorChanged re-runs the converter, just as
                        // a change in the other two inputs does. This input is read one-way, so
                        // nothing is written back to HatchInfo. The next two inputs are the
                        // selection's common Color property and the HPCOLOR system variable, and
                        // both are two-way.
                        Source = BindingData.HatchInfo,
                        Mode = BindingMode.OneWay,
                    },
                    new Binding("Collections.Selection.CommonProperties[Color].TrueValues.AcadColor")
                    {
                    	Source = Application.UIBindings,
                    	Mode = BindingMode.TwoWay,
                    },
                    new Binding("SystemVariables[HPCOLOR].TrueValues.HPCOLOR")
                    {
                    	Source = Application.UIBindings,
                    	Mode = BindingMode.TwoWay,
                    }
                },
                ConverterParameter = colorItems,
                Converter = new HatchPatternColorStringItemsConverter(),
                Mode = BindingMode.TwoWay
            };

            // Visibility is Value.IsAllGradient passed through the converter registered as
            // HatchInvertBoolOrValueConverter. The gradient color 1 combo binds that same flag
            // with no converter, so both combos react to the same property.
            hatchPatternColorCombo.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                new Binding("Value.IsAllGradient")
                {
                    Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                    Converter = Convert("HatchInvertBoolOrValueConverter", typeof(HatchInvertBoolOrValueConverter)),
                    Mode = BindingMode.OneWay
                };

            // Menu entry that runs a new MoreColorsCommand with its own CommandParameter string.
            // Its text comes from the resource helper and its 16-pixel icon from the image source.
            // Both are read once here instead of being bound.
            RibbonMenuItem patternColorItem = new RibbonMenuItem
            {
                Text = ComponentManager.Resources.ResStrHelper["RibbonControl_ObjectColorCombo_RibbonMenuItem_Header"],
                CommandParameter = "_$$_HATCH_PATTERNCOLOR_SELECTOR_$$_",
                CommandHandler = new Solvania.Renvevel.Windows.MoreColorsCommand(),
                Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_COLOR"]
            };

            // Each of the four color combos adds exactly one entry to MenuItems. These entries sit
            // beside the color items that come from the collection view.
            hatchPatternColorCombo.MenuItems.Add(patternColorItem);

            AddSupportControl("AcHatchPatternColorCombo", hatchPatternColorCombo);

            #endregion

            #region Hatch Gradient Color 1

            // First gradient color combo. Its layout matches the pattern color combo, but its view
            // targets "GradientColor1" with all four flags false. It has no IsEnabled binding.
            RibbonCombo hatchGradientColor1Combo = new RibbonCombo
            {
                Name = "Gradient Color 1 Gallery",
                ToolTip = _ribbonToolTip["ToolTip_Hatch_GradientColor1"],
                Tag = "HATCH",
                ShowImage = true,
                MinWidth = 180,
                Width = 200,
                MaxDropDownHeight = 350,
                ItemTemplate = (DataTemplate)_dataTemplateResource["HatchColorComboBoxItem"]
            };
            hatchGradientColor1Combo.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_GRADIENT_COLOR1]", null, null, BindingMode.Default);

            hatchGradientColor1Combo.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_GRADIENT_COLOR1]", null, null, BindingMode.Default);

            // Each color combo gets its own view instance over the shared Colors collection, even
            // when the flags are identical, as for the two gradient combos.
            var gradientColorItems1 = new HatchColorComboCollectionView(Application.UIBindings.Collections.Colors,
                                                                        "GradientColor1",
                                                                        false, false, false, false);
            hatchGradientColor1Combo.BindingDatas[RibbonList.ItemsPropertyName] = new Binding("Items")
            {
                Source = gradientColorItems1
            };

            // The same three-input scheme: a HatchInfo change trigger, the selection's
            // GradientColor1, and the GFCLR1 system variable. GFCLR1 is reached through
            // TrueValues.StringValue, whereas HPCOLOR is reached through a member with its own
            // name. Each path must match what that system variable entry exposes.
            hatchGradientColor1Combo.BindingDatas[RibbonList.CurrentPropertyName] = new MultiBinding
            {
                Bindings = 
                {
                    new Binding("GradientColor1Changed")
                    {
                        Source = BindingData.HatchInfo,
                        Mode = BindingMode.OneWay,
                    },
                    new Binding("Collections.Selection.CommonProperties[GradientColor1].TrueValues.AcadColor")
                    {
                    	Source = Application.UIBindings,
                    	Mode = BindingMode.TwoWay,
                    },
                    new Binding("SystemVariables[GFCLR1].TrueValues.StringValue")
                    {
                    	Source = Application.UIBindings,
                    	Mode = BindingMode.TwoWay,
                    }
                },
                ConverterParameter = gradientColorItems1,
                Converter = new HatchPatternColorStringItemsConverter(),
                Mode = BindingMode.TwoWay
            };

            // Visible when Value.IsAllGradient holds. This binding uses no
            // HatchInvertBoolOrValueConverter, unlike the pattern and background color combos.
            hatchGradientColor1Combo.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                new Binding("Value.IsAllGradient")
                {
                    Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                    Mode = BindingMode.OneWay
                };

            // Same text, icon and command type as the pattern color entry. The CommandParameter
            // string is the only property set here that differs.
            RibbonMenuItem gradientColor1Item = new RibbonMenuItem
            {
                Text = ComponentManager.Resources.ResStrHelper["RibbonControl_ObjectColorCombo_RibbonMenuItem_Header"],
                CommandParameter = "_$$_HATCH_GRADIENTCOLOR_SELECTOR_$$_",
                CommandHandler = new Solvania.Renvevel.Windows.MoreColorsCommand(),
                Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_COLOR"]
            };

            hatchGradientColor1Combo.MenuItems.Add(gradientColor1Item);

            AddSupportControl("AcHatchGradientColor1Combo", hatchGradientColor1Combo);

            #endregion

            #region Hatch Pattern Background Color

            // Background color combo, the third variant of the color-combo pattern. Its view
            // targets "BackgroundColor", and only the last flag is set.
            RibbonCombo hatchPatternBGColorCombo = new RibbonCombo
            {
                Name = "Hatch Pattern Background Color Gallery",
                ToolTip = _ribbonToolTip["ToolTip_Hatch_PatternBGColor"],
                Tag = "HATCH",
                ShowImage = true,
                MinWidth = 180,
                Width = 200,
                MaxDropDownHeight = 350,
                ItemTemplate = (DataTemplate)_dataTemplateResource["HatchColorComboBoxItem"]
            };
            hatchPatternBGColorCombo.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_PATTERNBGCOLOR]", null, null, BindingMode.Default);

            hatchPatternBGColorCombo.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_PATTERNBGCOLOR]", null, null, BindingMode.Default);

            var backgroundColorItems = new HatchColorComboCollectionView(Application.UIBindings.Collections.Colors,
                                                                         "BackgroundColor",
                                                                         false, false, false, true);
            hatchPatternBGColorCombo.BindingDatas[RibbonList.ItemsPropertyName] =
                new Binding("Items")
                {
                    Source = backgroundColorItems
                };

            // Shown under the same rule as the pattern color combo: Value.IsAllGradient through
            // HatchInvertBoolOrValueConverter.
            hatchPatternBGColorCombo.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                new Binding("Value.IsAllGradient")
                {
                    Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                    Converter = Convert("HatchInvertBoolOrValueConverter",
                                        typeof(HatchInvertBoolOrValueConverter)),
                    Mode = BindingMode.OneWay
                };

            // Enabled from two edit-context flags combined by HatchAndMultiValueConverter. In a
            // WPF MultiBinding each child's own converter runs first. The combining converter
            // therefore sees IsAllSolid after HatchInvertBoolOrValueConverter has processed it,
            // and IsNoGradient as read.
            hatchPatternBGColorCombo.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                new MultiBinding
                {
                    Converter = new HatchAndMultiValueConverter(),
                    Bindings =
                    {
                        new Binding("Value.IsAllSolid")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                            Converter = Convert("HatchInvertBoolOrValueConverter",
                                                typeof(HatchInvertBoolOrValueConverter)),
                            Mode = BindingMode.OneWay
                        },
                        new Binding("Value.IsNoGradient")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                            Mode = BindingMode.OneWay
                        }
                    }
                };

            // The same current-color scheme. The selection's BackgroundColor and the
            // HPBACKGROUNDCOLOR system variable are the two writable targets, and
            // backgroundColorItems is the converter parameter.
            hatchPatternBGColorCombo.BindingDatas[RibbonList.CurrentPropertyName] =
                new MultiBinding
                {
                    Bindings =
                    {
                        new Binding("BackgroundColorChanged")
                        {
                        	Source = BindingData.HatchInfo,
                        	Mode = BindingMode.OneWay,
                        },
                        new Binding("Collections.Selection.CommonProperties[BackgroundColor].TrueValues.AcadColor")
                        {
                        	Source = Application.UIBindings,
                        	Mode = BindingMode.TwoWay,
                        },
                        new Binding("SystemVariables[HPBACKGROUNDCOLOR].TrueValues.HPBACKGROUNDCOLOR")
                        {
                        	Source = Application.UIBindings,
                        	Mode = BindingMode.TwoWay,
                        }
                    },
                    ConverterParameter = backgroundColorItems,
                    Converter = new HatchPatternColorStringItemsConverter(),
                    Mode = BindingMode.TwoWay
                };

            // The CommandParameter string distinguishes this entry from the other three color
            // entries. Everything else set here is the same.
            RibbonMenuItem patternBgColorItem = new RibbonMenuItem
            {
                Text = ComponentManager.Resources.ResStrHelper["RibbonControl_ObjectColorCombo_RibbonMenuItem_Header"],
                CommandParameter = "_$$_HATCH_PATTERNBGCOLOR_SELECTOR_$$_",
                CommandHandler = new Solvania.Renvevel.Windows.MoreColorsCommand(),
                Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_COLOR"]
            };

            hatchPatternBGColorCombo.MenuItems.Add(patternBgColorItem);

            AddSupportControl("AcHatchPatternBGColorCombo", hatchPatternBGColorCombo);

            #endregion

            #region Is One Gradient Color (Big)

            // Large toggle for one-color gradient mode, shown only when Value.IsAllGradient holds.
            // The small toggle further down binds the same CB_GradientOneColorMode source.
            RibbonToggleButton isOneGradientColor1 = new RibbonToggleButton
            {
                ShowImage = true,
                Text = "Is One Gradient Color",
                Tag = "HATCH",
                ToolTip = _ribbonToolTip["ToolTip_Hatch_GradientColorStateToggle"]
            };
            // Uses the GRADIENT_COLOR2 image keys. The small toggle uses the GRADIENT_TINT keys.
            isOneGradientColor1.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_GRADIENT_COLOR2]", null, null, BindingMode.Default);

            isOneGradientColor1.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_GRADIENT_COLOR2]", null, null, BindingMode.Default);

            isOneGradientColor1.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                new Binding("Value.IsAllGradient")
                {
                    Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                    Mode = BindingMode.OneWay
                };

            // IsChecked is bound two-way to CB_GradientOneColorMode.Value through
            // HatchInvertBoolOrValueConverter. The small toggle binds that value with no
            // converter. A click on either toggle writes the same source the other one reads.
            isOneGradientColor1.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                new Binding("Value")
                {
                    Source = RibbonHatchControlBindingSource.CB_GradientOneColorMode,
                    Converter = Convert("HatchInvertBoolOrValueConverter", typeof(HatchInvertBoolOrValueConverter)),
                    Mode = BindingMode.TwoWay
                };

            AddSupportControl("AcHatchGradientColorStateToggle1", isOneGradientColor1);

            #endregion

            #region Hatch Gradient Color 2

            // Second gradient color combo. It is 196 wide instead of 200, shows no image, and
            // reuses the GRADIENT_COLOR1 image keys of the first gradient combo.
            RibbonCombo hatchGradientColor2Combo = new RibbonCombo()
            {
                Name = "Gradient Color 2 Gallery",
                ToolTip = _ribbonToolTip["ToolTip_Hatch_GradientColor2"],
                Tag = "HATCH",
                ShowImage = false,
                MinWidth = 180,
                Width = 196,
                MaxDropDownHeight = 350,
                ItemTemplate = (DataTemplate)_dataTemplateResource["HatchColorComboBoxItem"],
            };
            hatchGradientColor2Combo.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_GRADIENT_COLOR1]", null, null, BindingMode.Default);

            hatchGradientColor2Combo.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_GRADIENT_COLOR1]", null, null, BindingMode.Default);

            // A separate view for "GradientColor2" with all flags false. It is both items source
            // and converter parameter for this combo only.
            var gradientColorItems = new HatchColorComboCollectionView(Application.UIBindings.Collections.Colors,
                                                                       "GradientColor2",
                                                                       false, false, false, false);
            hatchGradientColor2Combo.BindingDatas[RibbonList.ItemsPropertyName] =
                new Binding("Items")
                {
                    Source = gradientColorItems
                };

            // Visible on Value.IsAllGradient with no converter, matching the first gradient combo.
            hatchGradientColor2Combo.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                new Binding("Value.IsAllGradient")
                {

                    Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                    Mode = BindingMode.OneWay
                };

            //Make this color combo enabled only when "One Gradient Color is off" (i.e. two gradient colors).
            hatchGradientColor2Combo.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_GradientOneColorMode, "Value", null,
                               Convert("HatchInvertBoolOrValueConverter",
                                       typeof(HatchInvertBoolOrValueConverter)), BindingMode.OneWay);

            // The current color follows the same three-input scheme, using GradientColor2 and
            // GFCLR2. As with GFCLR1, the system variable is reached through
            // TrueValues.StringValue.
            hatchGradientColor2Combo.BindingDatas[RibbonList.CurrentPropertyName] =
                new MultiBinding
                {
                    Bindings =
                    {
                        new Binding("GradientColor2Changed")
                        {
                        	Source = BindingData.HatchInfo,
                        	Mode = BindingMode.OneWay,
                        },
                        new Binding("Collections.Selection.CommonProperties[GradientColor2].TrueValues.AcadColor")
                        {
                        	Source = Application.UIBindings,
                        	Mode = BindingMode.TwoWay,
                        },
                        new Binding("SystemVariables[GFCLR2].TrueValues.StringValue")
                        {
                        	Source = Application.UIBindings,
                        	Mode = BindingMode.TwoWay,
                        }
                    },
                    ConverterParameter = gradientColorItems,
                    Converter = new HatchPatternColorStringItemsConverter(),Mode = BindingMode.TwoWay
                };

            RibbonMenuItem gradientColor2Item = new RibbonMenuItem
            {
                Text = ComponentManager.Resources.ResStrHelper["RibbonControl_ObjectColorCombo_RibbonMenuItem_Header"],
                CommandParameter = "_$$_HATCH_GRADIENTCOLOR2_SELECTOR_$$_",
                CommandHandler = new Solvania.Renvevel.Windows.MoreColorsCommand(),
                Image = ObservableThemedImageSource.Instance.Images["RCDATA_16_COLOR"]
            };

            hatchGradientColor2Combo.MenuItems.Add(gradientColor2Item);

            AddSupportControl("AcHatchGradientColor2Combo", hatchGradientColor2Combo);

            #endregion

            #region Hatch Transparency Method SplitDropDown

            // Data-bound drop-down for the transparency method. It has
            // IsSynchronizedWithCurrentItem on and IsSplit off. List entries use the small style
            // without text, laid out horizontally at standard size.
            RibbonDataBoundDropDown hatchTransparencyMethodSplitDropDown = new RibbonDataBoundDropDown
            {
                IsSynchronizedWithCurrentItem = true,
				IsSplit = false,
                ListStyle = RibbonSplitButtonListStyle.SmallWithoutText,
                Size = RibbonItemSize.Standard,
                ShowText = false,
                Orientation = Orientation.Horizontal
            };

            // Each entry is made by CreateTransparencyCommandButton from a resource title, an
            // integer, an id, a command string and a tooltip. The use-current entry gets 3 and is
            // added first, then 0, 1 and 2. List position therefore does not match the integer.
            RibbonCommandButton transparencyMethodSplitDropDownListButtonUseCurrent =
                CreateTransparencyCommandButton(ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_TransparencyUseCurrent_Title"],
                                                3, "AcTransparencyMethod3", "HATCH_TRANS_USECURRENT",
                                                _ribbonToolTip["ToolTip_Hatch_TransparencyUseCurrent"]);
            // The use-current entry is visible only while Value.IsDuringCreation on the edit
            // context is true. The other three entries have no visibility binding.
            transparencyMethodSplitDropDownListButtonUseCurrent.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                new Binding("Value.IsDuringCreation")
                {
                    Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                    Mode = BindingMode.OneWay
                };

            // Added before the three sub items, so it sits at list index 0.
            hatchTransparencyMethodSplitDropDown.Items.Add(transparencyMethodSplitDropDownListButtonUseCurrent);

            //sub items
            RibbonCommandButton transparencyMethodSplitDropDownListButtonByLayer =
                CreateTransparencyCommandButton(ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_TransparencyByLayer_Title"],
                                                0, "AcTransparencyMethod0", "HATCH_TRANS_BYLAYER",
                                                _ribbonToolTip["ToolTip_Hatch_TransparencyByLayer"]);
            hatchTransparencyMethodSplitDropDown.Items.Add(transparencyMethodSplitDropDownListButtonByLayer);

            RibbonCommandButton transparencyMethodSplitDropDownListButtonByBlock =
                CreateTransparencyCommandButton(ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_TransparencyByBlock_Title"],
                                                1, "AcTransparencyMethod1", "HATCH_TRANS_BYBLOCK",
                                                _ribbonToolTip["ToolTip_Hatch_TransparencyByBlock"]);
            hatchTransparencyMethodSplitDropDown.Items.Add(transparencyMethodSplitDropDownListButtonByBlock);

            RibbonCommandButton transparencyMethodSplitDropDownListButtonByValue =
                CreateTransparencyCommandButton(ComponentManager.Resources.ResStrHelper["ToolTip_Hatch_TransparencyByValue_Title"],
                                                2, "AcTransparencyMethod2", "HATCH_TRANS_BYVALUE",
                                                _ribbonToolTip["ToolTip_Hatch_TransparencyByValue"]);
            hatchTransparencyMethodSplitDropDown.Items.Add(transparencyMethodSplitDropDownListButtonByValue);

            // A PriorityBinding takes its value from the first child that produces one. It falls
            // back to the next child when the first yields none, for example
            // DependencyProperty.UnsetValue. Writes go to whichever child is active. Both children
            // pass the drop-down itself as converter parameter.
            hatchTransparencyMethodSplitDropDown.BindingDatas[RibbonList.CurrentPropertyName] =
                new PriorityBinding
                {
                    Bindings = 
                    {
                        new Binding("Collections.Selection.CommonProperties.Transparency")
                        {
                            // For the selection, the value passes through a CompositeConverter
                            // listing the transparency-mode converter first and the locked-objects
                            // checker second. Both are obtained from
                            // RibbonHatchControlBindingSource.Convert by key and type. The
                            // HPTRANSPARENCY fallback uses only the transparency-mode converter.
                            Converter = new CompositeConverter
                            {
                                Converters =
                            	{
                                    RibbonHatchControlBindingSource.Convert("hatchTransparencyModeConverter",
                                            typeof(HatchTransparencyOptionConverter)),
                                    RibbonHatchControlBindingSource.Convert("lockedObjectsChecker",
                                            typeof(LockedObjectsChecker))
                            	}
                            },
                            ConverterParameter = hatchTransparencyMethodSplitDropDown,
                            Source = Application.UIBindings,
                            Mode = BindingMode.TwoWay
                        },
                        new Binding("SystemVariables[HPTRANSPARENCY].MutedValue")
                        {
                            Converter =
                                RibbonHatchControlBindingSource.Convert("hatchTransparencyModeConverter",
                                        typeof(HatchTransparencyOptionConverter)),
                            ConverterParameter = hatchTransparencyMethodSplitDropDown,
                            Source = Application.UIBindings,
                            Mode = BindingMode.TwoWay
                        }
                    }
                };

            AddSupportControl("AcHatchTransparencyMethodSplitDropDown", hatchTransparencyMethodSplitDropDown);

            #endregion

            #region Hatch Transparency Slider

            // Transparency slider, 0 to 90 with snapping to ticks, and an editable text box 52
            // wide.
            HatchRibbonSlider hatchTransSlider = new HatchRibbonSlider
            {
                Name = "Transparency",
                Text = "Ribbon Slider - Tranparency",
                IsSnapToTickEnabled = true,
                Minimum = 0.0,
                Maximum = 90.0,
                Width = 181,
                TextBoxWidth = 52,
                //Slider Text box visibility
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                ToolTip = _ribbonToolTip["ToolTip_Hatch_TransparencySlider"],
            };

            // Thumb position reads and writes CB_HatchTransparency.ExactValue.
            hatchTransSlider.BindingDatas[RibbonSlider.ValuePropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_HatchTransparency, "ExactValue", null, null,
                               BindingMode.TwoWay);

            // The text box reads and writes a different source, CB_HatchTransparency1.ExactValue.
            // Typed text and thumb movement are therefore bound to separate objects.
            hatchTransSlider.BindingDatas[RibbonSlider.TextBoxTextPropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_HatchTransparency1, "ExactValue", null, null,
                               BindingMode.TwoWay);

            AddSupportControl("AcHatchTransparencySlider", hatchTransSlider);

            #endregion

            #region Hatch Pattern Angle Slider

            // Pattern angle slider, range 0 to 359. The user-defined and gradient angle sliders
            // run to 360.
            HatchRibbonSlider hatchPatternAngleSlider = new HatchRibbonSlider
            {
                Text = "Ribbon Slider - Hatch Pattern Angle",
                IsSnapToTickEnabled = true,
                Minimum = 0.0,
                Maximum = 359.0,
                Width = 221,
                TextBoxWidth = 52,
                //Slider Text box visibility
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                ShowImage = false,
                Tag = "HATCH",
                ToolTip = _ribbonToolTip["ToolTip_Hatch_PatternAngleSlider"]
            };

            // Thumb position is bound two-way to CB_CalculatedPatternAngle through
            // HatchPatternAngleToSliderValueConverter. The text box edits CB_PatternAngle instead.
            // The user-defined angle slider binds its thumb to this same calculated source.
            hatchPatternAngleSlider.BindingDatas[RibbonSlider.ValuePropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_CalculatedPatternAngle, "Value",
                               null, Convert("HatchPatternAngleToSliderValueConverter",
                                             typeof(HatchPatternAngleToSliderValueConverter)),
                               BindingMode.TwoWay);

            // The text is built by HatchMultiValueToHatchAngleConverter from five inputs in this
            // order: the angle (two-way), then AUPREC, AUNITS, ANGBASE and ANGDIR (one-way). On an
            // edit, only the angle child receives the converted value back.
            hatchPatternAngleSlider.BindingDatas[RibbonSlider.TextBoxTextPropertyName] =
                new MultiBinding
                {
                    Mode = BindingMode.TwoWay,
                    Bindings =
                    {
                        new Binding("Value")
                        {
                            Source = RibbonHatchControlBindingSource.CB_PatternAngle,
                            Mode = BindingMode.TwoWay
                        },
                        new Binding("SystemVariables[AUPREC].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("SystemVariables[AUNITS].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("SystemVariables[ANGBASE].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("SystemVariables[ANGDIR].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        }
                    },
                    Converter = new HatchMultiValueToHatchAngleConverter()
                };

            // Enabled from HatchPatterns.Instance.IsUnknownPatternSelected and Value.IsAllPattern,
            // combined by HatchUnknownPatternControlEnableConverter. The scale spinner repeats
            // this pair, and the user angle slider swaps in IsAllUserDefined.
            hatchPatternAngleSlider.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                new MultiBinding
                {
                    Converter = new HatchUnknownPatternControlEnableConverter(),
                    Mode = BindingMode.OneWay,
                    Bindings =
                    {
                        new Binding("IsUnknownPatternSelected")
                        {
                            Source = HatchPatterns.Instance,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("Value.IsAllPattern")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                            Mode = BindingMode.OneWay
                        }
                    }
                };

            // Visible from IsAllPattern, IsAllSolid and IsVariousType, combined by
            // HatchORMultiValueConverter. The scale spinner uses this exact binding too.
            hatchPatternAngleSlider.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                new MultiBinding
                {
                    Converter = new HatchORMultiValueConverter(),
                    Mode = BindingMode.OneWay,
                    Bindings =
                    {
                        new Binding("Value.IsAllPattern")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("Value.IsAllSolid")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("Value.IsVariousType")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                            Mode = BindingMode.OneWay
                        }
                    }
                };

            AddSupportControl("AcHatchPatternAngleSlider", hatchPatternAngleSlider);

            #endregion

            #region Hatch User Defined Angle Slider
            //Hatch User Defined Angle Slider
            HatchRibbonSlider hatchUserAngleSlider = new HatchRibbonSlider
            {
                Text = "Ribbon Slider - Hatch User Defined Angle",
                IsSnapToTickEnabled = true,
                Minimum = 0.0,
                Maximum = 360.0,
                Width = 221,
                TextBoxWidth = 52,
                //Slider Text box visibility
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                ShowImage = false,
                ToolTip = _ribbonToolTip["ToolTip_Hatch_PatternAngleSlider"],
            };
            // User-defined angle slider. Its thumb uses the same CB_CalculatedPatternAngle source
            // and converter as the pattern angle slider, while its text box edits CB_UserAngle.
            hatchUserAngleSlider.BindingDatas[RibbonSlider.ValuePropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_CalculatedPatternAngle, "Value",
                               null, Convert("HatchPatternAngleToSliderValueConverter",
                                             typeof(HatchPatternAngleToSliderValueConverter)),
                               BindingMode.TwoWay);

            // Shown only when Value.IsAllUserDefined holds.
            hatchUserAngleSlider.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext, "Value.IsAllUserDefined", null, null,
                               BindingMode.OneWay);

            // The same five-input angle text binding as the pattern angle slider, with
            // CB_UserAngle as the first, two-way input.
            hatchUserAngleSlider.BindingDatas[RibbonSlider.TextBoxTextPropertyName] =
                new MultiBinding
                {
                    Mode = BindingMode.TwoWay,
                    Bindings =
                    {
                        new Binding("Value")
                        {
                            Source = RibbonHatchControlBindingSource.CB_UserAngle,
                            Mode = BindingMode.TwoWay
                        },
                        new Binding("SystemVariables[AUPREC].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("SystemVariables[AUNITS].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("SystemVariables[ANGBASE].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("SystemVariables[ANGDIR].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        }
                    },
                    Converter = new HatchMultiValueToHatchAngleConverter()
                };

            // The same enable converter as the pattern angle slider, with IsAllUserDefined in
            // place of IsAllPattern as the second input.
            hatchUserAngleSlider.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                new MultiBinding
                {
                    Converter = new HatchUnknownPatternControlEnableConverter(),
                    Mode = BindingMode.OneWay,
                    Bindings =
                    {
                        new Binding("IsUnknownPatternSelected")
                        {
                            Source = HatchPatterns.Instance,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("Value.IsAllUserDefined")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                            Mode = BindingMode.OneWay
                        }
                    }
                };

            AddSupportControl("AcHatchUserAngleSlider", hatchUserAngleSlider);

            #endregion

            #region Hatch Gradient Angle Slider
            //Hatch Gradient Angle Slider
            HatchRibbonSlider hatchGradientAngleSlider = new HatchRibbonSlider
            {
                Text = "Ribbon Slider - Gradient Angle",
                IsSnapToTickEnabled = true,
                Minimum = 0.0,
                Maximum = 360.0,
                Width = 221,
                TextBoxWidth = 52,
                //Slider Text box visibility
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                ShowImage = false,
                //Slider ToolTip
                ToolTip = _ribbonToolTip["ToolTip_Hatch_GradientAngleSlider"],
            };

            // Gradient angle thumb, bound two-way to CB_CalculatedGradientAngle through the same
            // angle-to-slider converter. This call passes the slider itself to CreateBindings,
            // where the other two angle sliders pass null.
            hatchGradientAngleSlider.BindingDatas[RibbonSlider.ValuePropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_CalculatedGradientAngle, "Value",
                               hatchGradientAngleSlider,
                               Convert("HatchPatternAngleToSliderValueConverter",
                                       typeof(
                                           HatchPatternAngleToSliderValueConverter)),
                               BindingMode.TwoWay);

            // Shown only when Value.IsAllGradient holds.
            hatchGradientAngleSlider.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext,
                               "Value.IsAllGradient", null, null, BindingMode.OneWay);

            // The text uses CB_GradientAngle with the same four angle system variables. Unlike the
            // other two angle sliders, this one has no IsEnabled binding.
            hatchGradientAngleSlider.BindingDatas[RibbonSlider.TextBoxTextPropertyName] =
                new MultiBinding
                {
                    Mode = BindingMode.TwoWay,
                    Bindings =
                    {
                        new Binding("Value")
                        {
                            Source = RibbonHatchControlBindingSource.CB_GradientAngle,
                            Mode = BindingMode.TwoWay
                        },
                        new Binding("SystemVariables[AUPREC].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("SystemVariables[AUNITS].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("SystemVariables[ANGBASE].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("SystemVariables[ANGDIR].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        }
                    },
                    Converter = new HatchMultiValueToHatchAngleConverter()
                };

            AddSupportControl("AcHatchGradientAngleSlider", hatchGradientAngleSlider);
            #endregion

            #region Hatch Scale Spinner
            //Hatch Scale Spinner
            RibbonHatchScaleNoUnitsSpinner hatchScaleSpinner = new RibbonHatchScaleNoUnitsSpinner
            {
                Name = "Oblique_Angle",
                IsToolTipEnabled = true,
                Minimum = 0.0,
                IsEditable = true,
                ShowImage = true,
                ShowText = false,
                Size = RibbonItemSize.Standard,
                ResizableBoxWidth = 203,
                //Spinner Tooltip
                ToolTip = _ribbonToolTip["ToolTip_Hatch_ScaleSpinner"],
            };
            // Scale spinner with minimum 0. It shares the Name "Oblique_Angle" and the HATCH_SCALE
            // image keys with the space spinner below.
            hatchScaleSpinner.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_SCALE]", null, null,
                               BindingMode.Default);

            hatchScaleSpinner.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_SCALE]", null, null,
                               BindingMode.Default);

            // The Change property is computed one-way from CB_PatternScale.Value by
            // HatchPatternScaleToSpinnerChangeConverter. It is recomputed whenever that scale
            // changes, including after edits made in this spinner.
            hatchScaleSpinner.BindingDatas[RibbonSpinner.ChangePropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_PatternScale, "Value", null,
                               Convert("HatchPatternScaleToSpinnerChangeConverter",
                                       typeof(HatchPatternScaleToSpinnerChangeConverter)),
                               BindingMode.OneWay);

            // The same enable pair and converter as the pattern angle slider.
            hatchScaleSpinner.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                new MultiBinding
                {
                    Converter = new HatchUnknownPatternControlEnableConverter(),
                    Bindings =
                    {
                        new Binding("IsUnknownPatternSelected")
                        {
                            Source = HatchPatterns.Instance,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("Value.IsAllPattern")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                            Mode = BindingMode.OneWay
                        }
                    },
                    Mode = BindingMode.OneWay
                };

            // The value combines CB_PatternScale (two-way, first) with LUPREC (one-way) in
            // HatchMultiValueToPatternScaleConverter, and only the scale is written back. The ISO
            // pen width combo also binds CB_PatternScale two-way.
            hatchScaleSpinner.BindingDatas[RibbonSpinner.ValuePropertyName] =
                new MultiBinding
                {
                    Mode = BindingMode.TwoWay,
                    Bindings =
                    {
                        new Binding("Value")
                        {
                            Source = RibbonHatchControlBindingSource.CB_PatternScale,
                            Mode = BindingMode.TwoWay
                        },
                        new Binding("SystemVariables[LUPREC].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        }
                    },
                    Converter = new HatchMultiValueToPatternScaleConverter()
                };

            // The same visibility rule as the pattern angle slider.
            hatchScaleSpinner.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                new MultiBinding
                {
                    Converter = new HatchORMultiValueConverter(),
                    Bindings =
                    {
                        new Binding("Value.IsAllPattern")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("Value.IsAllSolid")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("Value.IsVariousType")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                            Mode = BindingMode.OneWay
                        }
                    }
                };
            AddSupportControl("AcHatchScaleSpinner", hatchScaleSpinner);

            #endregion

            #region Hatch Space Spinner
            //Hatch Space Spinner
            RibbonHatchScaleNoUnitsSpinner hatchSpaceSpinner = new RibbonHatchScaleNoUnitsSpinner
            {
                Name = "Oblique_Angle",
                IsToolTipEnabled = true,
                Minimum = 0,
                IsEditable = true,
                ShowImage = true,
                ShowText = false,
                ResizableBoxWidth = 203,
                //Spinner Tooltip
                ToolTip = _ribbonToolTip["ToolTip_Hatch_SpaceSpinner"]
            };
            // The space spinner repeats the scale spinner's images and name but sets no Size. It
            // has no IsEnabled binding.
            hatchSpaceSpinner.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_SCALE]", null, null,
                               BindingMode.Default);

            hatchSpaceSpinner.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_SCALE]", null, null,
                               BindingMode.Default);

            // Shown only when Value.IsAllUserDefined holds.
            hatchSpaceSpinner.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext,
                               "Value.IsAllUserDefined", null, null, BindingMode.OneWay);

            // Change is computed from CB_PatternSpace.Value with the same scale-to-change
            // converter the scale spinner uses.
            hatchSpaceSpinner.BindingDatas[RibbonSpinner.ChangePropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_PatternSpace, "Value", null,
                               Convert("HatchPatternScaleToSpinnerChangeConverter",
                                       typeof(HatchPatternScaleToSpinnerChangeConverter)),
                               BindingMode.OneWay);

            // The value comes from CB_PatternSpace, LUPREC and LUNITS, in that order, through
            // HatchMultiValueToPatternSpaceConverter. The scale spinner's converter receives
            // LUPREC only.
            hatchSpaceSpinner.BindingDatas[RibbonSpinner.ValuePropertyName] =
                new MultiBinding
                {
                    Mode = BindingMode.TwoWay,
                    Bindings =
                    {
                        new Binding("Value")
                        {
                            Source = RibbonHatchControlBindingSource.CB_PatternSpace,
                            Mode = BindingMode.TwoWay
                        },
                        new Binding("SystemVariables[LUPREC].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("SystemVariables[LUNITS].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay
                        }
                    },
                    Converter = new HatchMultiValueToPatternSpaceConverter()
                };

            AddSupportControl("AcHatchSpaceSpinner", hatchSpaceSpinner);

            #endregion

            #region  Is One Gradient Color (Small)

            //Is One Gradient Color (Small)
            //	See Is One Gradient Color (Big) above
            RibbonToggleButton isOneGradientColor = new RibbonToggleButton
            {
                Text = "Is One Gradient Color",
                ShowImage = true,
                ToolTip = _ribbonToolTip["ToolTip_Hatch_GradientColorState"]
            };
            // The small one-color toggle uses the tint image keys and a different tooltip from the
            // large toggle.
            isOneGradientColor.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_GRADIENT_TINT]", null, null,
                               BindingMode.Default);

            isOneGradientColor.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_GRADIENT_TINT]", null, null,
                               BindingMode.Default);

            // Checked state binds CB_GradientOneColorMode.Value two-way with no converter.
            isOneGradientColor.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_GradientOneColorMode, "Value", null, null,
                               BindingMode.TwoWay);

            // Visibility comes from CB_HatchType.Value passed to StandardConverter with the string
            // "1". It does not use the edit-context flags that most other controls here depend on.
            isOneGradientColor.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_HatchType, "Value", "1",
                               Convert("StandardConverter",
                                       typeof(
                                           StandardConverter)),
                               BindingMode.OneWay);

            AddSupportControl("AcHatchGradientColorStateToggle", isOneGradientColor);

            #endregion

            #region Hatch Gradient Tint Slider
            //Hatch Gradient Tint
            HatchRibbonSlider hatchGradientTintSlider = new HatchRibbonSlider
            {
                Text = "Ribbon Slider - Gradient Tint",
                IsSnapToTickEnabled = true,
                Minimum = 0.0,
                Maximum = 100,
                //Slider Text box visibility
                TextBoxVisibility = Visibility.Visible,
                TextBoxEditable = true,
                TextBoxWidth = 42,
                Width = 195,
                //Slider ToolTip
                ToolTip = _ribbonToolTip["ToolTip_Hatch_GradientTintSlider"],
                Id = "AcHatchGradientTintSlider"
            };

            // The tint slider is enabled straight from CB_GradientOneColorMode.Value. It does not
            // use the HatchInvertBoolOrValueConverter that the second gradient color combo applies
            // to that same value.
            hatchGradientTintSlider.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_GradientOneColorMode, "Value", null, null,
                               BindingMode.OneWay);


            // Thumb bound two-way to CB_MutedGradientTint.ExactValue through
            // HatchGradientTintSliderConverter, with the slider passed along. The range is 0 to
            // 100.
            hatchGradientTintSlider.BindingDatas[RibbonSlider.ValuePropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_MutedGradientTint, "ExactValue",
                               hatchGradientTintSlider, new HatchGradientTintSliderConverter(), BindingMode.TwoWay);

            // The text box edits a different source, CB_GradientTint.Value, through
            // DoubleToPercentageStringConverter.
            hatchGradientTintSlider.BindingDatas[RibbonSlider.TextBoxTextPropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_GradientTint, "Value", null,
                               Convert("DoubleToPercentageStringConverter",
                                       typeof(DoubleToPercentageStringConverter)),
                               BindingMode.TwoWay);

            hatchGradientTintSlider.BindingDatas[RibbonItem.IsVisiblePropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext,
                               "Value.IsAllGradient", null, null, BindingMode.OneWay);

            // Id was already set to this same string in the initializer, so a rename has to change
            // both.
            AddSupportControl("AcHatchGradientTintSlider", hatchGradientTintSlider);

            #endregion

            #region Hatch Layer Combo

            // Layer combo, reusing the MText layer item template.
            RibbonCombo hatchLayerCombo = new RibbonCombo
            {
				Text = "Layer",
                ToolTip = _ribbonToolTip["ToolTip_Hatch_LayerCombo"],
                ItemTemplate = (DataTemplate)_dataTemplateResource["MTextLayerComboBoxItem"],
                ShowImage = true,
                Width = 198,
            };
            hatchLayerCombo.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_LAYER]", null, null, BindingMode.Default);

            hatchLayerCombo.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_LAYER]", null, null, BindingMode.Default);

            // A view over the shared Layers collection. It supplies the items and is also passed
            // with HatchLayerSelectionConverter when CB_HatchLayer is mapped to the current item.
            var layerItems = new HatchLayersComboCollectionView(Application.UIBindings.Collections.Layers);

            hatchLayerCombo.BindingDatas[RibbonList.ItemsPropertyName] =
				CreateBindings(layerItems, "Items", null, null, BindingMode.Default);

            // Two-way, so picking a layer writes CB_HatchLayer.Value.
            hatchLayerCombo.BindingDatas[RibbonList.CurrentPropertyName] = 
				CreateBindings(RibbonHatchControlBindingSource.CB_HatchLayer, "Value",
							   layerItems, new HatchLayerSelectionConverter(), BindingMode.TwoWay);

            AddSupportControl("AcHatchLayerCombo", hatchLayerCombo);
            #endregion

            #region Hatch Paperspace Toggle

            // Paper space toggle. The RibbonButton in the next region has the same text, images
            // and tooltip. The two differ in what a click does and in one visibility parameter.
            RibbonToggleButton hatchPaperspaceToggle = new RibbonToggleButton
            {
                ShowImage = true,
                Text = "Relative to Paper Space",
                ToolTip = _ribbonToolTip["ToolTip_Hatch_RelativeToPaperSpace"]
            };
            hatchPaperspaceToggle.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_RELATIVEPS]", null, null, BindingMode.Default);

            hatchPaperspaceToggle.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_RELATIVEPS]", null, null, BindingMode.Default);

            // Checked state is bound two-way to CB_RelativeToPaperSpace.Value.
            hatchPaperspaceToggle.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_RelativeToPaperSpace, "Value", null, null,
                               BindingMode.TwoWay);

            // Enabled from hatch type, pattern name and TILEMODE, in that order, via
            // MultiValueToEnablePaperSpaceConverter.
            hatchPaperspaceToggle.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                new MultiBinding
                {
                    Converter = new MultiValueToEnablePaperSpaceConverter(),
                    Bindings =
                        {
                            new Binding("Value")
                            {
                                Source = RibbonHatchControlBindingSource.CB_HatchType,
                                Mode = BindingMode.OneWay
                            },
                            new Binding("Value")
                            {
                                Source = RibbonHatchControlBindingSource.CB_PatternName,
                                Mode = BindingMode.OneWay
                            },
                            new Binding("SystemVariables[TILEMODE].Value")
                            {
                                Source = Application.UIBindings,
                                Mode = BindingMode.OneWay
                            }
                        }
                };

            // Visible when HatchAndMultiValueConverter accepts two converted inputs: CB_HatchType
            // through IntToBoolStandardConvert with "0", and HATCHCREATION with "1". The button's
            // visibility uses "0" for HATCHCREATION, which is the only difference between the two
            // bindings.
            hatchPaperspaceToggle.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                new MultiBinding
                {
                    Converter = new HatchAndMultiValueConverter(),
                    Mode = BindingMode.OneWay,
                    Bindings =
                    {
                        new Binding("Value")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchType,
                            ConverterParameter = "0",
                            Mode = BindingMode.OneWay,
                            Converter = RibbonHatchControlBindingSource.IntToBoolStandardConvert
                        },
                        new Binding("SystemVariables[HATCHCREATION].Value")
                        {
                            Source = Application.UIBindings,
                            ConverterParameter = "1",
                            Mode = BindingMode.OneWay,
                            Converter = RibbonHatchControlBindingSource.IntToBoolStandardConvert
                        }
                    }
                };

            AddSupportControl("AcHatchRelativeToPaperSpaceToggle", hatchPaperspaceToggle);

            #endregion

            #region Hatch Paperspace Button

            //Hatch Paperspace Button
            RibbonButton hatchPaperspaceButton = new RibbonButton
            {
                ShowImage = true,
                Text = "Relative to Paper Space",
                CommandHandler = RibbonHatchControlBindingSource.HatchCommand("^C^C_-HATCHEDIT _SP"), //don't localize
                ToolTip = _ribbonToolTip["ToolTip_Hatch_RelativeToPaperSpace"]
            };
            // This button has no checked state. Its click runs the command built by
            // RibbonHatchControlBindingSource.HatchCommand from the fixed macro string in its
            // initializer.
            hatchPaperspaceButton.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_RELATIVEPS]", null, null,
                               BindingMode.Default);

            hatchPaperspaceButton.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_RELATIVEPS]", null, null,
                               BindingMode.Default);

            // Enabled when HatchAndMultiValueConverter accepts TILEMODE (converted with "0"),
            // IsNoUserDefined and IsNoGradient.
            hatchPaperspaceButton.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                new MultiBinding
                {
                    Converter = new HatchAndMultiValueConverter(),
                    Bindings =
                    {
                        new Binding("SystemVariables[TILEMODE].Value")
                        {
                            Source = Application.UIBindings,
                            Mode = BindingMode.OneWay,
                            ConverterParameter = "0",
                            Converter = RibbonHatchControlBindingSource.IntToBoolStandardConvert
                        },
                        new Binding("Value.IsNoUserDefined")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                            Mode = BindingMode.OneWay
                        },
                        new Binding("Value.IsNoGradient")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchEditContext,
                            Mode = BindingMode.OneWay
                        }
                    }
                };

            // The same pair as the toggle's visibility, with "0" passed for HATCHCREATION.
            hatchPaperspaceButton.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                new MultiBinding
                {
                    Converter = new HatchAndMultiValueConverter(),
                    Mode = BindingMode.OneWay,
                    Bindings =
                    {
                        new Binding("Value")
                        {
                            Source = RibbonHatchControlBindingSource.CB_HatchType,
                            ConverterParameter = "0",
                            Mode = BindingMode.OneWay,
                            Converter = RibbonHatchControlBindingSource.IntToBoolStandardConvert
                        },
                        new Binding("SystemVariables[HATCHCREATION].Value")
                        {
                            Source = Application.UIBindings,
                            ConverterParameter = "0",
                            Mode = BindingMode.OneWay,
                            Converter = RibbonHatchControlBindingSource.IntToBoolStandardConvert
                        }
                    }
                };
            AddSupportControl("AcHatchRelativeToPaperSpaceButton", hatchPaperspaceButton);

            #endregion

            #region Hatch UserDefined Double Toggle

            //Hatch Double Toggle
            RibbonToggleButton hatchUserDefinedDouble = new RibbonToggleButton
            {
                Text = "Double",
                ShowImage = true,
                ToolTip = _ribbonToolTip["ToolTip_Hatch_UserDefinedDouble"]
            };
            hatchUserDefinedDouble.BindingDatas[RibbonItem.LargeImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_DOUBLE]", null, null,
                               BindingMode.Default);

            hatchUserDefinedDouble.BindingDatas[RibbonItem.ImagePropertyName] =
                CreateBindings(ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_DOUBLE]", null, null,
                               BindingMode.Default);

            // Shown while Value.IsNoGradient holds but enabled only for Value.IsAllUserDefined, so
            // the toggle can be visible yet disabled.
            hatchUserDefinedDouble.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext,
                               "Value.IsNoGradient", null, null, BindingMode.OneWay);

            hatchUserDefinedDouble.BindingDatas[RibbonItem.IsEnabledPropertyName] = CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext,
                               "Value.IsAllUserDefined", null, null, BindingMode.OneWay);

            // Checked state is bound two-way to CB_PatternDouble.Value.
            hatchUserDefinedDouble.BindingDatas[RibbonCommandItem.IsCheckedPropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_PatternDouble, "Value", null, null,
                               BindingMode.TwoWay);

            AddSupportControl("AcHatchUserDefinedDoubleToggle", hatchUserDefinedDouble);

            #endregion

            #region ISO Pen Width
            //ISO Pen Width
            RibbonCombo hatchIsoPenWidth = new RibbonCombo
            {
                Text = "ISO Pen Width:",
                ShowImage = false,
                ShowText = true,
                ItemTemplate = (DataTemplate)_dataTemplateResource["HatchTypeComboBoxItemTemplate"],
                ToolTip = _ribbonToolTip["ToolTip_Hatch_ISOPenWidth"],
                Width = 161
            };

            // Visible under the same IsNoGradient flag as the double toggle. It reuses the
            // hatch-type item template.
            hatchIsoPenWidth.BindingDatas[RibbonItem.IsVisiblePropertyName] =
                CreateBindings(RibbonHatchControlBindingSource.CB_HatchEditContext, "Value.IsNoGradient", null, null,
                               BindingMode.OneWay);

            // Items are the static HatchISOPenWidthItems instances, added in list order without
            // copies.
            foreach (RibbonMenuItem item in HatchScaleToISOPenWidthConverter.HatchISOPenWidthItems) {
                hatchIsoPenWidth.Items.Add(item);
            }

            // The current item is bound two-way to CB_PatternScale.Value, the same source the
            // scale spinner uses. It goes through a CompositeConverter listing a new
            // HatchScaleToISOPenWidthConverter, then the static ISOPenWidthToMenuItemConverter. A
            // value written back from here lands on the scale the spinner shows.
            hatchIsoPenWidth.BindingDatas[RibbonList.CurrentPropertyName] =
                new Binding("Value")
                {
                    Mode = BindingMode.TwoWay,
                    Source = RibbonHatchControlBindingSource.CB_PatternScale,
                    Converter = new CompositeConverter
                    {
                        Converters =
                        {
                            new HatchScaleToISOPenWidthConverter(),
                            HatchScaleToISOPenWidthConverter.ISOPenWidthToMenuItemConverter
                        }
                    }
                };

            // Enabled from hatch type and pattern name through
            // MultiValueToHatchTypeBooleanConverter, with the string "16" as parameter.
            hatchIsoPenWidth.BindingDatas[RibbonItem.IsEnabledPropertyName] =
                new MultiBinding
                {
                    ConverterParameter = "16",
                    Converter = new MultiValueToHatchTypeBooleanConverter(),
                    Bindings =
                        {
                            new Binding("Value")
                            {
                                Mode = BindingMode.TwoWay,
                                Source = RibbonHatchControlBindingSource.CB_HatchType
                            },
                            new Binding("Value")
                            {
                                Mode = BindingMode.TwoWay,
                                Source = RibbonHatchControlBindingSource.CB_PatternName
                            }
                        }
                };

            // The last control registered by this method.
            AddSupportControl("AcHatchISOPenWidth", hatchIsoPenWidth);
            #endregion
        }
    }
}
