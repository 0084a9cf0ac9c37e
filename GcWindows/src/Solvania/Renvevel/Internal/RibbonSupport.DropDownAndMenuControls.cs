/*
 * Builds ribbon controls in code and registers each one under a string key through
 * AddSupportControl: data-bound drop-down lists, a toolbar check-list button, viewport layout menu
 * items and viewport creation command items. Each drop-down is filled with controls fetched by key
 * through GetControl, so its items come from controls registered before this runs. Two drop-downs
 * tie their current item to application UI bindings through converters. The check-list button and
 * the command items take their small and large images from a shared themed image source.
 */
using System;
using System.Collections.Generic;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Ribbon;
using Solvania.Windows;


namespace Solvania.Renvevel.Internal
{
    partial class RibbonSupport
    {
        /// <summary>
        /// Builds the data-bound drop-downs one at a time with the same pattern. Each gets a Tag
        /// naming the setting it reflects and is filled with items found by key. It is then
        /// registered under a key that embeds that Tag, such as AcVSSHADOWSDataBoundDropDown for
        /// VSSHADOWS.
        /// </summary>
        private void InitRibbonDataBoundDropDownControl()
        {
            // IsSynchronizedWithCurrentItem keeps the list's selection following its current item.
            var VisualStyleDataBoundDropDown = new RibbonDataBoundDropDown
            {
                IsSynchronizedWithCurrentItem = true,
                Tag = "VSSHADOWS"
            };
            // A key that GetControl does not resolve is skipped rather than failing. This shifts
            // the positions of later items: if AcVsShadows1 is missing, AcVsShadows2 ends up at
            // index 1 instead of 2.
            Solvania.Windows.RibbonItem item = GetControl("AcVsShadows0");
            if (item != null)
                if (item != null) VisualStyleDataBoundDropDown.Items.Add(item);

            item = GetControl("AcVsShadows1");
            if (item != null)
                if (item != null) VisualStyleDataBoundDropDown.Items.Add(item);

            item = GetControl("AcVsShadows2");
            if (item != null)
                if (item != null) VisualStyleDataBoundDropDown.Items.Add(item);

            // Registered under a key distinct from both its Tag and the item keys, so lookups must
            // use this exact string.
            AddSupportControl("AcVSSHADOWSDataBoundDropDown", VisualStyleDataBoundDropDown);





            // Only two items are looked up for this list, keyed 1 and 2, with no 0 entry.
            var LightingUnitsDataBoundDropDown = new RibbonDataBoundDropDown
            {
                IsSynchronizedWithCurrentItem = true,
                Tag = "LIGHTINGUNITS",
            };
            item = GetControl("AcLightingUnits1");
            if (item != null)
                if (item != null) LightingUnitsDataBoundDropDown.Items.Add(item);

            item = GetControl("AcLightingUnits2");
            if (item != null)
                if (item != null) LightingUnitsDataBoundDropDown.Items.Add(item);

            AddSupportControl("AcLIGHTINGUNITSDataBoundDropDown", LightingUnitsDataBoundDropDown);

            // Same pattern as above: three items keyed 0 to 2, added in that order.
            var SkyStatusDataBoundDropDown = new RibbonDataBoundDropDown
            {
                IsSynchronizedWithCurrentItem = true,
                Tag = "SKYSTATUS"
            };
            item = GetControl("AcSkyStatus0");
            if (item != null) if (item != null) SkyStatusDataBoundDropDown.Items.Add(item);

            item = GetControl("AcSkyStatus1");
            if (item != null) if (item != null) SkyStatusDataBoundDropDown.Items.Add(item);

            item = GetControl("AcSkyStatus2");
            if (item != null) if (item != null) SkyStatusDataBoundDropDown.Items.Add(item);

            AddSupportControl("AcSKYSTATUSDataBoundDropDown", SkyStatusDataBoundDropDown);

            // Same pattern again; items keyed 0, 1 and 2 sit at those positions only when all
            // three exist.
            var VisualStyleMaterialModeDataBoundDropDown = new RibbonDataBoundDropDown
            {
                IsSynchronizedWithCurrentItem = true,
                Tag = "VSMATERIALMODE"
            };
            item = GetControl("AcVsMaterialMode0");
            if (item != null) if (item != null) VisualStyleMaterialModeDataBoundDropDown.Items.Add(item);

            item = GetControl("AcVsMaterialMode1");
            if (item != null) if (item != null) VisualStyleMaterialModeDataBoundDropDown.Items.Add(item);

            item = GetControl("AcVsMaterialMode2");
            if (item != null) if (item != null) VisualStyleMaterialModeDataBoundDropDown.Items.Add(item);

            AddSupportControl("AcVSMATERIALMODEDataBoundDropDown", VisualStyleMaterialModeDataBoundDropDown);

            // Unlike the lists above, this one is configured as a large vertical button that shows
            // both text and image, with no split and no tooltip. The synchronize option carries
            // the current item's image onto the button. The behavior always executes and records
            // the choice as last executed.
            var AttModeDataBoundDropDown =
                new RibbonDataBoundDropDown
                {
                    Orientation = System.Windows.Controls.Orientation.Vertical,
                    IsToolTipEnabled = false,
                    IsSplit = false,
                    Size = RibbonItemSize.Large,
                    SynchronizeOption =
                        RibbonListButton.RibbonListButtonSynchronizeOption.SynchronizeWithCurrentItemAndImage,
                    Behavior = RibbonListButtonBehavior.AlwaysExecuteAndSelectCurrentAsLastExecute,
                    ShowText = true,
                    ShowImage = true,
                    IsVisible = true,
                    IsSynchronizedWithCurrentItem = true,
                    Tag = "ATTMODE"
                };
            // Items are added in the order 1, 2, 0, so with all three present the positions are 0
            // for RetainDisplaying, 1 for ShowAll and 2 for HideAll. The list index therefore does
            // not match the name suffix; the converter on the current-item binding is what relates
            // the variable's value to a position.
            item = GetControl("AcAttmode1_RetainDisplaying");
            if (item != null) if (item != null) AttModeDataBoundDropDown.Items.Add(item);

            item = GetControl("AcAttmode2_ShowAll");
            if (item != null) if (item != null) AttModeDataBoundDropDown.Items.Add(item);

            item = GetControl("AcAttmode0_HideAll");
            if (item != null) if (item != null) AttModeDataBoundDropDown.Items.Add(item);

            //attMode listButton绑定的属性有些复杂，需要调用一个converter来提供转换服务，同时Mode为One_Way。since the bindng of CurrentPropertyName and the bindings of ImagePropertyName and TextPropertyName is the same and there are converters for ImagePropertyName and TextPropertyName but not for CurrentPropertyName none of the converters would work and all of the RibbonListButton's infos would be Null, it's essential to set the Binding Mode as One_Way and set the converter for CurrentPropertyName.
            AttModeDataBoundDropDown.BindingDatas[RibbonListButton.CurrentPropertyName] = CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings, "SystemVariables[ATTMODE].Value",
                        AttModeDataBoundDropDown, new Solvania.Renvevel.Internal.Windows.SystemVariableATTMODEToCurrentIndexConverter(),
                        System.Windows.Data.BindingMode.OneWay);
            // Registered only after the current-item binding is set, so the stored control already
            // carries it.
            AddSupportControl("AcATTMODEDataBoundDropDown", AttModeDataBoundDropDown);

            // Tooltip is disabled for this list, while the others keep the default.
            var UCSICONDataBoundDropDown = new RibbonDataBoundDropDown
            {
                IsSynchronizedWithCurrentItem = true,
                Tag = "UCSICON",
                IsToolTipEnabled = false,
            };
            item = GetControl("AcUcsIcon0_ShowUcsIconOrigin");
            if (item != null) if (item != null) UCSICONDataBoundDropDown.Items.Add(item);

            item = GetControl("AcUcsIcon1_ShowUcsIcon");
            if (item != null) if (item != null) UCSICONDataBoundDropDown.Items.Add(item);

            item = GetControl("AcUcsIcon2_HideUcsIcon");
            if (item != null) if (item != null) UCSICONDataBoundDropDown.Items.Add(item);


            // This drop-down is set up as a small, text-less horizontal list with no split. It
            // shows the transparency slider tooltip taken from the shared tooltip table.
            AddSupportControl("AcUCSICONDataBoundDropDown", UCSICONDataBoundDropDown);
            //TransparencyMethod RibbonDataBoundDropDown
            var TransparencyMethodSplitDropDown = new RibbonDataBoundDropDown
            {
                IsSynchronizedWithCurrentItem = true,
                IsSplit = false,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Standard,
                ShowText = false,
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                ToolTip = _ribbonToolTip["ToolTip_AcTransparencySlider"],
                Tag = "CETRANSPARENCY"
            };
            // Three entries: ByLayer, ByBlock and an explicit transparency value, in that order.
            item = GetControl("AcTransparencyMethod0_ByLayer");
            if (item != null) if (item != null) TransparencyMethodSplitDropDown.Items.Add(item);

            item = GetControl("AcTransparencyMethod1_ByBlock");
            if (item != null) if (item != null) TransparencyMethodSplitDropDown.Items.Add(item);

            item = GetControl("AcTransparencyMethod2_TransparencyValue");
            if (item != null) if (item != null) TransparencyMethodSplitDropDown.Items.Add(item);

            //Binding的属性需要经过处理才能用，需要自己调用一个prepared的converter
            TransparencyMethodSplitDropDown.BindingDatas[RibbonListButton.CurrentPropertyName] = CreateBindings(Solvania.Renvevel.ApplicationServices.Application.UIBindings, "EffectivePropertySource.EffectiveProperties.Transparency",
                                  TransparencyMethodSplitDropDown, new Solvania.Renvevel.Ribbon.DropdownTransparencyConverter(),
                                  System.Windows.Data.BindingMode.TwoWay);
            // The TwoWay binding mode means a selection here is written back through the converter
            // to the effective Transparency property, not only read from it as with ATTMODE.
            AddSupportControl("AcTransparencyMethodSplitDropDown", TransparencyMethodSplitDropDown);
        }
        private void InitRibbonListButtonControl()
        {
        }
        /// <summary>
        /// Registers one menu button that lists toolbars as check items; its images come from the
        /// themed image source rather than fixed resources.
        /// </summary>
        private void InitRibbonMenuButtonControl()
        {
            // Name is an internal label and Text is the caption shown under the large vertical
            // button.
            var AcToolbarsCheckList = new ToolbarCheckListButton
            {
                Name = "Ribbon Menu Button - Tool Bar List",
                Text = "Toolbars",
                Size = RibbonItemSize.Large,
                ShowText = true,
                Orientation = System.Windows.Controls.Orientation.Vertical,
                IsToolTipEnabled = false
            };
            // The binding source is the shared themed image instance, keyed by image name. Null
            // target and converter arguments and Default mode leave binding behavior to
            // CreateBindings. The 16 and 32 keys feed the small and large image slots.
            AcToolbarsCheckList.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_DISPLAY_TOOLBARS]",
                                                null, null, System.Windows.Data.BindingMode.Default);
            AcToolbarsCheckList.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_DISPLAY_TOOLBARS]",
                                                null, null, System.Windows.Data.BindingMode.Default);
            AddSupportControl("AcToolbarsCheckList", AcToolbarsCheckList);
        }
        /// <summary>
        /// Registers the viewport layout menu items. Each Id matches its registration key, so the
        /// item can be found under the same string either way.
        /// </summary>
        private void InitRibbonMenuItemControl()
        {
            // Only this first entry sets a Name and a tooltip; the others rely on Text alone.
            AddSupportControl("AcViewports_Active", new RibbonMenuItem
            {
                Id = "AcViewports_Active",
                IsToolTipEnabled = false,
                Name = "*Active Model Configuration*",
                Text = "*Active Model Configuration*",
                ToolTip = _ribbonToolTip["ToolTip_AcViewPortList"]
            });
            AddSupportControl("AcViewports_Single", new RibbonMenuItem
            {
                Id = "AcViewports_Single",
                IsToolTipEnabled = false,
                Text = "Single",
            });
            // Padding after the colon keeps the captions aligned: "Two:   ", "Three: " and "Four:
            // " each take seven characters before the layout word.
            AddSupportControl("AcViewports_TwoVertical", new RibbonMenuItem
            {
                Id = "AcViewports_TwoVertical",
                IsToolTipEnabled = false,
                Text = "Two:   Vertical",
            });
            AddSupportControl("AcViewports_TwoHorizontal", new RibbonMenuItem
            {
                Id = "AcViewports_TwoHorizontal",
                IsToolTipEnabled = false,
                Text = "Two:   Horizontal",
            });
            AddSupportControl("AcViewports_ThreeRight", new RibbonMenuItem
            {
                Id = "AcViewports_ThreeRight",
                IsToolTipEnabled = false,
                Text = "Three: Right",
            });
            AddSupportControl("AcViewports_ThreeAbove", new RibbonMenuItem
            {
                Id = "AcViewports_ThreeAbove",
                IsToolTipEnabled = false,
                Text = "Three: Above",
            });

            AddSupportControl("AcViewports_ThreeBelow", new RibbonMenuItem
            {
                Id = "AcViewports_ThreeBelow",
                IsToolTipEnabled = false,
                Text = "Three: Below",
            });
            AddSupportControl("AcViewports_ThreeVertical", new RibbonMenuItem
            {
                Id = "AcViewports_ThreeVertical",
                IsToolTipEnabled = false,
                Text = "Three: Vertical",
            });
            AddSupportControl("AcViewports_ThreeHorizontal", new RibbonMenuItem
            {
                Id = "AcViewports_ThreeHorizontal",
                IsToolTipEnabled = false,
                Text = "Three: Horizontal",
            });
            AddSupportControl("AcViewports_FourEqual", new RibbonMenuItem
            {
                Id = "AcViewports_FourEqual",
                IsToolTipEnabled = false,
                Text = "Four:  Equal",
            });
            AddSupportControl("AcViewports_FourRight", new RibbonMenuItem
            {
                Id = "AcViewports_FourRight",
                IsToolTipEnabled = false,
                Text = "Four:  Right",
            });
            AddSupportControl("AcViewports_FourLeft", new RibbonMenuItem
            {
                Id = "AcViewports_FourLeft",
                IsToolTipEnabled = false,
                Text = "Four:  Left",
            });
        }

        /// <summary>
        /// Registers the viewport creation command items. Each is keyed by its Name, which is also
        /// its caption, and each has its own tooltip.
        /// </summary>
        private void InitRibbonCommandItemControl()
        {
            var Rectangular = new RibbonCommandItem
            {
                Name = "Rectangular",
                Text = "Rectangular",
                ToolTip = _ribbonToolTip["ToolTip_AcViewportCreateRect"]
            };
            // All three command items bind to the same FRAME_VARIES image keys, so they share
            // icons and differ only in text and tooltip.
            Rectangular.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, System.Windows.Data.BindingMode.Default);
            Rectangular.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, System.Windows.Data.BindingMode.Default);
            AddSupportControl("Rectangular", Rectangular);
            var Polygonal = new RibbonCommandItem
            {
                Name = "Polygonal",
                Text = "Polygonal",
                ToolTip = _ribbonToolTip["ToolTip_AcViewportCreatePolygonal"]
            };
            Polygonal.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, System.Windows.Data.BindingMode.Default);
            Polygonal.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, System.Windows.Data.BindingMode.Default);
            AddSupportControl("Polygonal", Polygonal);
            var FromObject = new RibbonCommandItem
            {
                Name = "From Object",
                Text = "From Object",
                ToolTip = _ribbonToolTip["ToolTip_AcViewportCreateObject"]
            };
            FromObject.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, System.Windows.Data.BindingMode.Default);
            FromObject.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Solvania.Renvevel.Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, System.Windows.Data.BindingMode.Default);

            // The registration key contains a space, matching Name; any lookup must use "From
            // Object" exactly.
            AddSupportControl("From Object", FromObject);
        }
    }
}
