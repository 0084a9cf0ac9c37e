/*
 * Creates the RibbonCommandButton items that stand for single choices of a setting and registers
 * each one through AddSupportControl. The families are path array method, transparency method,
 * gizmo and sub-object filter, export format, point cloud stylization, boundary and color,
 * lighting units, sky status, material mode, attribute mode and UCS icon display. Most buttons
 * follow one pattern: Id and Text, Standard size, horizontal orientation, a SystemVariableValue
 * taken from _commonVariable by a Short key, a tooltip from _ribbonToolTip, and image bindings to
 * ObservableThemedImageSource.Instance stored in BindingDatas. Within a family, buttons mainly
 * differ in their Short key and images. The method ends with two bare RibbonCommandButtons and a
 * plain RibbonButton wired to an exit command.
 */
using System;
using System.ComponentModel;

using System.Diagnostics.CodeAnalysis;
using System.Security.Policy;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Solvania.Renvevel.Ribbon;

namespace Solvania.Renvevel.Internal
{
    internal partial class RibbonSupport
    {
        /// <summary>
        /// Steps run strictly in sequence: each button is fully configured and its images bound
        /// before AddSupportControl registers it. Every registration key is a literal string,
        /// sometimes equal to Id and sometimes not; for example, Id AcPathArrayMethodDivide is
        /// registered as AcPathArrayMethodDivideCommandButton.
        /// </summary>
        private void InitRibbonCommandButtonControl()
        {
            // Divide and Measure form a pair told apart by SystemVariableValue: Short0 for Divide
            // and Short1 for Measure. Text is looked up in ResStrHelper by resource key rather
            // than written as a literal. ShowText is false, as it is for most buttons in this
            // method.
            RibbonCommandButton ribbonCommandButton148 = new RibbonCommandButton()
            {
                Id = "AcPathArrayMethodDivide",
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Divide"],
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                SystemVariableValue = _commonVariable["Short0"],
                ToolTip = _ribbonToolTip["ToolTip_AcPathArrayDivideMethod"]
            };
            // The 16 and 32 variants of the same image name go to Image and LargeImage
            // respectively. Every image binding in this method repeats this call shape: null for
            // the two middle arguments and BindingMode.Default.
            ribbonCommandButton148.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYMETHODDIVIDE]", null, null, BindingMode.Default);
            ribbonCommandButton148.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYMETHODDIVIDE]", null, null, BindingMode.Default);
            // The registration key adds a CommandButton suffix to the Id; the Measure button below
            // follows the same scheme.
            AddSupportControl("AcPathArrayMethodDivideCommandButton", ribbonCommandButton148);

            // Matches the Divide button field for field except for Id, resource key, tooltip key,
            // image names and SystemVariableValue. Short1 here against Short0 there is the value
            // that separates the two choices.
            RibbonCommandButton ribbonCommandButton149 = new RibbonCommandButton()
            {
                Id = "AcPathArrayMethodMeasure",
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["RibbonControl_Array_Measure"],
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                SystemVariableValue = _commonVariable["Short1"],
                ToolTip = _ribbonToolTip["ToolTip_AcPathArrayMeasureMethod"]
            };
            ribbonCommandButton149.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_ARRAYMETHODMEASURE]", null, null, BindingMode.Default);
            ribbonCommandButton149.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_ARRAYMETHODMEASURE]", null, null, BindingMode.Default);
            AddSupportControl("AcPathArrayMethodMeasureCommandButton", ribbonCommandButton149);

            // The three transparency-method buttons take Short0, Short1 and Short2 in order: by
            // layer, by block, by value. They set IsToolTipEnabled false, assign no ToolTip, and
            // use their Id as their registration key.
            RibbonCommandButton ribbonCommandButton150 = new RibbonCommandButton()
            {
                Id = "AcTransparencyMethod0_ByLayer",
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["RibbonControl_TransparencyMethod_ComboxItem0_Header"],
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short0"],
                IsToolTipEnabled = false,
                IsVisible = true
            };
            // Each transparency button gets its own image pair (BYLAYER, BYBLOCK, BYVALUE) rather
            // than a shared one.
            ribbonCommandButton150.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_TRANS_BYLAYER]", null, null, BindingMode.Default);
            ribbonCommandButton150.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_TRANS_BYLAYER]", null, null, BindingMode.Default);
            AddSupportControl("AcTransparencyMethod0_ByLayer", ribbonCommandButton150);

            // By Block takes Short1. The header resource keys ComboxItem0 to ComboxItem2 of this
            // family line up with Short0 to Short2 in the same order.
            RibbonCommandButton ribbonCommandButton151 = new RibbonCommandButton()
            {
                Id = "AcTransparencyMethod1_ByBlock",
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["RibbonControl_TransparencyMethod_ComboxItem1_Header"],
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short1"],
                IsToolTipEnabled = false,
                IsVisible = true
            };
            ribbonCommandButton151.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_TRANS_BYBLOCK]", null, null, BindingMode.Default);
            ribbonCommandButton151.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_TRANS_BYBLOCK]", null, null, BindingMode.Default);
            AddSupportControl("AcTransparencyMethod1_ByBlock", ribbonCommandButton151);

            // By Value ends the family with Short2. Like its two siblings it sets IsVisible true
            // explicitly, which no other button in this method does.
            RibbonCommandButton ribbonCommandButton152 = new RibbonCommandButton()
            {
                Id = "AcTransparencyMethod2_TransparencyValue",
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["RibbonControl_TransparencyMethod_ComboxItem2_Header"],
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short2"],
                IsToolTipEnabled = false,
                IsVisible = true
            };
            ribbonCommandButton152.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_HATCH_TRANS_BYVALUE]", null, null, BindingMode.Default);
            ribbonCommandButton152.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_HATCH_TRANS_BYVALUE]", null, null, BindingMode.Default);
            AddSupportControl("AcTransparencyMethod2_TransparencyValue", ribbonCommandButton152);

            // The four gizmo buttons carry Short0 to Short3 in order: Move, Rotate, Scale, then no
            // gizmo. They, and every button from here through PointCloudColorByColor, bind
            // FRAME_VARIES images, so the images do not tell these buttons apart.
            RibbonCommandButton ribbonCommandButton155 = new RibbonCommandButton()
            {
                Id = "AcSubObjSelect0",
                Text = "Move&#xD;Gizmo",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short0"],
                ToolTip = _ribbonToolTip["ToolTip_AcDefaultGizmoMove"]
            };
            ribbonCommandButton155.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton155.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("AcSubObjSelect0", ribbonCommandButton155);

            // Rotate takes Short1 and the ToolTip_AcDefaultGizmoRotate key. Apart from Id, Text,
            // tooltip and value, it matches the Move button field for field.
            RibbonCommandButton ribbonCommandButton156 = new RibbonCommandButton()
            {
                Id = "AcSubObjSelect1",
                Text = "Rotate&#xD;Gizmo",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short1"],
                ToolTip = _ribbonToolTip["ToolTip_AcDefaultGizmoRotate"]
            };
            ribbonCommandButton156.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton156.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("AcSubObjSelect1", ribbonCommandButton156);

            // Scale takes Short2. As throughout this method, the number in the local variable's
            // name (160) has no relation to the Id suffix or the Short key.
            RibbonCommandButton ribbonCommandButton160 = new RibbonCommandButton()
            {
                Id = "AcSubObjSelect2",
                Text = "Scale&#xD;Gizmo",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short2"],
                ToolTip = _ribbonToolTip["ToolTip_AcDefaultGizmoScale"]
            };
            ribbonCommandButton160.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton160.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("AcSubObjSelect2", ribbonCommandButton160);

            // No Gizmo ends the family at Short3. Its registration key equals its Id, as it does
            // for the other three gizmo buttons.
            RibbonCommandButton ribbonCommandButton161 = new RibbonCommandButton()
            {
                Id = "AcSubObjSelect3",
                Text = "No&#xD;Gizmo",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short3"],
                ToolTip = _ribbonToolTip["ToolTip_AcDefaultGizmoNoGizmo"]
            };
            ribbonCommandButton161.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton161.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("AcSubObjSelect3", ribbonCommandButton161);

            // The sub-object filter family starts again at Short0: No Filter Short0, Vertex
            // Short1, Edge Short2, Face Short3, Solid History Short4, Drawing View Component
            // Short5. Short keys therefore repeat across families, and a Short value identifies a
            // button only within its own family. Tooltip keys run ToolTip_AcSubObjSelect0 to 5
            // while Ids run AcSubObjSelect4 to 9, an offset of four; for example, Id
            // AcSubObjSelect4 uses tooltip key AcSubObjSelect0.
            RibbonCommandButton ribbonCommandButton162 = new RibbonCommandButton()
            {
                Id = "AcSubObjSelect4",
                Text = "No Filter",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short0"],
                ToolTip = _ribbonToolTip["ToolTip_AcSubObjSelect0"]
            };
            ribbonCommandButton162.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton162.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("AcSubObjSelect4", ribbonCommandButton162);

            // Vertex takes Short1, and Edge and Face below take Short2 and Short3, so within this
            // family the value rises by one per button in declaration order.
            RibbonCommandButton ribbonCommandButton163 = new RibbonCommandButton()
            {
                Id = "AcSubObjSelect5",
                Text = "Vertex",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short1"],
                ToolTip = _ribbonToolTip["ToolTip_AcSubObjSelect1"]
            };
            ribbonCommandButton163.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton163.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("AcSubObjSelct5", ribbonCommandButton163);

            // Configured by separate assignments instead of an object initializer. The resulting
            // state is the same, and the image bindings are still set after the properties, as in
            // the other buttons.
            RibbonCommandButton ribbonCommandButton164 = new RibbonCommandButton();
            ribbonCommandButton164.Id = "AcSubObjSelect6";
            ribbonCommandButton164.Text = "Edge";
            ribbonCommandButton164.Orientation = System.Windows.Controls.Orientation.Horizontal;
            ribbonCommandButton164.Size = Solvania.Windows.RibbonItemSize.Standard;
            ribbonCommandButton164.ShowText = false;
            ribbonCommandButton164.SystemVariableValue = _commonVariable["Short2"];
            ribbonCommandButton164.ToolTip = _ribbonToolTip["ToolTip_AcSubObjSelect2"];
            ribbonCommandButton164.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton164.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("AcSubObjSelct6", ribbonCommandButton164);

            RibbonCommandButton ribbonCommandButton165 = new RibbonCommandButton()
            {
                Id = "AcSubObjSelect7",
                Text = "Face",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short3"],
                ToolTip = _ribbonToolTip["ToolTip_AcSubObjSelect3"]
            };
            ribbonCommandButton165.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton165.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("AcSubObjSelct7", ribbonCommandButton165);

            // Solid History takes Short4, one past Face.
            RibbonCommandButton ribbonCommandButton167 = new RibbonCommandButton()
            {
                Id = "AcSubObjSelect8",
                Text = "Solid History",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short4"],
                ToolTip = _ribbonToolTip["ToolTip_AcSubObjSelect4"]
            };
            ribbonCommandButton167.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton167.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("AcSubObjSelct8", ribbonCommandButton167);

            // Drawing View Component takes Short5, the highest Short key used anywhere in this
            // method.
            RibbonCommandButton ribbonCommandButton170 = new RibbonCommandButton()
            {
                Id = "AcSubObjSelect9",
                Text = "Drawing View&#xD;Component",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short5"],
                ToolTip = _ribbonToolTip["ToolTip_AcSubObjSelect5"]
            };
            ribbonCommandButton170.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton170.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("AcSubObjSelct9", ribbonCommandButton170);

            // The three export buttons all use Text "Export" and are told apart by Name (DWFx,
            // DWF, PDF) and by SystemVariableValue. The values run against declaration order: DWFx
            // Short2, DWF Short1, PDF Short0. Unlike most neighbours, these buttons set
            // IsToolTipEnabled true explicitly.
            RibbonCommandButton ribbonCommandButton171 = new RibbonCommandButton()
            {
                Id = "AcEXPORTEPLOTFORMAT0",
                Text = "Export",
                Name = "DWFx",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                IsToolTipEnabled = true,
                SystemVariableValue = _commonVariable["Short2"],
                ToolTip = _ribbonToolTip["ToolTip_AcExportDWFX"]
            };
            ribbonCommandButton171.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton171.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("AcEXPORTEPLOTFORMAT0", ribbonCommandButton171);

            // DWF takes Short1, between DWFx with Short2 and PDF with Short0.
            RibbonCommandButton ribbonCommandButton172 = new RibbonCommandButton()
            {
                Id = "AcEXPORTEPLOTFORMAT1",
                Text = "Export",
                Name = "DWF",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                IsToolTipEnabled = true,
                SystemVariableValue = _commonVariable["Short1"],
                ToolTip = _ribbonToolTip["ToolTip_AcExportDWF"]
            };
            ribbonCommandButton172.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton172.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("AcEXPORTEPLOTFORMAT1", ribbonCommandButton172);

            // PDF closes the export family with Short0. Its registration key equals its Id, as do
            // the keys of its two siblings.
            RibbonCommandButton ribbonCommandButton173 = new RibbonCommandButton()
            {
                Id = "AcEXPORTEPLOTFORMAT2",
                Text = "Export",
                Name = "PDF",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                IsToolTipEnabled = true,
                SystemVariableValue = _commonVariable["Short0"],
                ToolTip = _ribbonToolTip["ToolTip_AcExportPDF"]
            };
            ribbonCommandButton173.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton173.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("AcEXPORTEPLOTFORMAT2", ribbonCommandButton173);

            // Four point cloud stylization choices, Scan Colors, Object Color, Normal and
            // Intensity, take Short0 to Short3 in declaration order, each with its own tooltip
            // key.
            RibbonCommandButton ribbonCommandButton178 = new RibbonCommandButton()
            {
                Id = "Stylization_RGB1",
                Text = "Scan Colors",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short0"],
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudStylization_rgb"]
            };
            ribbonCommandButton178.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton178.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("Stylization_RGB1", ribbonCommandButton178);

            // Object Color takes Short1 and the tooltip key ending in _object.
            RibbonCommandButton ribbonCommandButton179 = new RibbonCommandButton()
            {
                Id = "Stylization_Object2",
                Text = "Object Color",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short1"],
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudStylization_object"]
            };
            ribbonCommandButton179.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton179.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("Stylization_Object1", ribbonCommandButton179);


            // Normal takes Short2, and Intensity, next, takes Short3.
            RibbonCommandButton ribbonCommandButton180 = new RibbonCommandButton()
            {
                Id = "Stylization_Normal1",
                Text = "Normal",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short2"],
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudStylization_normal"]
            };
            ribbonCommandButton180.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton180.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("Stylization_Normal1", ribbonCommandButton180);

            RibbonCommandButton ribbonCommandButton181 = new RibbonCommandButton()
            {
                Id = "Stylization_Intensity1",
                Text = "Intensity",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short3"],
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudStylization_intensity"]
            };
            ribbonCommandButton181.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton181.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("Stylization_Intensity1", ribbonCommandButton181);

            // Always On and Always Off are the only RibbonCommandButtons in this method with
            // ShowText true. Always On carries Short0 and uses its Id as its registration key.
            RibbonCommandButton ribbonCommandButton182 = new RibbonCommandButton()
            {
                Id = "Always_On",
                Text = "Always On",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = true,
                SystemVariableValue = _commonVariable["Short0"],
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudBoundaryToggleButton2"]
            };
            ribbonCommandButton182.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton182.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("Always_On", ribbonCommandButton182);

            // Always Off keeps the same FRAME_VARIES pair as Always On. It differs in Id, Text,
            // tooltip key, and Short2 in place of Short0.
            RibbonCommandButton ribbonCommandButton183 = new RibbonCommandButton()
            {
                Id = "Always_Off",
                Text = "Always Off",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = true,
                SystemVariableValue = _commonVariable["Short2"],
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudBoundaryToggleToolTip_AcPointCloudBoundaryToggleButton0Button1"]
            };
            ribbonCommandButton183.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton183.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("Always_Off", ribbonCommandButton183);

            // The three clipping boundary buttons set neither SystemVariableValue nor ToolTip, and
            // their Ids contain spaces. Each Id is reused unchanged as the registration key, so
            // the key passed to AddSupportControl contains those spaces too.
            RibbonCommandButton ribbonCommandButton184 = new RibbonCommandButton()
            {
                Id = "Clipping Boundary Rectangular",
                Text = "Rectangular",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false
            };
            ribbonCommandButton184.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton184.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("Clipping Boundary Rectangular", ribbonCommandButton184);

            // Polygonal, and Select Polyline below, match the Rectangular button apart from Id and
            // Text. None of the three sets IsToolTipEnabled.
            RibbonCommandButton ribbonCommandButton185 = new RibbonCommandButton()
            {
                Id = "Clipping Boundary Polygonal",
                Text = "Polygonal",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false
            };
            ribbonCommandButton185.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton185.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("Clipping Boundary Polygonal", ribbonCommandButton185);

            RibbonCommandButton ribbonCommandButton186 = new RibbonCommandButton()
            {
                Id = "Clipping Boundary Object",
                Text = "Select Polyline",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false
            };
            ribbonCommandButton186.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton186.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("Clipping Boundary Object", ribbonCommandButton186);

            // Five color scheme choices, Grayscale, Spectrum, and single red, green and blue, take
            // Short0 to Short4 in order. All five share the tooltip key
            // ToolTip_AcPointCloudColorSchemeSplitButton, so their tooltips do not distinguish
            // them. Their Ids alternate between the TrueColor and ByColor prefixes with a rising
            // suffix, and each Id is also its registration key.
            RibbonCommandButton ribbonCommandButton187 = new RibbonCommandButton()
            {
                Id = "PointCloudColorTrueColor0",
                Text = "Grayscale",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short0"],
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudColorSchemeSplitButton"]
            };
            ribbonCommandButton187.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton187.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("PointCloudColorTrueColor0", ribbonCommandButton187);

            // Spectrum takes Short1 and carries the same tooltip key as Grayscale.
            RibbonCommandButton ribbonCommandButton188 = new RibbonCommandButton()
            {
                Id = "PointCloudColorByColor0",
                Text = "Spectrum",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short1"],
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudColorSchemeSplitButton"]
            };
            ribbonCommandButton188.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton188.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("PointCloudColorByColor0", ribbonCommandButton188);

            // Red takes Short2, green below takes Short3 and blue takes Short4, continuing the
            // sequence started by Grayscale.
            RibbonCommandButton ribbonCommandButton1902 = new RibbonCommandButton()
            {
                Id = "PointCloudColorTrueColor1",
                Text = "Single Color (Red)",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short2"],
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudColorSchemeSplitButton"]
            };
            ribbonCommandButton1902.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton1902.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("PointCloudColorTrueColor1", ribbonCommandButton1902);

            RibbonCommandButton ribbonCommandButton1903 = new RibbonCommandButton()
            {
                Id = "PointCloudColorByColor1",
                Text = "Single Color (Green)",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short3"],
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudColorSchemeSplitButton"]
            };
            ribbonCommandButton1903.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton1903.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("PointCloudColorByColor1", ribbonCommandButton1903);

            RibbonCommandButton ribbonCommandButton1904 = new RibbonCommandButton()
            {
                Id = "PointCloudColorTrueColor2",
                Text = "Single Color (Blue)",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short4"],
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudColorSchemeSplitButton"]
            };
            ribbonCommandButton1904.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton1904.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("PointCloudColorTrueColor2", ribbonCommandButton1904);

            // Two further buttons, TrueColor and ByColor without a suffix, carry Short0 and Short1
            // and have no Text. They use the tooltip key ToolTip_AcPointCloudColorSplitButton
            // rather than the scheme key of the five buttons above.
            RibbonCommandButton ribbonCommandButton1905 = new RibbonCommandButton()
            {
                Id = "PointCloudColorTrueColor",
                Text = "",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short0"],
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudColorSplitButton"]
            };
            ribbonCommandButton1905.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton1905.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("PointCloudColorTrueColor", ribbonCommandButton1905);

            RibbonCommandButton ribbonCommandButton1906 = new RibbonCommandButton()
            {
                Id = "PointCloudColorByColor",
                Text = "",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short1"],
                ToolTip = _ribbonToolTip["ToolTip_AcPointCloudColorSplitButton"]
            };
            ribbonCommandButton1906.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            ribbonCommandButton1906.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_FRAME_VARIES]", null, null, BindingMode.Default);
            AddSupportControl("PointCloudColorByColor", ribbonCommandButton1906);

            // The lighting units pair starts at Short1: American takes Short1 and International
            // takes Short2. From here on, each button binds images named for its own option
            // instead of the shared FRAME_VARIES pair.
            RibbonCommandButton ribbonCommandButton191 = new RibbonCommandButton()
            {
                Id = "AcLightingUnits1",
                Text = "American lighting units",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short1"],
                ToolTip = _ribbonToolTip["ToolTip_AcLightingUnits1"]
            };
            ribbonCommandButton191.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_AMERICAN_UNITS]", null, null, BindingMode.Default);
            ribbonCommandButton191.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_AMERICAN_UNITS]", null, null, BindingMode.Default);
            AddSupportControl("AcLightingUnits1", ribbonCommandButton191);

            // International binds the INTERNATIONALLIGHTINGUNITS images, with the 16 variant on
            // Image and the 32 variant on LargeImage.
            RibbonCommandButton ribbonCommandButton192 = new RibbonCommandButton()
            {
                Id = "AcLightingUnits2",
                Text = "International lighting units",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short2"],
                ToolTip = _ribbonToolTip["ToolTip_AcLightingUnits2"]
            };
            ribbonCommandButton192.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_INTERNATIONALLIGHTINGUNITS]", null, null, BindingMode.Default);
            ribbonCommandButton192.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_INTERNATIONALLIGHTINGUNITS]", null, null, BindingMode.Default);
            AddSupportControl("AcLightingUnits2", ribbonCommandButton192);

            // Sky Off, Sky Background and Sky Background and Illumination take Short0, Short1 and
            // Short2 in order. Each has its own tooltip key and image pair, numbered like its Id.
            RibbonCommandButton ribbonCommandButton193 = new RibbonCommandButton()
            {
                Id = "AcSkyStatus0",
                Text = "Sky Off",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short0"],
                ToolTip = _ribbonToolTip["ToolTip_AcSkyStatus0"]
            };
            ribbonCommandButton193.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_SKYLIGHT_OFF]", null, null, BindingMode.Default);
            ribbonCommandButton193.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_SKYLIGHT_OFF]", null, null, BindingMode.Default);
            AddSupportControl("AcSkyStatus0", ribbonCommandButton193);

            RibbonCommandButton ribbonCommandButton194 = new RibbonCommandButton()
            {
                Id = "AcSkyStatus1",
                Text = "Sky Background",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short1"],
                ToolTip = _ribbonToolTip["ToolTip_AcSkyStatus1"]
            };
            ribbonCommandButton194.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_SKYLIGHT_BACKGROUND]", null, null, BindingMode.Default);
            ribbonCommandButton194.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_SKYLIGHT_BACKGROUND]", null, null, BindingMode.Default);
            AddSupportControl("AcSkyStatus1", ribbonCommandButton194);

            RibbonCommandButton ribbonCommandButton195 = new RibbonCommandButton()
            {
                Id = "AcSkyStatus2",
                Text = "Sky Background and Illumination",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short2"],
                ToolTip = _ribbonToolTip["ToolTip_AcSkyStatus2"]
            };
            ribbonCommandButton195.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_SKYLIGHT_ILLUMINATION]", null, null, BindingMode.Default);
            ribbonCommandButton195.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_SKYLIGHT_ILLUMINATION]", null, null, BindingMode.Default);
            AddSupportControl("AcSkyStatus2", ribbonCommandButton195);

            // Materials/Textures Off takes Short0 and binds the MATERIALS_OFF pair. Its Text holds
            // the literal &#xD; characters, as the gizmo texts do.
            RibbonCommandButton ribbonCommandButton196 = new RibbonCommandButton()
            {
                Id = "AcVsMaterialMode0",
                Text = "Materials /&#xD;Textures Off",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short0"],
                ToolTip = _ribbonToolTip["ToolTip_AcVSMATERIALMODEDataBoundDropDown_0"]
            };
            ribbonCommandButton196.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_MATERIALS_OFF]", null, null, BindingMode.Default);
            ribbonCommandButton196.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_MATERIALS_OFF]", null, null, BindingMode.Default);
            AddSupportControl("AcVsMaterialMode0", ribbonCommandButton196);

            RibbonCommandButton ribbonCommandButton197 = new RibbonCommandButton()
            {
                Id = "AcVsMaterialMode1",
                Text = "Materials On /&#xD;Textures Off",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short1"],
                ToolTip = _ribbonToolTip["ToolTip_AcVSMATERIALMODEDataBoundDropDown_1"]
            };
            ribbonCommandButton197.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_TEXTURES_OFF]", null, null, BindingMode.Default);
            ribbonCommandButton197.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_TEXTURES_OFF]", null, null, BindingMode.Default);
            AddSupportControl("AcVsMaterialMode1", ribbonCommandButton197);

            RibbonCommandButton ribbonCommandButton198 = new RibbonCommandButton()
            {
                Id = "AcVsMaterialMode2",
                Text = "Materials On /&#xD;Textures Off",
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short1"],
                ToolTip = _ribbonToolTip["ToolTip_AcVSMATERIALMODEDataBoundDropDown_1"]
            };
            ribbonCommandButton198.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_MATERIALS_ON]", null, null, BindingMode.Default);
            ribbonCommandButton198.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_MATERIALS_ON]", null, null, BindingMode.Default);
            AddSupportControl("AcVsMaterialMode2", ribbonCommandButton198);

            // The attribute mode buttons fetch a CommandHandler by an interpolated string:
            // $"^C_^C_ATTMODE {0}" formats the literal 0 into the key "^C_^C_ATTMODE 0". The next
            // two buttons give the keys ending in 1 and 2. The number in each key matches the
            // digit of its Short key (0 with Short0, and so on), and Text comes from ResStrHelper.
            RibbonCommandButton ribbonCommandButton199 = new RibbonCommandButton()
            {
                Id = "AcAttmode0_HideAll",
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["RibbonControl_Attmode_Item0_Header"],
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                CommandHandler = ApplicationServices.Application.UIBindings.Commands[$"^C_^C_ATTMODE {0}"],
                IsToolTipEnabled = false,
                ToolTip = _ribbonToolTip["ToolTip_AcAttmode0"],
                SystemVariableValue = _commonVariable["Short0"]
            };
            // Only LargeImage is bound for the three attribute mode buttons; Image is left unset.
            ribbonCommandButton199.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_HIDE_ATTRIBUTE]", null, null, BindingMode.Default);
            AddSupportControl("AcAttmode0_HideAll", ribbonCommandButton199);

            // Retain Displaying looks up "^C_^C_ATTMODE 1" and carries Short1, binding the
            // RETAIN_ATTRIBUTE large image.
            RibbonCommandButton ribbonCommandButton42 = new RibbonCommandButton()
            {
                Id = "AcAttmode1_RetainDisplaying",
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["RibbonControl_Attmode_Item1_Header"],
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                CommandHandler = ApplicationServices.Application.UIBindings.Commands[$"^C_^C_ATTMODE {1}"],
                IsToolTipEnabled = false,
                ToolTip = _ribbonToolTip["ToolTip_AcAttmode1"],
                SystemVariableValue = _commonVariable["Short1"]
            };
            ribbonCommandButton42.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_RETAIN_ATTRIBUTE]", null, null, BindingMode.Default);
            AddSupportControl("AcAttmode1_RetainDisplaying", ribbonCommandButton42);

            // Show All looks up "^C_^C_ATTMODE 2" and carries Short2, binding the
            // DISPLAY_ATTRIBUTE large image.
            RibbonCommandButton ribbonCommandButton43 = new RibbonCommandButton()
            {
                Id = "AcAttmode2_ShowAll",
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["RibbonControl_Attmode_Item2_Header"],
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                CommandHandler = ApplicationServices.Application.UIBindings.Commands[$"^C_^C_ATTMODE {2}"],
                IsToolTipEnabled = false,
                ToolTip = _ribbonToolTip["ToolTip_AcAttmode2"],
                SystemVariableValue = _commonVariable["Short2"]
            };
            ribbonCommandButton43.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_DISPLAY_ATTRIBUTE]", null, null, BindingMode.Default);
            AddSupportControl("AcAttmode2_ShowAll", ribbonCommandButton43);

            // The UCS icon buttons also carry commands, here plain literals with escaped quotes
            // that set UCSICON to 3, 1 and 0. Their Short keys follow declaration order, Short0,
            // Short1 and Short2, so the two sequences do not follow the same ordering.
            // IsToolTipEnabled is false, and no ToolTip is assigned.
            RibbonCommandButton ribbonCommandButton44 = new RibbonCommandButton
            {
                Id = "AcUcsIcon0_ShowUcsIconOrigin",
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["RibbonControl_UcsIcon_Item0_Header"],
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short0"],
                IsToolTipEnabled = false,
                CommandHandler = ApplicationServices.Application.UIBindings.Commands["^C^C_SETVAR \"UCSICON\" 3"]
            };
            // Only Image is bound for the UCS icon buttons, the reverse of the attribute mode
            // buttons, which bind only LargeImage.
            ribbonCommandButton44.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_SHOW_UCS_ICON_ORIGIN]", null, null, BindingMode.Default);
            AddSupportControl("AcUcsIcon0_ShowUcsIconOrigin", ribbonCommandButton44);

            // Show UCS Icon pairs the command setting UCSICON to 1 with Short1 and the
            // RCDATA_16_UCSICON image.
            RibbonCommandButton ribbonCommandButton45 = new RibbonCommandButton
            {
                Id = "AcUcsIcon1_ShowUcsIcon",
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["RibbonControl_UcsIcon_Item1_Header"],
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short1"],
                IsToolTipEnabled = false,
                CommandHandler = ApplicationServices.Application.UIBindings.Commands["^C^C_SETVAR \"UCSICON\" 1"]
            };
            ribbonCommandButton45.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_UCSICON]", null, null, BindingMode.Default);
            AddSupportControl("AcUcsIcon1_ShowUcsIcon", ribbonCommandButton45);

            // Hide UCS Icon pairs the command setting UCSICON to 0 with Short2 and the
            // HIDE_UCS_ICON image.
            RibbonCommandButton ribbonCommandButton46 = new RibbonCommandButton
            {
                Id = "AcUcsIcon2_HideUcsIcon",
                Text = Solvania.Windows.ComponentManager.Resources.ResStrHelper["RibbonControl_UcsIcon_Item2_Header"],
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Size = Solvania.Windows.RibbonItemSize.Standard,
                ShowText = false,
                SystemVariableValue = _commonVariable["Short2"],
                IsToolTipEnabled = false,
                CommandHandler = ApplicationServices.Application.UIBindings.Commands["^C^C_SETVAR \"UCSICON\" 0"]
            };
            ribbonCommandButton46.BindingDatas[Solvania.Windows.RibbonItem.ImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_16_HIDE_UCS_ICON]", null, null, BindingMode.Default);
            AddSupportControl("AcUcsIcon2_HideUcsIcon", ribbonCommandButton46);

            // Registers a RibbonCommandButton with no properties at all under
            // AcRibbonCommandButtonEnabledForMS; no Id, image, value or command is given here.
            AddSupportControl("AcRibbonCommandButtonEnabledForMS", new RibbonCommandButton());

            // AcArrayCloseButton likewise gets a bare RibbonCommandButton. It is separate from the
            // configured close button registered just below under a different key.
            AddSupportControl("AcArrayCloseButton", new RibbonCommandButton());
            // The last control is a plain Solvania.Windows.RibbonButton rather than a
            // RibbonCommandButton, and it sets no SystemVariableValue or Id. Its click runs the
            // handler looked up as _eXit, and ShowText is true.
            Solvania.Windows.RibbonButton ribbonCloseButton207 = new Solvania.Windows.RibbonButton()
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                Text = "Direction",
                ShowText = true,
                CommandHandler = ApplicationServices.Application.UIBindings.Commands["_eXit"],
                ToolTip = _ribbonToolTip["ToolTip_AcArrayCreationClose"]
            };
            // Only the large close image is bound; Image stays unset.
            ribbonCloseButton207.BindingDatas[Solvania.Windows.RibbonItem.LargeImagePropertyName] = CreateBindings(Ribbon.ObservableThemedImageSource.Instance, "Images[RCDATA_32_CONTEXTUAL_PANEL_CLOSE]", null, null, BindingMode.Default);
            AddSupportControl("AcArrayCreationCloseButton", ribbonCloseButton207);

        }

    }
}
