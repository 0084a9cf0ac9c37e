/*
 * Builds the ribbon's split-button drop-downs in one pass. Each block creates a RibbonSplitButton,
 * fills its list with items fetched by GetControl, and passes the button to AddSupportControl
 * under a fixed key. An item joins a list only when GetControl returns a non-null item, so a
 * missing control shortens the list instead of failing. Two buttons also get bindings built by
 * CreateBindings: the array-method button ties its current item to a data source through a chain
 * of converters, and the "AcLockLayout" button ties its enabled state to a system-variable value.
 * Several blocks add no items and hand over an empty, configured button.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Solvania.Windows;
using Solvania.Renvevel.Ribbon;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Internal.Windows;
using Solvania.Renvevel.Windows.Data;

namespace Solvania.Renvevel.Internal
{

    internal partial class RibbonSupport
    {
        /// <summary>
        /// Each call creates fresh button objects and hands them to AddSupportControl. Every list
        /// item comes from GetControl, so the controls with the listed keys must be reachable
        /// through it when this runs. Otherwise their entries are left out of the lists with no
        /// error.
        /// </summary>
        private void InitRibbonSplitButtonControl()
        {
            // Most buttons here share one setup: IsSplit and IsSynchronizedWithCurrentItem on, a
            // plain list style, standard size, and vertical orientation with text shown. The
            // blocks below differ mainly in Name, Tag, size and the items they collect.
            RibbonSplitButton triggerControl = new RibbonSplitButton()
            {
                Name = "Path Array Method Drop-down",
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Standard,
                ShowText = true,
                Orientation = Orientation.Vertical,
                Tag = "ARRAYEDIT"
            };

            // The lookup result is kept in its own variable because it is used twice: as a list
            // item and again as the target value of a converter further down.
            RibbonItem divideControl = GetControl("AcPathArrayMethodDivideCommandButton");
            // When the lookup returns null the list has one item fewer, but the converter set up
            // later still receives that null as its target.
            if (divideControl != null)
            {
                if (divideControl != null)
                    triggerControl.Items.Add(divideControl);
            }

            // Added after the divide item, so when both lookups succeed the list order is divide
            // first, measure second.
            RibbonItem measureControl = GetControl("AcPathArrayMethodMeasureCommandButton");
            if (measureControl != null)
            {
                if (measureControl != null)
                    triggerControl.Items.Add(measureControl);
            }

            // The composite runs its converters in the order they are added: first the
            // multi-replace step, then UpdateArrayConverter.
            CompositeConverter compositeConverter = new CompositeConverter();
            // Pairs source value 0 with the divide item. The pairing is fixed here whether or not
            // the divide item was found, so after a null lookup the value 0 is paired with null.
            ReplaceConverter divideConvert = new ReplaceConverter();
            divideConvert.TargetValue = divideControl;
            divideConvert.SourceValue = 0;

            // Same pairing for the measure item, using source value 1. With both items found, 0
            // goes with divide and 1 with measure, which matches the order they were added to the
            // list above.
            ReplaceConverter measureConvert = new ReplaceConverter();
            measureConvert.TargetValue = measureControl;
            measureConvert.SourceValue = 1;

            // Holds both replace filters in one converter, so a single step in the composite
            // covers both values. The filters are added in the order divide, then measure.
            MultiReplaceConverter multiReplaceConvert = new MultiReplaceConverter();
            multiReplaceConvert.Filters.Add(divideConvert);
            multiReplaceConvert.Filters.Add(measureConvert);

            // Only this one step goes in before UpdateArrayConverter, so the composite ends up
            // holding exactly two converters.
            compositeConverter.Converters.Add(multiReplaceConvert);

            // Appended after the multi-replace step, so it sits second in the chain. Moving it
            // ahead would change the order in which the two converters see the value.
            compositeConverter.Converters.Add(new UpdateArrayConverter());

            // Targets the button's current-item property by the name in
            // RibbonSplitButton.CurrentPropertyName. It reads the path "CurrentArray.Method" from
            // the "ArrayDataSource" entry of _dataTemplateResource. Because the binding is TwoWay,
            // a choice made on the button is pushed back to that path as well as read from it.
            triggerControl.BindingDatas[RibbonSplitButton.CurrentPropertyName]
                = CreateBindings(_dataTemplateResource[ "ArrayDataSource"], "CurrentArray.Method",
                                 null, compositeConverter, BindingMode.TwoWay);


            // The binding is set before the hand-over, so the button already carries it when
            // AddSupportControl receives it.
            AddSupportControl("AcPathArrayMethodSplitDropDown", triggerControl);

            // Unlike the first button, this one sets ShowImage to true. Its Tag is the string
            // "DEFAULTGIZMO", used as it stands.
            RibbonSplitButton triggerControl2 = new RibbonSplitButton()
            {
                ShowImage = true,
                Name = "DEFAULTGIZMO System Variable Drop-down",
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Standard,
                ShowText = true,
                Orientation = Orientation.Vertical,
                Tag = "DEFAULTGIZMO"
            };
            // The one variable Gizmo is reused for every lookup in this block and the next two.
            // This works because each item is added before the next lookup overwrites the
            // variable. Moving an assignment ahead of the previous Add would drop the earlier
            // item.
            RibbonItem Gizmo = GetControl("AcSubObjSelect1");
            if (Gizmo != null)
            {
                if (Gizmo != null)
                    triggerControl2.Items.Add(Gizmo);
            }
            // Example: if "AcSubObjSelect1" is not found but this key is, this item becomes the
            // first entry in the list instead of the second.
            Gizmo = GetControl("AcSubObjSelect2");
            if (Gizmo != null)
            {
                if (Gizmo != null)
                    triggerControl2.Items.Add(Gizmo);
            }
            Gizmo = GetControl("AcSubObjSelect3");
            if (Gizmo != null)
            {
                if (Gizmo != null)
                    triggerControl2.Items.Add(Gizmo);
            }
            // Three lookups feed this button, so its list holds between zero and three items,
            // depending on how many are found.
            AddSupportControl("AcDEFAULTGIZMOSplitButton", triggerControl2);


            // This button and the next reuse Gizmo from the block above. Only the values assigned
            // by their own lookups end up in their lists.
            RibbonSplitButton triggerControl3 = new RibbonSplitButton()
            {
                Name = "SUBOBJSELECTIONMODE System Variable Drop-down",
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Standard,
                ShowText = true,
                Orientation = Orientation.Vertical,
                Tag = "SUBOBJSELECTIONMODE"
            };
            // Five keys are looked up here, "AcSubObjSelect5" through "AcSubObjSelect9". The list
            // keeps that order, minus any key that is not found.
            Gizmo = GetControl("AcSubObjSelect5");
            if (Gizmo != null)
            {
                if (Gizmo != null)
                    triggerControl3.Items.Add(Gizmo);
            }
            Gizmo = GetControl("AcSubObjSelect6");
            if (Gizmo != null)
            {
                if (Gizmo != null)
                    triggerControl3.Items.Add(Gizmo);
            }
            Gizmo = GetControl("AcSubObjSelect7");
            if (Gizmo != null)
            {
                if (Gizmo != null)
                    triggerControl3.Items.Add(Gizmo);
            }
            Gizmo = GetControl("AcSubObjSelect8");
            if (Gizmo != null)
            {
                if (Gizmo != null)
                    triggerControl3.Items.Add(Gizmo);
            }
            Gizmo = GetControl("AcSubObjSelect9");
            if (Gizmo != null)
            {
                if (Gizmo != null)
                    triggerControl3.Items.Add(Gizmo);
            }
            // The key passed here differs from the Name given to the button. AddSupportControl
            // receives the key, while the Name stays on the button itself.
            AddSupportControl("AcSUBOBJSELECTIONMODESplitButton", triggerControl3);

            // Same shape as the previous two blocks, with three items looked up by keys ending in
            // 0, 1 and 2 and added in that order.
            RibbonSplitButton triggerControl4 = new RibbonSplitButton()
            {
                Name = "EXPORTEPLOTFORMAT System Variable Drop-down",
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Standard,
                ShowText = true,
                Orientation = Orientation.Vertical,
                Tag = "EXPORTEPLOTFORMAT"
            };
            Gizmo = GetControl("AcEXPORTEPLOTFORMAT0");
            if (Gizmo != null)
            {
                if (Gizmo != null)
                    triggerControl4.Items.Add(Gizmo);
            }
            Gizmo = GetControl("AcEXPORTEPLOTFORMAT1");
            if (Gizmo != null)
            {
                if (Gizmo != null)
                    triggerControl4.Items.Add(Gizmo);
            }
            Gizmo = GetControl("AcEXPORTEPLOTFORMAT2");
            if (Gizmo != null)
            {
                if (Gizmo != null)
                    triggerControl4.Items.Add(Gizmo);
            }
            // Hands over the last button that uses Gizmo; each later block uses its own variables.
            AddSupportControl("AcEXPORTEPLOTFORMATSplitDropDown", triggerControl4);

            // LoftedSolidSectionType

            RibbonSplitButton loftedButton = new RibbonSplitButton()
            {
                Name = "Section Type Split Button",
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Standard,
                ShowText = true,
                Orientation = Orientation.Vertical,
            };

            // This button sets no Tag, unlike most others here, so its Tag keeps whatever default
            // RibbonSplitButton gives it. Its items are added in the order plane, slice, boundary,
            // volume.
            RibbonItem plane = GetControl("SectionType_Plane");
            if (plane != null)
            {
                if (plane != null)
                    loftedButton.Items.Add(plane);
            }

            RibbonItem slice = GetControl("SectionType_Slice");
            if (slice != null)
            {
                if (slice != null)
                    loftedButton.Items.Add(slice);
            }

            RibbonItem boundary = GetControl("SectionType_Boundary");
            if (boundary != null)
            {
                if (boundary != null)
                    loftedButton.Items.Add(boundary);
            }

            RibbonItem Volumeitem = GetControl("SectionType_Volume");
            if (Volumeitem != null)
            {
                if (Volumeitem != null)
                    loftedButton.Items.Add(Volumeitem);
            }

            AddSupportControl("AcSectionTypeDropDown", loftedButton);

            // Point Cloud Styles
            RibbonSplitButton cloudButton = new RibbonSplitButton()
            {
                Name = "Point Cloud Stylizaton Split Button",
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Standard,
                ShowText = true,
                Orientation = Orientation.Vertical,
                Tag = "POINTCLOUD"
            };

            // The four stylization items use keys ending in "1". Each is added only if found, in
            // the order RGB, object, normal, intensity.
            RibbonItem cloudRgb = GetControl("Stylization_RGB1");
            if (cloudRgb != null)
            {
                if (cloudRgb != null)
                    cloudButton.Items.Add(cloudRgb);
            }

            RibbonItem cloudObject = GetControl("Stylization_Object1");
            if (cloudObject != null)
            {
                if (cloudObject != null)
                    cloudButton.Items.Add(cloudObject);
            }

            RibbonItem cloudNormal = GetControl("Stylization_Normal1");
            if (cloudNormal != null)
            {
                if (cloudNormal != null)
                    cloudButton.Items.Add(cloudNormal);
            }

            RibbonItem cloudIntensity = GetControl("Stylization_Intensity1");
            if (cloudIntensity != null)
            {
                if (cloudIntensity != null)
                    cloudButton.Items.Add(cloudIntensity);
            }
            AddSupportControl("AcPointCloudStylizatonDropDown", cloudButton);

            // Like the section-type button, this one sets no Tag. Its three items are added in the
            // order always on, on when selected, always off.
            RibbonSplitButton cloudButton1 = new RibbonSplitButton()
            {
                Name = "Point Cloud Boundary",
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Standard,
                ShowText = true,
                Orientation = Orientation.Vertical,
            };

            RibbonItem alwaysOnItem = GetControl("Always_On");
            if (alwaysOnItem != null)
            {
                if (alwaysOnItem != null)
                    cloudButton1.Items.Add(alwaysOnItem);
            }

            RibbonItem onWhenSelectedItem = GetControl("On_When_Selected");
            if (onWhenSelectedItem != null)
            {
                if (onWhenSelectedItem != null)
                    cloudButton1.Items.Add(onWhenSelectedItem);
            }

            RibbonItem alwaysOffItem = GetControl("Always_Off");
            if (alwaysOffItem != null)
            {
                if (alwaysOffItem != null)
                    cloudButton1.Items.Add(alwaysOffItem);
            }
            AddSupportControl("AcPointCloudBoundaryDropDown", cloudButton1);

            // The items for this button are looked up by keys that contain spaces, such as
            // "Clipping Boundary Rectangular". GetControl receives them exactly as written.
            RibbonSplitButton cloudButton2 = new RibbonSplitButton()
            {
                Name = "Point Cloud Create Clip Button",
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Standard,
                ShowText = true,
                Orientation = Orientation.Vertical,
                Tag = "POINTCLOUD"
            };

            RibbonItem rectangularItem = GetControl("Clipping Boundary Rectangular");
            if (rectangularItem != null)
            {
                if (rectangularItem != null)
                    cloudButton2.Items.Add(rectangularItem);
            }

            RibbonItem polygonalItem = GetControl("Clipping Boundary Polygonal");
            if (polygonalItem != null)
            {
                if (polygonalItem != null)
                    cloudButton2.Items.Add(polygonalItem);
            }

            RibbonItem objectItem = GetControl("Clipping Boundary Object");
            if (objectItem != null)
            {
                if (objectItem != null)
                    cloudButton2.Items.Add(objectItem);
            }
            AddSupportControl("AcPointCloudCreateClipButton", cloudButton2);

            // The five items are interleaved by key: TrueColor0, ByColor0, TrueColor1, ByColor1,
            // TrueColor2. The list follows that order rather than grouping the items by kind.
            RibbonSplitButton cloudButton3 = new RibbonSplitButton()
            {
                Name = "Point Cloud Intensity Scheme Split Button",
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Standard,
                ShowText = true,
                Orientation = Orientation.Vertical,
                Tag = "POINTCLOUD"
            };

            RibbonItem intensity1 = GetControl("PointCloudColorTrueColor0");
            if (intensity1 != null)
            {
                if (intensity1 != null)
                    cloudButton3.Items.Add(intensity1);
            }

            RibbonItem intensity2 = GetControl("PointCloudColorByColor0");
            if (intensity2 != null)
            {
                if (intensity2 != null)
                    cloudButton3.Items.Add(intensity2);
            }

            RibbonItem intensity3 = GetControl("PointCloudColorTrueColor1");
            if (intensity3 != null)
            {
                if (intensity3 != null)
                    cloudButton3.Items.Add(intensity3);
            }

            RibbonItem intensity4 = GetControl("PointCloudColorByColor1");
            if (intensity4 != null)
            {
                if (intensity4 != null)
                    cloudButton3.Items.Add(intensity4);
            }

            RibbonItem intensity5 = GetControl("PointCloudColorTrueColor2");
            if (intensity5 != null)
            {
                if (intensity5 != null)
                    cloudButton3.Items.Add(intensity5);
            }
            // With every lookup found the list holds five entries. Each missing key shifts the
            // later entries up by one place.
            AddSupportControl("AcPointCloudIntensityStyleDropDown", cloudButton3);

            // This button takes two items only. Their keys have no numeric suffix, so they are
            // different strings from the suffixed keys looked up for the previous button.
            RibbonSplitButton cloudButton4 = new RibbonSplitButton()
            {
                Name = "Point Cloud Color Split Button",
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Standard,
                ShowText = true,
                Orientation = Orientation.Vertical,
                Tag = "POINTCLOUD"
            };

            RibbonItem cloudColor1 = GetControl("PointCloudColorTrueColor");
            if (cloudColor1 != null)
            {
                if (cloudColor1 != null)
                    cloudButton4.Items.Add(cloudColor1);
            }
            RibbonItem cloudColor2 = GetControl("PointCloudColorByColor");
            if (cloudColor2 != null)
            {
                if (cloudColor2 != null)
                    cloudButton4.Items.Add(cloudColor2);
            }
            AddSupportControl("AcPointCloudColorSplitDropDown", cloudButton4);

            // This button differs from the rest: IsSplit and IsSynchronizedWithCurrentItem are
            // false and its Text is fixed to "Set Viewports". Its ToolTip is read from
            // _ribbonToolTip under "ToolTip_AcViewPortList" while the button is being built.
            RibbonSplitButton triggerControl5 = new RibbonSplitButton()
            {
                Name = "Viewport Configurations List",
                IsSynchronizedWithCurrentItem = false,
                Text = "Set Viewports",
                IsSplit = false,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Standard,
                ShowText = true,
                ShowImage = true,
                Orientation = Orientation.Vertical,
                Tag = "VPORTS",
                ToolTip = _ribbonToolTip["ToolTip_AcViewPortList"]
            };
            // Twelve lookups follow, all through the one variable ribbonViewport. Each found item
            // is added before the next assignment replaces it, so the list keeps the key order
            // written below, from "AcViewports_Single" to "AcViewports_FourLeft".
            RibbonItem ribbonViewport = GetControl("AcViewports_Single");
            if (ribbonViewport != null)
            {
                if (ribbonViewport != null)
                    triggerControl5.Items.Add(ribbonViewport);
            }
            ribbonViewport = GetControl("AcViewports_TwoVertical");
            if (ribbonViewport != null)
            {
                if (ribbonViewport != null)
                    triggerControl5.Items.Add(ribbonViewport);
            }
            ribbonViewport = GetControl("AcViewports_TwoHorizontal");
            if (ribbonViewport != null)
            {
                if (ribbonViewport != null)
                    triggerControl5.Items.Add(ribbonViewport);
            }
            ribbonViewport = GetControl("AcViewports_ThreeRight");
            if (ribbonViewport != null)
            {
                if (ribbonViewport != null)
                    triggerControl5.Items.Add(ribbonViewport);
            }
            ribbonViewport = GetControl("AcViewports_ThreeLeft");
            if (ribbonViewport != null)
            {
                if (ribbonViewport != null)
                    triggerControl5.Items.Add(ribbonViewport);
            }
            ribbonViewport = GetControl("AcViewports_ThreeAbove");
            if (ribbonViewport != null)
            {
                if (ribbonViewport != null)
                    triggerControl5.Items.Add(ribbonViewport);
            }
            ribbonViewport = GetControl("AcViewports_ThreeBelow");
            if (ribbonViewport != null)
            {
                if (ribbonViewport != null)
                    triggerControl5.Items.Add(ribbonViewport);
            }
            ribbonViewport = GetControl("AcViewports_ThreeVertical");
            if (ribbonViewport != null)
            {
                if (ribbonViewport != null)
                    triggerControl5.Items.Add(ribbonViewport);
            }
            ribbonViewport = GetControl("AcViewports_ThreeHorizontal");
            if (ribbonViewport != null)
            {
                if (ribbonViewport != null)
                    triggerControl5.Items.Add(ribbonViewport);
            }
            ribbonViewport = GetControl("AcViewports_FourEqual");
            if (ribbonViewport != null)
            {
                if (ribbonViewport != null)
                    triggerControl5.Items.Add(ribbonViewport);
            }
            ribbonViewport = GetControl("AcViewports_FourRight");
            if (ribbonViewport != null)
            {
                if (ribbonViewport != null)
                    triggerControl5.Items.Add(ribbonViewport);
            }
            ribbonViewport = GetControl("AcViewports_FourLeft");
            if (ribbonViewport != null)
            {
                if (ribbonViewport != null)
                    triggerControl5.Items.Add(ribbonViewport);
            }
            // With all twelve keys found the list has twelve entries. Each missing key lowers the
            // count by one and moves later entries up.
            AddSupportControl("AcViewPortList", triggerControl5);

            // Only Name, Tag, IsSynchronizedWithCurrentItem, IsSplit, ShowText and ShowImage are
            // set here. ListStyle, Size and Orientation therefore keep the defaults of
            // RibbonSplitButton rather than the values the other buttons set.
            RibbonSplitButton cloudButton5 = new RibbonSplitButton()
            {
                Name = "Create Viewports Drop-down",
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ShowText = true,
                ShowImage = true,
                Tag = "POINTCLOUD"
            };

            // The keys "Rectangular", "Polygonal" and "From Object" are plain words with no
            // prefix. Their items are added in that order when found.
            RibbonItem cloudRectangular = GetControl("Rectangular");
            if (cloudRectangular != null)
            {
                if (cloudRectangular != null)
                    cloudButton5.Items.Add(cloudRectangular);
            }

            RibbonItem cloudPoly = GetControl("Polygonal");
            if (cloudPoly != null)
            {
                if (cloudPoly != null)
                    cloudButton5.Items.Add(cloudPoly);
            }

            RibbonItem cloudFromObj = GetControl("From Object");
            if (cloudFromObj != null)
            {
                if (cloudFromObj != null)
                    cloudButton5.Items.Add(cloudFromObj);
            }
            AddSupportControl("AcCreateViewportDropdown", cloudButton5);


            // This method adds no items to this button or the next one. Both are passed to
            // AddSupportControl empty and use the large size instead of standard.
            RibbonSplitButton geoTriggerControl1 = new RibbonSplitButton()
            {
                Name = "Ribbon Live Map Drop-down",
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Large,
                ShowText = true,
                Orientation = Orientation.Vertical,
                Tag = "GEOMAPMODE"
            };
            AddSupportControl("AcGeoShowMapDataBoundDropDown", geoTriggerControl1);


            // Configured the same way as the previous button apart from its Name and Tag.
            RibbonSplitButton geoTriggerControl2 = new RibbonSplitButton()
            {
                Name = "Ribbon Live Map Snap Shot Drop-down",
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Large,
                ShowText = true,
                Orientation = Orientation.Vertical,
                Tag = "GEOMAPIMAGE"
            };
            AddSupportControl("AcGeoSnapShotDropDown", geoTriggerControl2);

            // This variable differs from triggerControl5 above only in the case of its first
            // letter. C# treats the two as separate variables, so this block leaves the viewport
            // list untouched.
            RibbonSplitButton TriggerControl5 = new RibbonSplitButton()
            {
                Name = "Ribbon Split Button Enabled For PS",
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Large,
                ShowText = true,
                Orientation = Orientation.Vertical,
                Tag = "VPORTS"
            };

            // Handed over with no items and no bindings. Its Tag "VPORTS" is the same as that of
            // the viewport list and of the next button.
            AddSupportControl("AcRibbonSplitButtonEnabledForPS", TriggerControl5);

            // This button gets no Name. It is the only button in the method whose enabled state is
            // bound.
            RibbonSplitButton ribbonSplit = new RibbonSplitButton()
            {
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Large,
                ShowText = true,
                Orientation = Orientation.Vertical,
                Tag = "VPORTS"
            };

            // IsEnabled is bound OneWay to the value at "SystemVariables[TILEMODE].Value" in
            // Application.UIBindings, passed through ControlIsEnableConverter. Changes to that
            // value update the button, but the button never writes back to it.
            ribbonSplit.BindingDatas[RibbonItem.IsEnabledPropertyName]
                = CreateBindings(Application.UIBindings, "SystemVariables[TILEMODE].Value",
                                 null, new ControlIsEnableConverter(), BindingMode.OneWay);
            AddSupportControl("AcLockLayout", ribbonSplit);


            // The last button has no Name, ShowImage on and Tag "NAVICUBE". No items are added
            // before it is handed over under "AcNcModeSplitDropDown".
            RibbonSplitButton triggerControl6 = new RibbonSplitButton()
            {
                ShowImage = true,
                IsSynchronizedWithCurrentItem = true,
                IsSplit = true,
                ListStyle = RibbonSplitButtonListStyle.List,
                Size = RibbonItemSize.Standard,
                ShowText = true,
                Orientation = Orientation.Vertical,
                Tag = "NAVICUBE"
            };
            AddSupportControl("AcNcModeSplitDropDown", triggerControl6);
        }
    }
}
