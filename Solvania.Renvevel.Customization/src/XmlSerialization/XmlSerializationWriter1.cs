namespace Solvania.Renvevel.Customization.XmlSerialization {
    using System.Xml.Serialization;
    
    
    internal class XmlSerializationWriter1 : System.Xml.Serialization.XmlSerializationWriter {
        
        public void WriteWarning() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(420);
            sb.AppendLine("");
            sb.AppendLine("Warning! Do not edit the contents of this file.");
            sb.AppendLine("If you attempt to edit this file using an XML editor, you could lose");
            sb.AppendLine("customization and migration functionality. If you need to change");
            sb.AppendLine("information in the customization file, use the Customize User Interface");
            sb.AppendLine("dialog in the product.");
            sb.AppendLine("To access the Customize User Interface dialog, click the Tools menu,");
            sb.AppendLine("Customization panel, User Interface button, or enter CUI on the command line.");
            Writer.WriteComment(sb.ToString());
        }
        
        public void Write123_AcceleratorRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"AcceleratorRoot", @"");
                return;
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.AcceleratorCollection ctxAcceleratorsRootIn = ((global::Solvania.Renvevel.Customization.AcceleratorCollection)(o));
            if ((ctxAcceleratorsRootIn == null)) {
                WriteNullTagLiteral(@"AcceleratorRoot", @"");
                return;
            }
            WriteStartElement(@"AcceleratorRoot", @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxAcceleratorsRootIn.Count); ia++) {
                Write13_MenuAccelerator(@"MenuAccelerator", @"", ctxAcceleratorsRootIn[ia], true, false);
            }
            WriteEndElement();
        }
        
        public void Write124_OverrideRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"OverrideRoot", @"");
                return;
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.TemporaryOverrideCollection ctxTemporaryOverridesRootIn = ((global::Solvania.Renvevel.Customization.TemporaryOverrideCollection)(o));
            if ((ctxTemporaryOverridesRootIn == null)) {
                WriteNullTagLiteral(@"OverrideRoot", @"");
                return;
            }
            WriteStartElement(@"OverrideRoot", @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxTemporaryOverridesRootIn.Count); ia++) {
                Write17_TemporaryOverride(@"Override", @"", ctxTemporaryOverridesRootIn[ia], true, false);
            }
            WriteEndElement();
        }
        
        public void Write125_MouseButtonRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"MouseButtonRoot", @"");
                return;
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.MouseButtonGroupCollection ctxButtonGroupsRootIn = ((global::Solvania.Renvevel.Customization.MouseButtonGroupCollection)(o));
            if ((ctxButtonGroupsRootIn == null)) {
                WriteNullTagLiteral(@"MouseButtonRoot", @"");
                return;
            }
            WriteStartElement(@"MouseButtonRoot", @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxButtonGroupsRootIn.Count); ia++) {
                Write19_ButtonGroup(@"ButtonGroup", @"", ctxButtonGroupsRootIn[ia], true, false);
            }
            WriteEndElement();
        }
        
        public void Write126_DigitizerButtonRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"DigitizerButtonRoot", @"");
                return;
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.DigitizerButtonGroupCollection ctxButtonGroupsRootIn = ((global::Solvania.Renvevel.Customization.DigitizerButtonGroupCollection)(o));
            if ((ctxButtonGroupsRootIn == null)) {
                WriteNullTagLiteral(@"DigitizerButtonRoot", @"");
                return;
            }
            WriteStartElement(@"DigitizerButtonRoot", @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxButtonGroupsRootIn.Count); ia++) {
                Write19_ButtonGroup(@"ButtonGroup", @"", ctxButtonGroupsRootIn[ia], true, false);
            }
            WriteEndElement();
        }
        
        public void Write127_PopMenuRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"PopMenuRoot", @"");
                return;
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.PopMenuCollection ctxPopMenusRootIn = ((global::Solvania.Renvevel.Customization.PopMenuCollection)(o));
            if ((ctxPopMenusRootIn == null)) {
                WriteNullTagLiteral(@"PopMenuRoot", @"");
                return;
            }
            WriteStartElement(@"PopMenuRoot", @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxPopMenusRootIn.Count); ia++) {
                Write24_PopMenu(@"PopMenu", @"", ctxPopMenusRootIn[ia], true, false);
            }
            WriteEndElement();
        }
        
        public void Write128_ToolbarRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"ToolbarRoot", @"");
                return;
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.ToolbarCollection ctxToolbarsRootIn = ((global::Solvania.Renvevel.Customization.ToolbarCollection)(o));
            if ((ctxToolbarsRootIn == null)) {
                WriteNullTagLiteral(@"ToolbarRoot", @"");
                return;
            }
            WriteStartElement(@"ToolbarRoot", @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxToolbarsRootIn.Count); ia++) {
                Write33_Toolbar(@"Toolbar", @"", ctxToolbarsRootIn[ia], true, false);
            }
            WriteEndElement();
        }
        
        public void Write129_QuickAccessToolbarRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"QuickAccessToolbarRoot", @"");
                return;
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.QuickAccessToolbarCollection ctxQuickAccessToolbarsRootIn = ((global::Solvania.Renvevel.Customization.QuickAccessToolbarCollection)(o));
            if ((ctxQuickAccessToolbarsRootIn == null)) {
                WriteNullTagLiteral(@"QuickAccessToolbarRoot", @"");
                return;
            }
            WriteStartElement(@"QuickAccessToolbarRoot", @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxQuickAccessToolbarsRootIn.Count); ia++) {
                Write49_QuickAccessToolbar(@"QuickAccessToolbar", @"", ctxQuickAccessToolbarsRootIn[ia], true, false);
            }
            WriteEndElement();
        }
        
        public void Write130_ScreenMenuRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"ScreenMenuRoot", @"");
                return;
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.ScreenMenuCollection ctxScreenMenusRootIn = ((global::Solvania.Renvevel.Customization.ScreenMenuCollection)(o));
            if ((ctxScreenMenusRootIn == null)) {
                WriteNullTagLiteral(@"ScreenMenuRoot", @"");
                return;
            }
            WriteStartElement(@"ScreenMenuRoot", @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxScreenMenusRootIn.Count); ia++) {
                Write51_ScreenMenu(@"ScreenMenu", @"", ctxScreenMenusRootIn[ia], true, false);
            }
            WriteEndElement();
        }
        
        public void Write131_ImageMenuRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"ImageMenuRoot", @"");
                return;
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.ImageMenuCollection ctxImageMenusRootIn = ((global::Solvania.Renvevel.Customization.ImageMenuCollection)(o));
            if ((ctxImageMenusRootIn == null)) {
                WriteNullTagLiteral(@"ImageMenuRoot", @"");
                return;
            }
            WriteStartElement(@"ImageMenuRoot", @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxImageMenusRootIn.Count); ia++) {
                Write53_ImageMenu(@"ImageMenu", @"", ctxImageMenusRootIn[ia], true, false);
            }
            WriteEndElement();
        }
        
        public void Write132_TabletMenuRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"TabletMenuRoot", @"");
                return;
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.TabletMenuCollection ctxTabletMenusRootIn = ((global::Solvania.Renvevel.Customization.TabletMenuCollection)(o));
            if ((ctxTabletMenusRootIn == null)) {
                WriteNullTagLiteral(@"TabletMenuRoot", @"");
                return;
            }
            WriteStartElement(@"TabletMenuRoot", @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxTabletMenusRootIn.Count); ia++) {
                Write55_TabletMenu(@"TabletMenu", @"", ctxTabletMenusRootIn[ia], true, false);
            }
            WriteEndElement();
        }
        
        public void Write133_LSPFiles(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"LSPFiles", @"");
                return;
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.LspFileCollection ctxLSPFileRoot = ((global::Solvania.Renvevel.Customization.LspFileCollection)(o));
            if ((ctxLSPFileRoot == null)) {
                WriteNullTagLiteral(@"LSPFiles", @"");
                return;
            }
            WriteStartElement(@"LSPFiles", @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxLSPFileRoot.Count); ia++) {
                WriteNullableStringLiteral(@"LSPFile", @"", ctxLSPFileRoot[ia]);
            }
            WriteEndElement();
        }
        
        public void Write134_QuickPropertiesRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"QuickPropertiesRoot", @"");
                return;
            }
            string ns = string.Empty;
            global::Solvania.Renvevel.Customization.ObjectTypeCollection quickProperties = o as global::Solvania.Renvevel.Customization.ObjectTypeCollection;
            if (quickProperties != null) {
                if (quickProperties.IsRooloverTooltip) {
                    ns = "RolloverTooltipRoot";
                }
                else {
                    ns = "QuickPropertiesRoot";
                }
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.ObjectTypeCollection ctxObjectTypeCollection = ((global::Solvania.Renvevel.Customization.ObjectTypeCollection)(o));
            if ((ctxObjectTypeCollection == null)) {
                WriteNullTagLiteral(ns, @"");
                return;
            }
            WriteStartElement(ns, @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxObjectTypeCollection.Count); ia++) {
                global::Solvania.Renvevel.Customization.ObjectType objectType = ctxObjectTypeCollection[ia];
                if (objectType.PropCollection != null && VerifyObjectHasProperties(objectType.PropCollection) || objectType.SubtypeList.Count > 0) {
                    Write60_ObjectType(@"QuickObjectType", @"", ctxObjectTypeCollection[ia], true, false);
                }
            }
            WriteEndElement();
        }

        private bool VerifyObjectHasProperties(PropertyCollection prop) {
            foreach(ObjectPropertyBase obj in prop) {
                if (obj is ObjectProperty) {
                    if (obj.state != UpdateState.Normal) {
                        continue;
                    }
                    return true;
                }
                else if (obj is ObjectPropertyCategory) {
                    ObjectPropertyCategory category = obj as ObjectPropertyCategory;
                    if (category.PropertyList != null && VerifyObjectHasProperties(category.PropertyList)) {
                        return true;
                    }
                }
            }
            return false;
        }
        
        public void Write135_DoubleClickRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"DoubleClickRoot", @"");
                return;
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.DoubleClickCollection ctxDblClickActionRoot = ((global::Solvania.Renvevel.Customization.DoubleClickCollection)(o));
            if ((ctxDblClickActionRoot == null)) {
                WriteNullTagLiteral(@"DoubleClickRoot", @"");
                return;
            }
            WriteStartElement(@"DoubleClickRoot", @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxDblClickActionRoot.Count); ia++) {
                Write61_DoubleClickAction(@"DoubleClickAction", @"", ctxDblClickActionRoot[ia], true, false);
            }
            WriteEndElement();
        }
        
        public void Write136_ToolPanelRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"ToolPanelRoot", @"");
                return;
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.ToolPanelCollection ctxToolPanelsRootIn = ((global::Solvania.Renvevel.Customization.ToolPanelCollection)(o));
            if ((ctxToolPanelsRootIn == null)) {
                WriteNullTagLiteral(@"ToolPanelRoot", @"");
                return;
            }
            WriteStartElement(@"ToolPanelRoot", @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxToolPanelsRootIn.Count); ia++) {
                Write62_ToolPanel(@"ToolPanel", @"", ctxToolPanelsRootIn[ia], true, false);
            }
            WriteEndElement();
        }
        
        public void Write137_PanelSetRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"PanelSetRoot", @"");
                return;
            }
            TopLevelElement();
            global::Solvania.Renvevel.Customization.PanelSetCollection ctxPanelSetRootIn = ((global::Solvania.Renvevel.Customization.PanelSetCollection)(o));
            if ((ctxPanelSetRootIn == null)) {
                WriteNullTagLiteral(@"PanelSetRoot", @"");
                return;
            }
            WriteStartElement(@"PanelSetRoot", @"", null, false);
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            for (int ia = 0; (ia < ctxPanelSetRootIn.Count); ia++) {
                Write65_PanelSet(@"PanelSet", @"", ctxPanelSetRootIn[ia], true, false);
            }
            WriteEndElement();
        }
        
        public void Write138_CustSection(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"CustSection", @"");
                return;
            }
            TopLevelElement();
            Write73_HeaderRoot(@"CustSection", @"", ((global::Solvania.Renvevel.Customization.HeaderRoot)(o)), true, false);
        }
        
        public void Write139_RibbonRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"RibbonRoot", @"");
                return;
            }
            TopLevelElement();
            Write92_RibbonRoot(@"RibbonRoot", @"", ((global::Solvania.Renvevel.Customization.RibbonRoot)(o)), true, false);
        }
        
        public void Write140_WorkspaceRoot(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"WorkspaceRoot", @"");
                return;
            }
            TopLevelElement();
            Write115_WorkspaceRoot(@"WorkspaceRoot", @"", ((global::Solvania.Renvevel.Customization.WorkspaceRoot)(o)), true, false);
        }
        
        public void Write141_MenuGroup(object o) {
            WriteStartDocument();
            WriteWarning();
            if ((o == null)) {
                WriteNullTagLiteral(@"MenuGroup", @"");
                return;
            }
            TopLevelElement();
            Write122_MenuGroupRoot(@"MenuGroup", @"", ((global::Solvania.Renvevel.Customization.MenuGroupRoot)(o)), true, false);
        }
        
        private void Write122_MenuGroupRoot(string n, string ns, global::Solvania.Renvevel.Customization.MenuGroupRoot o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.MenuGroupRoot)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"MenuGroupRoot", @"");
            }
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            WriteAttribute(@"Name", @"", o.Name);
            if ((o.DisplayName != null)) {
                WriteAttribute(@"DisplayName", @"", o.DisplayName);
            }
            global::Solvania.Renvevel.Customization.MacroGroupCollection macroGroups = o.MacroGroupCollection;
            if ((macroGroups != null)) {
                for (int i = 0; (i < macroGroups.Count); i++) {
                    Write121_MacroGroup(@"MacroGroup", @"", macroGroups[i], false, false);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write121_MacroGroup(string n, string ns, global::Solvania.Renvevel.Customization.MacroGroup o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.MacroGroup)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"MacroGroup", @"");
            }
            WriteAttribute(@"Name", @"", o.Name);
            WriteAttribute(@"Citizen", @"", o.Citizen);
            global::Solvania.Renvevel.Customization.MenuMacroCollection menuMacros = o.MenuMacros;
            if ((menuMacros != null)) {
                for (int i = 0; (i < menuMacros.Count); i++) {
                    Write120_MenuMacro(@"MenuMacro", @"", menuMacros[i], false, false);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write120_MenuMacro(string n, string ns, global::Solvania.Renvevel.Customization.MenuMacro o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.MenuMacro)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"MenuMacro", @"");
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            global::Solvania.Renvevel.Customization.MacroCollection macros = o.Macros;
            if ((macros != null)) {
                for (int i = 0; (i < macros.Count); i++) {
                    Write119_Macro(@"Macro", @"", macros[i], false, false);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write119_Macro(string n, string ns, global::Solvania.Renvevel.Customization.Macro o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.Macro)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"Macro", @"");
            }
            WriteAttribute(@"type", @"", Write116_MacroType(((global::Solvania.Renvevel.Customization.MacroType)(o.type))));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            System.Collections.Specialized.StringCollection tags = o.Tags;
            if ((tags != null)) {
                for (int i = 0; (i < tags.Count); i++) {
                    WriteElementString(@"Tags", "", tags[i]);
                }
            }
            Write15_XlateString(@"Name", "", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            WriteElementString(@"Command", "", o.Command);
            Write15_XlateString(@"HelpString", "", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedHelpString)), false, false);
            Write28_ImageName(@"SmallImage", "", ((global::Solvania.Renvevel.Customization.ImageName)(o.SerializedSmallImage)), false, false);
            Write28_ImageName(@"LargeImage", "", ((global::Solvania.Renvevel.Customization.ImageName)(o.SerializedLargeImage)), false, false);
            Write15_XlateString(@"CLICommand", "", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedCLICommand)), false, false);
            if ((o.ToolTip.HasCommandName 
                        || (o.ToolTip.HasEnableHelp 
                        || (o.ToolTip.HasHelpSource 
                        || (o.ToolTip.HasHelpTopic 
                        || (o.ToolTip.HasBasicContent 
                        || (!string.IsNullOrEmpty(o.ToolTip.ExtendedContent.UriSource) 
                        || !string.IsNullOrEmpty(o.ToolTip.ExtendedContent.SourceKey)))))))) {
                Write118_ToolTip(@"ToolTip", "", ((global::Solvania.Renvevel.Customization.ToolTip)(o.ToolTip)), false, false);
            }
            WriteEndElement(o);
        }
        
        private void Write118_ToolTip(string n, string ns, global::Solvania.Renvevel.Customization.ToolTip o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ToolTip)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ToolTip", @"");
            }
            if ((o.HasCommandName == true)) {
                WriteAttribute(@"CommandName", "", o.CommandName);
            }
            if ((o.HasEnableHelp == true)) {
                WriteAttribute(@"EnableHelp", "", System.Xml.XmlConvert.ToString(((bool)(o.EnableHelp))));
            }
            if ((o.HasHelpSource == true)) {
                WriteAttribute(@"HelpSource", "", o.HelpSource);
            }
            if ((o.HasHelpTopic == true)) {
                WriteAttribute(@"HelpTopic", "", o.HelpTopic);
            }
            if ((o.HasBasicContent == true)) {
                Write15_XlateString(@"BasicContent", "", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedBasicContent)), false, false);
            }
            if ((string.IsNullOrEmpty(o.ExtendedContent.UriSource) == false) 
                        || (string.IsNullOrEmpty(o.ExtendedContent.SourceKey) == false)) {
                Write117_ToolTipContent(@"ExtendedContent", "", ((global::Solvania.Renvevel.Customization.ToolTipContent)(o.ExtendedContent)), false, false);
            }
            WriteEndElement(o);
        }
        
        private void Write117_ToolTipContent(string n, string ns, global::Solvania.Renvevel.Customization.ToolTipContent o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ToolTipContent)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ToolTipContent", @"");
            }
            WriteAttribute(@"UriSource", @"", o.UriSource);
            WriteAttribute(@"SourceKey", @"", o.SourceKey);
            WriteEndElement(o);
        }
        
        private void Write15_XlateString(string n, string ns, global::Solvania.Renvevel.Customization.XlateString o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.XlateString)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"XlateString", @"");
            }
            WriteAttribute(@"xlate", @"", System.Xml.XmlConvert.ToString(((bool)(o.xlate))));
            WriteAttribute(@"UID", @"", o.UID);
            if ((o.Text != null)) {
                WriteValue(o.Text);
            }
            WriteEndElement(o);
        }
        
        private void Write28_ImageName(string n, string ns, global::Solvania.Renvevel.Customization.ImageName o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ImageName)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ImageName", @"");
            }
            WriteAttribute(@"Name", @"", ((string)(o.Name)));
            WriteEndElement(o);
        }
        
        private void Write4_Revision(string n, string ns, global::Solvania.Renvevel.Customization.Revision o, bool isNullable, bool needType) {
            if (((object)(o) == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.Revision)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"Revision", @"");
            }
            WriteAttribute(@"MajorVersion", "", System.Xml.XmlConvert.ToString(((int)(o.SerializedMajorVersion))));
            WriteAttribute(@"MinorVersion", "", System.Xml.XmlConvert.ToString(((int)(o.SerializedMinorVersion))));
            WriteAttribute(@"UserVersion", "", System.Xml.XmlConvert.ToString(((int)(o.SerializedUserVersion))));
            if ((o.SerializedUpdateVersion != 0)) {
                WriteAttribute(@"UpdateVersion", "", System.Xml.XmlConvert.ToString(((int)(o.SerializedUpdateVersion))));
            }
            if ((o.SerializedUpdateType != global::Solvania.Renvevel.Customization.UpdateType.None)) {
                WriteAttribute(@"UpdateType", @"", Write3_UpdateType(((global::Solvania.Renvevel.Customization.UpdateType)(o.SerializedUpdateType))));
            }
            if ((string.IsNullOrEmpty(o.SerializedUpdateSource) == false)) {
                WriteAttribute(@"UpdateSource", "", ((string)(o.SerializedUpdateSource)));
            }
            WriteEndElement(o);
        }

        private string Write3_UpdateType(global::Solvania.Renvevel.Customization.UpdateType v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.UpdateType.None: s = @"None"; break;
                case global::Solvania.Renvevel.Customization.UpdateType.New: s = @"New"; break;
                case global::Solvania.Renvevel.Customization.UpdateType.Modified: s = @"Modified"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.UpdateType");
            }
            return s;
        }
        
        private string Write116_MacroType(global::Solvania.Renvevel.Customization.MacroType v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.MacroType.Any: s = @"Any"; break;
                case global::Solvania.Renvevel.Customization.MacroType.File: s = @"File"; break;
                case global::Solvania.Renvevel.Customization.MacroType.Edit: s = @"Edit"; break;
                case global::Solvania.Renvevel.Customization.MacroType.View: s = @"View"; break;
                case global::Solvania.Renvevel.Customization.MacroType.Insert: s = @"Insert"; break;
                case global::Solvania.Renvevel.Customization.MacroType.Format: s = @"Format"; break;
                case global::Solvania.Renvevel.Customization.MacroType.Tools: s = @"Tools"; break;
                case global::Solvania.Renvevel.Customization.MacroType.Draw: s = @"Draw"; break;
                case global::Solvania.Renvevel.Customization.MacroType.Dimension: s = @"Dimension"; break;
                case global::Solvania.Renvevel.Customization.MacroType.Modify: s = @"Modify"; break;
                case global::Solvania.Renvevel.Customization.MacroType.Window: s = @"Window"; break;
                case global::Solvania.Renvevel.Customization.MacroType.Help: s = @"Help"; break;
                case global::Solvania.Renvevel.Customization.MacroType.Overrides: s = @"Overrides"; break;
                case global::Solvania.Renvevel.Customization.MacroType.Legacy: s = @"Legacy"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.MacroType");
            }
            return s;
        }
        
        private void Write115_WorkspaceRoot(string n, string ns, global::Solvania.Renvevel.Customization.WorkspaceRoot o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.WorkspaceRoot)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"WorkspaceRoot", @"");
            }
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            Write94_Item(@"WorkspaceConfigRoot", "", ((global::Solvania.Renvevel.Customization.WorkspaceConfigurationCollection)(o.WorkspaceConfigurations)), false, false);
            global::Solvania.Renvevel.Customization.WorkspaceCollection workspaces = o.Workspaces;
            if ((workspaces != null)) {
                for (int i = 0; (i < workspaces.Count); i++) {
                    Write114_Workspace(@"Workspace", "", workspaces[i], false, false);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write114_Workspace(string n, string ns, global::Solvania.Renvevel.Customization.Workspace o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.Workspace)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"Workspace", @"");
            }
            WriteAttribute(@"StartOn", @"", Write95_ModelLayoutIgnoreToggle(((global::Solvania.Renvevel.Customization.ModelLayoutIgnoreToggle)(o.StartOn))));
            WriteAttribute(@"ScrollBars", @"", Write96_OnOffIgnoreToggle(((global::Solvania.Renvevel.Customization.OnOffIgnoreToggle)(o.ScrollBars))));
            WriteAttribute(@"ScreenMenus", @"", Write96_OnOffIgnoreToggle(((global::Solvania.Renvevel.Customization.OnOffIgnoreToggle)(o.ScreenMenus))));
            WriteAttribute(@"StatusBar", @"", Write97_Item(((global::Solvania.Renvevel.Customization.ApplicationAndDrawingStatusBarsToggle)(o.StatusBar))));
            WriteAttribute(@"NavigationBar", @"", Write96_OnOffIgnoreToggle(((global::Solvania.Renvevel.Customization.OnOffIgnoreToggle)(o.NavigationBar))));
            WriteAttribute(@"MenuBar", @"", Write98_MenuBarToggle(((global::Solvania.Renvevel.Customization.MenuBarToggle)(o.MenuBar))));
            WriteAttribute(@"LayoutModelTabs", @"", Write96_OnOffIgnoreToggle(((global::Solvania.Renvevel.Customization.OnOffIgnoreToggle)(o.LayoutModelTabs))));
            if ((o.SerializedDefaultWorkspace != false)) {
                WriteAttribute(@"DefaultWorkspace", "", System.Xml.XmlConvert.ToString(((bool)(o.SerializedDefaultWorkspace))));
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Script", "", ((string)(o.Script)));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            Write15_XlateString(@"Description", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDescription)), false, false);
            global::Solvania.Renvevel.Customization.WorkspacePopMenuCollection popMenus = o.WorkspacePopMenus;
            if ((popMenus != null)) {
                WriteStartElement(@"WSPopRoot", @"", null, false);
                for (int i = 0; (i < popMenus.Count); i++) {
                    Write99_WorkspacePopMenu(@"WSPop", "", popMenus[i], true, false);
                }
                WriteEndElement();
            }
            global::Solvania.Renvevel.Customization.WorkspaceToolbarCollection toolbars = o.WorkspaceToolbars;
            if ((toolbars != null)) {
                WriteStartElement(@"WSToolbarRoot", @"", null, false);
                for (int i = 0; (i < toolbars.Count); i++) {
                    Write100_WorkspaceToolbar(@"WSToolbar", "", toolbars[i], true, false);
                }
                WriteEndElement();
            }
            global::Solvania.Renvevel.Customization.WorkspaceQuickAccessToolbarCollection quickAccessToolbars = o.WorkspaceQuickAccessToolbars;
            if ((quickAccessToolbars != null)) {
                WriteStartElement(@"WSQuickAccessToolbarRoot", @"", null, false);
                for (int i = 0; (i < quickAccessToolbars.Count); i++) {
                    Write102_WorkspaceQuickAccessToolbar(@"WSQuickAccessToolbarReference", "", quickAccessToolbars[i], true, false);
                }
                WriteEndElement();
            }
            global::Solvania.Renvevel.Customization.WorkspaceDockableWindowCollection dockableWindows = o.DockableWindows;
            if ((dockableWindows != null)) {
                WriteStartElement(@"WSESWRoot", @"", null, false);
                for (int i = 0; (i < dockableWindows.Count); i++) {
                    Write106_WorkspaceDockableWindow(@"WSESW", "", dockableWindows[i], true, false);
                }
                WriteEndElement();
            }
            Write113_WSRibbonRoot(@"WSRibbonRoot", "", ((global::Solvania.Renvevel.Customization.WSRibbonRoot)(o.WorkspaceRibbonRoot)), false, false);
            WriteEndElement(o);
        }
        
        private void Write113_WSRibbonRoot(string n, string ns, global::Solvania.Renvevel.Customization.WSRibbonRoot o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.WSRibbonRoot)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"WSRibbonRoot", @"");
            }
            WriteAttribute(@"AutoHideMode", @"", Write107_RibbonAutoHideMode(((global::Solvania.Renvevel.Customization.RibbonAutoHideMode)(o.AutoHideMode))));
            WriteAttribute(@"LockMode", @"", Write108_RibbonLockModes(((global::Solvania.Renvevel.Customization.RibbonLockModes)(o.LockMode))));
            WriteAttribute(@"ShowPanelTitleInHorizontalOrientation", "", System.Xml.XmlConvert.ToString(((bool)(o.ShowPanelTitleInHorizontalOrientation))));
            WriteAttribute(@"ShowPanelTitleInVerticalOrientation", "", System.Xml.XmlConvert.ToString(((bool)(o.ShowPanelTitleInVerticalOrientation))));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            global::Solvania.Renvevel.Customization.WorkspaceRibbonTabCollection tabs = o.WorkspaceTabs;
            if ((tabs != null)) {
                for (int i = 0; (i < tabs.Count); i++) {
                    Write112_WSRibbonTabSourceReference(@"WSRibbonTabSourceReference", "", tabs[i], false, false);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write112_WSRibbonTabSourceReference(string n, string ns, global::Solvania.Renvevel.Customization.WSRibbonTabSourceReference o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.WSRibbonTabSourceReference)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"WSRibbonTabSourceReference", @"");
            }
            WriteAttribute(@"MenuGroup", "", ((string)(o.MenuGroup)));
            WriteAttribute(@"TabId", "", ((string)(o.TabId)));
            WriteAttribute(@"Show", "", System.Xml.XmlConvert.ToString(((bool)(o.Show))));
            WriteAttribute(@"IsActive", "", System.Xml.XmlConvert.ToString(((bool)(o.IsActive))));
            if (((string.IsNullOrEmpty(o.ElementID) == true) 
                        && (o.Parent != null))) {
                global::Solvania.Renvevel.Customization.CustomizationSection section = o.CustomizationSection;
                if ((section != null)) {
                    o.ElementID = section.UIDTable.IssueUID("ID_WSR", "ID_WSR", o);
                }
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            if (((o.SerializedToolPaletteGroupName != null) 
                        && (string.IsNullOrEmpty(o.SerializedToolPaletteGroupName.UID) == true) 
                        && (o.Parent != null))) {
                global::Solvania.Renvevel.Customization.CustomizationSection section = o.CustomizationSection;
                if ((section != null)) {
                    o.SerializedToolPaletteGroupName.UID = section.UIDTable.IssueUID("ID_WSR", "ID_WSR", o);
                }
            }
            Write15_XlateString(@"ToolPaletteGroup", "", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedToolPaletteGroupName)), false, false);
            global::Solvania.Renvevel.Customization.WorkspaceRibbonPanelCollection panels = o.Panels;
            if ((panels != null)) {
                for (int i = 0; (i < panels.Count); i++) {
                    Write111_WSRibbonPanelSourceReference(@"WSRibbonPanelSourceReference", "", panels[i], false, false);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write111_WSRibbonPanelSourceReference(string n, string ns, global::Solvania.Renvevel.Customization.WSRibbonPanelSourceReference o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.WSRibbonPanelSourceReference)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"WSRibbonPanelSourceReference", @"");
            }
            WriteAttribute(@"PanelId", "", ((string)(o.PanelId)));
            WriteAttribute(@"Orientation", @"", Write109_RibbonPanelOrient(((global::Solvania.Renvevel.Customization.RibbonPanelOrient)(o.Orientation))));
            WriteAttribute(@"Show", "", System.Xml.XmlConvert.ToString(((bool)(o.Show))));
            WriteAttribute(@"xval", "", System.Xml.XmlConvert.ToString(((int)(o.XCoordinate))));
            WriteAttribute(@"yval", "", System.Xml.XmlConvert.ToString(((int)(o.YCoordinate))));
            WriteAttribute(@"FloatingGroup", "", System.Xml.XmlConvert.ToString(((int)(o.FloatingGroup))));
            WriteAttribute(@"FloatingOrder", "", System.Xml.XmlConvert.ToString(((int)(o.FloatingOrder))));
            WriteAttribute(@"FloatingOrientation", @"", Write110_Orientation(((global::Solvania.Renvevel.Customization.Orientation)(o.FloatingOrientation))));
            WriteAttribute(@"PanelResizeOrder", "", System.Xml.XmlConvert.ToString(((int)(o.PanelResizeOrder))));
            if (((string.IsNullOrEmpty(o.ElementID) == true) 
                        && (o.Parent != null))) {
                global::Solvania.Renvevel.Customization.CustomizationSection section = o.CustomizationSection;
                if ((section != null)) {
                    o.ElementID = section.UIDTable.IssueUID("ID_WSR", "ID_WSR", o);
                }
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private string Write110_Orientation(global::Solvania.Renvevel.Customization.Orientation v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.Orientation.Horizontal: s = @"Horizontal"; break;
                case global::Solvania.Renvevel.Customization.Orientation.Vertical: s = @"Vertical"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.Orientation");
            }
            return s;
        }
        
        private string Write109_RibbonPanelOrient(global::Solvania.Renvevel.Customization.RibbonPanelOrient v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.RibbonPanelOrient.Docked: s = @"Docked"; break;
                case global::Solvania.Renvevel.Customization.RibbonPanelOrient.Floating: s = @"Floating"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.RibbonPanelOrient");
            }
            return s;
        }
        
        private string Write108_RibbonLockModes(global::Solvania.Renvevel.Customization.RibbonLockModes v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.RibbonLockModes.None: s = @"None"; break;
                case global::Solvania.Renvevel.Customization.RibbonLockModes.LockDockedPanels: s = @"LockDockedPanels"; break;
                case global::Solvania.Renvevel.Customization.RibbonLockModes.LockFloatingPanels: s = @"LockFloatingPanels"; break;
                case global::Solvania.Renvevel.Customization.RibbonLockModes.LockTabs: s = @"LockTabs"; break;
                case global::Solvania.Renvevel.Customization.RibbonLockModes.LockAll: s = @"LockAll"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.RibbonLockModes");
            }
            return s;
        }
        
        private string Write107_RibbonAutoHideMode(global::Solvania.Renvevel.Customization.RibbonAutoHideMode v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.RibbonAutoHideMode.None: s = @"None"; break;
                case global::Solvania.Renvevel.Customization.RibbonAutoHideMode.HidePanelBar: s = @"HidePanelBar"; break;
                case global::Solvania.Renvevel.Customization.RibbonAutoHideMode.HidePanel: s = @"HidePanel"; break;
                case global::Solvania.Renvevel.Customization.RibbonAutoHideMode.TruncatePanelBar: s = @"TruncatePanelBar"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.RibbonAutoHideMode");
            }
            return s;
        }
        
        private void Write106_WorkspaceDockableWindow(string n, string ns, global::Solvania.Renvevel.Customization.WorkspaceDockableWindow o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.WorkspaceDockableWindow)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"WorkspaceDockableWindow", @"");
            }
            WriteAttribute(@"Display", @"", Write103_YesNoIgnoreToggle(((global::Solvania.Renvevel.Customization.YesNoIgnoreToggle)(o.Display))));
            WriteAttribute(@"DockFloat", @"", Write104_DockedFloatingIgnoreToggle(((global::Solvania.Renvevel.Customization.DockedFloatingIgnoreToggle)(o.DockFloat))));
            if ((o.AnchorPosition != 0)) {
                WriteAttribute(@"AnchorPosition", "", System.Xml.XmlConvert.ToString(((int)(o.AnchorPosition))));
            }
            WriteAttribute(@"Orientation", @"", Write105_DockableWindowOrient(((global::Solvania.Renvevel.Customization.DockableWindowOrient)(o.Orientation))));
            WriteAttribute(@"AllowDock", @"", Write103_YesNoIgnoreToggle(((global::Solvania.Renvevel.Customization.YesNoIgnoreToggle)(o.AllowDock))));
            WriteAttribute(@"AutoHide", @"", Write96_OnOffIgnoreToggle(((global::Solvania.Renvevel.Customization.OnOffIgnoreToggle)(o.AutoHide))));
            WriteAttribute(@"UseTransparency", @"", Write103_YesNoIgnoreToggle(((global::Solvania.Renvevel.Customization.YesNoIgnoreToggle)(o.UseTransparency))));
            if ((o.TransparencyAmount != 0)) {
                WriteAttribute(@"TransparencyAmount", "", System.Xml.XmlConvert.ToString(((int)(o.TransparencyAmount))));
            }
            WriteAttribute(@"xval", "", System.Xml.XmlConvert.ToString(((int)(o.XCoordinate))));
            WriteAttribute(@"yval", "", System.Xml.XmlConvert.ToString(((int)(o.YCoordinate))));
            WriteAttribute(@"Height", "", System.Xml.XmlConvert.ToString(((int)(o.Height))));
            WriteAttribute(@"Width", "", System.Xml.XmlConvert.ToString(((int)(o.Width))));
            WriteAttribute(@"dockxval", "", System.Xml.XmlConvert.ToString(((int)(o.DockColumn))));
            WriteAttribute(@"dockyval", "", System.Xml.XmlConvert.ToString(((int)(o.DockRow))));
            WriteAttribute(@"dockwidth", "", System.Xml.XmlConvert.ToString(((int)(o.DockWidth))));
            WriteAttribute(@"dockheight", "", System.Xml.XmlConvert.ToString(((int)(o.DockHeight))));
            WriteAttribute(@"DefaultGroup", "", ((string)(o.DefaultGroup)));
            WriteAttribute(@"ClassName", "", ((string)(o.ClassName)));
            WriteAttribute(@"CommandName", "", ((string)(o.CommandName)));
            WriteAttribute(@"CommandPosition", "", System.Xml.XmlConvert.ToString(((int)(o.CommandPosition))));
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            WriteEndElement(o);
        }
        
        private string Write103_YesNoIgnoreToggle(global::Solvania.Renvevel.Customization.YesNoIgnoreToggle v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.YesNoIgnoreToggle.no: s = @"no"; break;
                case global::Solvania.Renvevel.Customization.YesNoIgnoreToggle.yes: s = @"yes"; break;
                case global::Solvania.Renvevel.Customization.YesNoIgnoreToggle.ignore: s = @"ignore"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.YesNoIgnoreToggle");
            }
            return s;
        }
        
        private string Write96_OnOffIgnoreToggle(global::Solvania.Renvevel.Customization.OnOffIgnoreToggle v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.OnOffIgnoreToggle.on: s = @"on"; break;
                case global::Solvania.Renvevel.Customization.OnOffIgnoreToggle.off: s = @"off"; break;
                case global::Solvania.Renvevel.Customization.OnOffIgnoreToggle.ignore: s = @"ignore"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.OnOffIgnoreToggle");
            }
            return s;
        }
        
        private string Write105_DockableWindowOrient(global::Solvania.Renvevel.Customization.DockableWindowOrient v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.DockableWindowOrient.floating: s = @"floating"; break;
                case global::Solvania.Renvevel.Customization.DockableWindowOrient.top: s = @"top"; break;
                case global::Solvania.Renvevel.Customization.DockableWindowOrient.bottom: s = @"bottom"; break;
                case global::Solvania.Renvevel.Customization.DockableWindowOrient.left: s = @"left"; break;
                case global::Solvania.Renvevel.Customization.DockableWindowOrient.right: s = @"right"; break;
                case global::Solvania.Renvevel.Customization.DockableWindowOrient.ignore: s = @"ignore"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.DockableWindowOrient");
            }
            return s;
        }
        
        private string Write104_DockedFloatingIgnoreToggle(global::Solvania.Renvevel.Customization.DockedFloatingIgnoreToggle v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.DockedFloatingIgnoreToggle.docked: s = @"docked"; break;
                case global::Solvania.Renvevel.Customization.DockedFloatingIgnoreToggle.floating: s = @"floating"; break;
                case global::Solvania.Renvevel.Customization.DockedFloatingIgnoreToggle.ignore: s = @"ignore"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.DockedFloatingIgnoreToggle");
            }
            return s;
        }
        
        private void Write102_WorkspaceQuickAccessToolbar(string n, string ns, global::Solvania.Renvevel.Customization.WorkspaceQuickAccessToolbar o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.WorkspaceQuickAccessToolbar)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"WorkspaceQuickAccessToolbar", @"");
            }
            if ((string.IsNullOrEmpty(o.MenuGroup) == false)) {
                WriteAttribute(@"MenuGroup", @"", ((string)(o.MenuGroup)));
            }
            else {
                if (((o.Parent != null) 
                            && (o.CustomizationSection != null))) {
                    WriteAttribute(@"MenuGroup", o.CustomizationSection.MenuGroupName);
                }
            }
            WriteAttribute(@"ToolbarId", @"", ((string)(o.ToolbarId)));
            WriteAttribute(@"Orientation", @"", Write101_QuickAccessToolbarOrientation(((global::Solvania.Renvevel.Customization.QuickAccessToolbarOrientation)(o.Orientation))));
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private string Write101_QuickAccessToolbarOrientation(global::Solvania.Renvevel.Customization.QuickAccessToolbarOrientation v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.QuickAccessToolbarOrientation.Above: s = @"Above"; break;
                case global::Solvania.Renvevel.Customization.QuickAccessToolbarOrientation.Below: s = @"Below"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.QuickAccessToolbarOrientation");
            }
            return s;
        }
        
        private void Write100_WorkspaceToolbar(string n, string ns, global::Solvania.Renvevel.Customization.WorkspaceToolbar o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.WorkspaceToolbar)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"WorkspaceToolbar", @"");
            }
            WriteAttribute(@"MenuGroup", @"", ((string)(o.MenuGroup)));
            WriteAttribute(@"pUID", @"", ((string)(o.ToolbarId)));
            WriteAttribute(@"RevisionLabel", @"", o.RevisionLabel);
            WriteAttribute(@"Display", "", System.Xml.XmlConvert.ToString(((int)(o.Display))));
            WriteAttribute(@"ToolbarOrient", @"", Write25_ToolbarOrient(((global::Solvania.Renvevel.Customization.ToolbarOrient)(o.ToolbarOrient))));
            WriteAttribute(@"xval", "", System.Xml.XmlConvert.ToString(((int)(o.XCoordinate))));
            WriteAttribute(@"yval", "", System.Xml.XmlConvert.ToString(((int)(o.YCoordinate))));
            WriteAttribute(@"rows", "", System.Xml.XmlConvert.ToString(((int)(o.Rows))));
            WriteAttribute(@"dockrow", "", System.Xml.XmlConvert.ToString(((int)(o.DockRow))));
            WriteAttribute(@"dockcolumn", "", System.Xml.XmlConvert.ToString(((int)(o.DockColumn))));
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private string Write25_ToolbarOrient(global::Solvania.Renvevel.Customization.ToolbarOrient v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.ToolbarOrient.floating: s = @"floating"; break;
                case global::Solvania.Renvevel.Customization.ToolbarOrient.top: s = @"top"; break;
                case global::Solvania.Renvevel.Customization.ToolbarOrient.bottom: s = @"bottom"; break;
                case global::Solvania.Renvevel.Customization.ToolbarOrient.left: s = @"left"; break;
                case global::Solvania.Renvevel.Customization.ToolbarOrient.right: s = @"right"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.ToolbarOrient");
            }
            return s;
        }
        
        private void Write99_WorkspacePopMenu(string n, string ns, global::Solvania.Renvevel.Customization.WorkspacePopMenu o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.WorkspacePopMenu)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"WorkspacePopMenu", @"");
            }
            WriteAttribute(@"MenuGroup", @"", ((string)(o.MenuGroup)));
            WriteAttribute(@"pUID", @"", ((string)(o.PopMenuID)));
            WriteAttribute(@"RevisionLabel", @"", o.RevisionLabel);
            WriteAttribute(@"Display", "", System.Xml.XmlConvert.ToString(((int)(o.Display))));
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private string Write98_MenuBarToggle(global::Solvania.Renvevel.Customization.MenuBarToggle v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.MenuBarToggle.off: s = @"off"; break;
                case global::Solvania.Renvevel.Customization.MenuBarToggle.on: s = @"on"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.MenuBarToggle");
            }
            return s;
        }
        
        private string Write97_Item(global::Solvania.Renvevel.Customization.ApplicationAndDrawingStatusBarsToggle v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.ApplicationAndDrawingStatusBarsToggle.ApplicationOnly: s = @"ApplicationOnly"; break;
                case global::Solvania.Renvevel.Customization.ApplicationAndDrawingStatusBarsToggle.AllOff: s = @"AllOff"; break;
                case global::Solvania.Renvevel.Customization.ApplicationAndDrawingStatusBarsToggle.AllOn: s = @"AllOn"; break;
                case global::Solvania.Renvevel.Customization.ApplicationAndDrawingStatusBarsToggle.DrawingStatusBarOnly: s = @"DrawingStatusBarOnly"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.ApplicationAndDrawingStatusBarsToggle");
            }
            return s;
        }
        
        private string Write95_ModelLayoutIgnoreToggle(global::Solvania.Renvevel.Customization.ModelLayoutIgnoreToggle v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.ModelLayoutIgnoreToggle.Model: s = @"Model"; break;
                case global::Solvania.Renvevel.Customization.ModelLayoutIgnoreToggle.Layout: s = @"Layout"; break;
                case global::Solvania.Renvevel.Customization.ModelLayoutIgnoreToggle.ignore: s = @"ignore"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.ModelLayoutIgnoreToggle");
            }
            return s;
        }
        
        private void Write94_Item(string n, string ns, global::Solvania.Renvevel.Customization.WorkspaceConfigurationCollection o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.WorkspaceConfigurationCollection)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"WorkspaceConfigurationCollection", @"");
            }
            System.Collections.ArrayList configs = o.WorkspaceConfigs;
            if ((configs != null)) {
                for (int i = 0; (i < configs.Count); i++) {
                    Write93_WorkspaceConfig(@"WorkspaceConfig", "", ((global::Solvania.Renvevel.Customization.WorkspaceConfig)(configs[i])), false, false);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write93_WorkspaceConfig(string n, string ns, global::Solvania.Renvevel.Customization.WorkspaceConfig o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.WorkspaceConfig)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"WorkspaceConfig", @"");
            }
            WriteAttribute(@"Display", "", System.Xml.XmlConvert.ToString(((bool)(o.Display))));
            WriteAttribute(@"myWorkspace", "", System.Xml.XmlConvert.ToString(((bool)(o.myWorkspace))));
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            WriteEndElement(o);
        }
        
        private void Write92_RibbonRoot(string n, string ns, global::Solvania.Renvevel.Customization.RibbonRoot o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonRoot)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonRoot", @"");
            }
            global::Solvania.Renvevel.Customization.RibbonPanelSourceCollection panelSources = o.RibbonPanelSources;
            if ((panelSources != null)) {
                WriteStartElement(@"RibbonPanelSourceCollection", @"", null, false);
                WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
                WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
                for (int i = 0; (i < panelSources.Count); i++) {
                    Write84_RibbonPanelSource(@"RibbonPanelSource", "", panelSources[i], true, false);
                }
                WriteEndElement();
            }
            global::Solvania.Renvevel.Customization.RibbonTabSourceCollection tabSources = o.RibbonTabSources;
            if ((tabSources != null)) {
                WriteStartElement(@"RibbonTabSourceCollection", @"", null, false);
                for (int i = 0; (i < tabSources.Count); i++) {
                    Write90_RibbonTabSource(@"RibbonTabSource", "", tabSources[i], true, false);
                }
                WriteEndElement();
            }
            global::Solvania.Renvevel.Customization.RibbonTabSelectorCollection tabSelectors = o.RibbonTabSelectors;
            if ((tabSelectors != null)) {
                WriteStartElement(@"RibbonTabSelectors", @"", null, false);
                for (int i = 0; (i < tabSelectors.Count); i++) {
                    Write91_RibbonTabSelector(@"RibbonTabSelector", "", tabSelectors[i], true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        private void Write91_RibbonTabSelector(string n, string ns, global::Solvania.Renvevel.Customization.RibbonTabSelector o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonTabSelector)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonTabSelector", @"");
            }
            WriteAttribute(@"Rule", @"", ((string)(o.Rule)));
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Tabs", @"", ((string)(o.RibbonSelectorTabs)));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private void Write90_RibbonTabSource(string n, string ns, global::Solvania.Renvevel.Customization.RibbonTabSource o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonTabSource)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonTabSource", @"");
            }
            WriteAttribute(@"Text", @"", ((string)(o.Text)));
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"KeyTip", @"", o.KeyTip);
            if ((o.DefaultDisplay != global::Solvania.Renvevel.Customization.DefaultDisplay.AddToWorkspace)) {
                WriteAttribute(@"DefaultDisplay", @"", Write85_DefaultDisplay(((global::Solvania.Renvevel.Customization.DefaultDisplay)(o.DefaultDisplay))));
            }
            if ((o.WorkspaceBehavior != global::Solvania.Renvevel.Customization.TabWorkspaceBehavior.MergeOrAddTab)) {
                WriteAttribute(@"WorkspaceBehavior", @"", Write86_TabWorkspaceBehavior(((global::Solvania.Renvevel.Customization.TabWorkspaceBehavior)(o.WorkspaceBehavior))));
            }
            if ((o.DisplayType != global::Solvania.Renvevel.Customization.ContextualTabDisplayType.None)) {
                WriteAttribute(@"DisplayType", @"", Write87_ContextualTabDisplayType(((global::Solvania.Renvevel.Customization.ContextualTabDisplayType)(o.DisplayType))));
            }
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            global::Solvania.Renvevel.Customization.AliasCollection aliases = o.Aliases;
            if ((aliases != null)) {
                for (int i = 0; (i < aliases.Count); i++) {
                    WriteElementString(@"Alias", "", aliases[i]);
                }
            }
            global::Solvania.Renvevel.Customization.RibbonPanelSourceReferenceCollection items = o.Items;
            if ((items != null)) {
                for (int i = 0; (i < items.Count); i++) {
                    Write89_RibbonPanelSourceReference(@"RibbonPanelSourceReference", "", items[i], false, false);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write89_RibbonPanelSourceReference(string n, string ns, global::Solvania.Renvevel.Customization.RibbonPanelSourceReference o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonPanelSourceReference)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonPanelSourceReference", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"PanelId", @"", ((string)(o.PanelId)));
            WriteAttribute(@"ResizeStyle", @"", Write88_RibbonPanelResizeStyle(((global::Solvania.Renvevel.Customization.RibbonPanelResizeStyle)(o.ResizeStyle))));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private string Write88_RibbonPanelResizeStyle(global::Solvania.Renvevel.Customization.RibbonPanelResizeStyle v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.RibbonPanelResizeStyle.Default: s = @"Default"; break;
                case global::Solvania.Renvevel.Customization.RibbonPanelResizeStyle.NoCollapse: s = @"NoCollapse"; break;
                case global::Solvania.Renvevel.Customization.RibbonPanelResizeStyle.CollapseLast: s = @"CollapseLast"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.RibbonPanelResizeStyle");
            }
            return s;
        }
        
        private string Write87_ContextualTabDisplayType(global::Solvania.Renvevel.Customization.ContextualTabDisplayType v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.ContextualTabDisplayType.Full: s = @"Full"; break;
                case global::Solvania.Renvevel.Customization.ContextualTabDisplayType.Merged: s = @"Merged"; break;
                case global::Solvania.Renvevel.Customization.ContextualTabDisplayType.FullWithoutFocus: s = @"FullWithoutFocus"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.ContextualTabDisplayType");
            }
            return s;
        }
        
        private string Write86_TabWorkspaceBehavior(global::Solvania.Renvevel.Customization.TabWorkspaceBehavior v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.TabWorkspaceBehavior.AddTabOnly: s = @"AddTabOnly"; break;
                case global::Solvania.Renvevel.Customization.TabWorkspaceBehavior.MergeTabOnly: s = @"MergeTabOnly"; break;
                case global::Solvania.Renvevel.Customization.TabWorkspaceBehavior.MergeOrAddTab: s = @"MergeOrAddTab"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.TabWorkspaceBehavior");
            }
            return s;
        }
        
        private string Write85_DefaultDisplay(global::Solvania.Renvevel.Customization.DefaultDisplay v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.DefaultDisplay.DoNotAddToWorkspace: s = @"DoNotAddToWorkspace"; break;
                case global::Solvania.Renvevel.Customization.DefaultDisplay.AddToWorkspace: s = @"AddToWorkspace"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.DefaultDisplay");
            }
            return s;
        }
        
        private void Write84_RibbonPanelSource(string n, string ns, global::Solvania.Renvevel.Customization.RibbonPanelSource o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonPanelSource)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonPanelSource", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Text", @"", ((string)(o.Text)));
            WriteAttribute(@"HiddenInEditor", "", System.Xml.XmlConvert.ToString(((bool)(o.IsHiddenInEditor))));
            WriteAttribute(@"KeyTip", @"", o.KeyTip);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            if ((string.IsNullOrEmpty(o.DialogBoxLauncher.CommandID) == false)) {
                Write75_RibbonDialogBoxLauncher(@"DialogBoxLauncher", "", ((global::Solvania.Renvevel.Customization.RibbonDialogBoxLauncher)(o.DialogBoxLauncher)), false, false);
            }
            global::Solvania.Renvevel.Customization.AliasCollection aliases = o.Aliases;
            if ((aliases != null)) {
                for (int i = 0; (i < aliases.Count); i++) {
                    WriteElementString(@"Alias", "", aliases[i]);
                }
            }
            global::Solvania.Renvevel.Customization.RibbonItemCollection items = o.Items;
            if ((items != null)) {
                for (int i = 0; (i < items.Count); i++) {
                    global::Solvania.Renvevel.Customization.RibbonItem item = items[i];
                    if ((item != null)) {
                        if ((item is global::Solvania.Renvevel.Customization.RibbonPanelBreak)) {
                            Write76_RibbonPanelBreak(@"RibbonPanelBreak", "", ((global::Solvania.Renvevel.Customization.RibbonPanelBreak)(item)), false, false);
                        }
                        else {
                            if ((item is global::Solvania.Renvevel.Customization.RibbonRow)) {
                                Write83_RibbonRow(@"RibbonRow", "", ((global::Solvania.Renvevel.Customization.RibbonRow)(item)), false, false);
                            }
                            else {
                                if ((item != null)) {
                                    throw CreateUnknownTypeException(item);
                                }
                            }
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        private void Write83_RibbonRow(string n, string ns, global::Solvania.Renvevel.Customization.RibbonRow o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonRow)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonRow", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            global::Solvania.Renvevel.Customization.RibbonItemCollection items = o.Items;
            if ((items != null)) {
                for (int i = 0; (i < items.Count); i++) {
                    global::Solvania.Renvevel.Customization.RibbonItem item = items[i];
                    if ((item != null)) {
                        if ((item is global::Solvania.Renvevel.Customization.RibbonGalleryControl)) {
                            Write82_RibbonGalleryControl(@"RibbonGalleryControl", "", ((global::Solvania.Renvevel.Customization.RibbonGalleryControl)(item)), false, false);
                        }
                        else {
                            if ((item is global::Solvania.Renvevel.Customization.RibbonControl)) {
                                Write47_RibbonControl(@"RibbonControl", "", ((global::Solvania.Renvevel.Customization.RibbonControl)(item)), false, false);
                            }
                            else {
                                if ((item is global::Solvania.Renvevel.Customization.RibbonRowPanel)) {
                                    Write80_RibbonRowPanel(@"RibbonRowPanel", "", ((global::Solvania.Renvevel.Customization.RibbonRowPanel)(item)), false, false);
                                }
                                else {
                                    if ((item is global::Solvania.Renvevel.Customization.RibbonDataBoundDropDown)) {
                                        Write48_RibbonDataBoundDropDown(@"RibbonDataBoundDropDown", "", ((global::Solvania.Renvevel.Customization.RibbonDataBoundDropDown)(item)), false, false);
                                    }
                                    else {
                                        if ((item is global::Solvania.Renvevel.Customization.RibbonButton)) {
                                            Write40_RibbonButton(@"RibbonButton", "", ((global::Solvania.Renvevel.Customization.RibbonButton)(item)), false, false);
                                        }
                                        else {
                                            if ((item is global::Solvania.Renvevel.Customization.RibbonSeparator)) {
                                                Write45_RibbonSeparator(@"RibbonSeparator", "", ((global::Solvania.Renvevel.Customization.RibbonSeparator)(item)), false, false);
                                            }
                                            else {
                                                if ((item is global::Solvania.Renvevel.Customization.RibbonCommandButton)) {
                                                    Write39_RibbonCommandButton(@"RibbonCommandButton", "", ((global::Solvania.Renvevel.Customization.RibbonCommandButton)(item)), false, false);
                                                }
                                                else {
                                                    if ((item is global::Solvania.Renvevel.Customization.RibbonSplitButton)) {
                                                        Write46_RibbonSplitButton(@"RibbonSplitButton", "", ((global::Solvania.Renvevel.Customization.RibbonSplitButton)(item)), false, false);
                                                    }
                                                    else {
                                                        if ((item is global::Solvania.Renvevel.Customization.RibbonToggleButton)) {
                                                            Write38_RibbonToggleButton(@"RibbonToggleButton", "", ((global::Solvania.Renvevel.Customization.RibbonToggleButton)(item)), false, false);
                                                        }
                                                        else {
                                                            if ((item != null)) {
                                                                throw CreateUnknownTypeException(item);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        private void Write38_RibbonToggleButton(string n, string ns, global::Solvania.Renvevel.Customization.RibbonToggleButton o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonToggleButton)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonToggleButton", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Id", @"", ((string)(o.Id)));
            WriteAttribute(@"Text", @"", ((string)(o.Text)));
            WriteAttribute(@"ButtonStyle", @"", Write37_RibbonButtonStyle(((global::Solvania.Renvevel.Customization.RibbonButtonStyle)(o.ButtonStyle))));
            WriteAttribute(@"MenuMacroID", @"", ((string)(o.MenuMacroID)));
            WriteAttribute(@"KeyTip", @"", o.KeyTip);
            Write15_XlateString(@"TooltipTitle", "", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedTooltipTitle)), false, false);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private string Write37_RibbonButtonStyle(global::Solvania.Renvevel.Customization.RibbonButtonStyle v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.RibbonButtonStyle.LargeWithText: s = @"LargeWithText"; break;
                case global::Solvania.Renvevel.Customization.RibbonButtonStyle.LargeWithHorizontalText: s = @"LargeWithHorizontalText"; break;
                case global::Solvania.Renvevel.Customization.RibbonButtonStyle.SmallWithText: s = @"SmallWithText"; break;
                case global::Solvania.Renvevel.Customization.RibbonButtonStyle.SmallWithoutText: s = @"SmallWithoutText"; break;
                case global::Solvania.Renvevel.Customization.RibbonButtonStyle.LargeWithoutText: s = @"LargeWithoutText"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.RibbonButtonStyle");
            }
            return s;
        }
        
        private void Write46_RibbonSplitButton(string n, string ns, global::Solvania.Renvevel.Customization.RibbonSplitButton o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonSplitButton)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonSplitButton", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Id", @"", ((string)(o.Id)));
            if ((string.IsNullOrEmpty(o.Command.CommandID) == false)) {
                WriteAttribute(@"CommandID", @"", o.CommandID);
                WriteAttribute(@"CommandType", @"", Write41_HolderCommandType(((global::Solvania.Renvevel.Customization.HolderCommandType)(o.CommandType))));
            }
            WriteAttribute(@"Text", @"", ((string)(o.Text)));
            WriteAttribute(@"KeyTip", @"", o.KeyTip);
            WriteAttribute(@"SmallImage", @"", ((string)(o.SmallImage)));
            WriteAttribute(@"LargeImage", @"", ((string)(o.LargeImage)));
            WriteAttribute(@"Behavior", @"", Write42_RibbonSplitButtonBehavior(((global::Solvania.Renvevel.Customization.RibbonSplitButtonBehavior)(o.Behavior))));
            WriteAttribute(@"ListStyle", @"", Write43_RibbonSplitButtonListStyle(((global::Solvania.Renvevel.Customization.RibbonSplitButtonListStyle)(o.ListStyle))));
            WriteAttribute(@"ButtonStyle", @"", Write37_RibbonButtonStyle(((global::Solvania.Renvevel.Customization.RibbonButtonStyle)(o.ButtonStyle))));
            WriteAttribute(@"Grouping", @"", System.Xml.XmlConvert.ToString(o.Grouping));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"Description", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDescription)), false, false);
            Write15_XlateString(@"TooltipTitle", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedTooltipTitle)), false, false);
            global::Solvania.Renvevel.Customization.RibbonItemCollection items = o.Items;
            if ((items != null)) {
                for (int i = 0; (i < items.Count); i++) {
                    global::Solvania.Renvevel.Customization.RibbonItem item = items[i];
                    if ((item != null)) {
                        if ((item is global::Solvania.Renvevel.Customization.RibbonSeparator)) {
                            Write45_RibbonSeparator(@"RibbonSeparator", "", ((global::Solvania.Renvevel.Customization.RibbonSeparator)(item)), false, false);
                        }
                        else {
                            if ((item is global::Solvania.Renvevel.Customization.RibbonCommandButton)) {
                                Write39_RibbonCommandButton(@"RibbonCommandButton", "", ((global::Solvania.Renvevel.Customization.RibbonCommandButton)(item)), false, false);
                            }
                            else {
                                if ((item != null)) {
                                    Write34_RibbonItem(@"RibbonItem", "", item, false, false);
                                }
                                else {
                                    if ((item != null)) {
                                        throw CreateUnknownTypeException(item);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        private void Write34_RibbonItem(string n, string ns, global::Solvania.Renvevel.Customization.RibbonItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonItem))) {
                }
                else {
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonTabSelector))) {
                        Write91_RibbonTabSelector(n, ns, ((global::Solvania.Renvevel.Customization.RibbonTabSelector)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonPanelSourceReference))) {
                        Write89_RibbonPanelSourceReference(n, ns, ((global::Solvania.Renvevel.Customization.RibbonPanelSourceReference)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonTabSource))) {
                        Write90_RibbonTabSource(n, ns, ((global::Solvania.Renvevel.Customization.RibbonTabSource)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonPanelBreak))) {
                        Write76_RibbonPanelBreak(n, ns, ((global::Solvania.Renvevel.Customization.RibbonPanelBreak)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.AbstractRibbonSubPanel))) {
                        Write78_AbstractRibbonSubPanel(n, ns, ((global::Solvania.Renvevel.Customization.AbstractRibbonSubPanel)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonRowPanel))) {
                        Write80_RibbonRowPanel(n, ns, ((global::Solvania.Renvevel.Customization.RibbonRowPanel)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonRow))) {
                        Write83_RibbonRow(n, ns, ((global::Solvania.Renvevel.Customization.RibbonRow)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonCommandHolder))) {
                        Write74_RibbonCommandHolder(n, ns, ((global::Solvania.Renvevel.Customization.RibbonCommandHolder)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonDialogBoxLauncher))) {
                        Write75_RibbonDialogBoxLauncher(n, ns, ((global::Solvania.Renvevel.Customization.RibbonDialogBoxLauncher)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonPanelSource))) {
                        Write84_RibbonPanelSource(n, ns, ((global::Solvania.Renvevel.Customization.RibbonPanelSource)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonDataBoundDropDown))) {
                        Write48_RibbonDataBoundDropDown(n, ns, ((global::Solvania.Renvevel.Customization.RibbonDataBoundDropDown)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonSeparator))) {
                        Write45_RibbonSeparator(n, ns, ((global::Solvania.Renvevel.Customization.RibbonSeparator)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonSplitButton))) {
                        Write46_RibbonSplitButton(n, ns, ((global::Solvania.Renvevel.Customization.RibbonSplitButton)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonButton))) {
                        Write40_RibbonButton(n, ns, ((global::Solvania.Renvevel.Customization.RibbonButton)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonCommandButton))) {
                        Write39_RibbonCommandButton(n, ns, ((global::Solvania.Renvevel.Customization.RibbonCommandButton)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonToggleButton))) {
                        Write38_RibbonToggleButton(n, ns, ((global::Solvania.Renvevel.Customization.RibbonToggleButton)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonControlBase))) {
                        Write35_RibbonControlBase(n, ns, ((global::Solvania.Renvevel.Customization.RibbonControlBase)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonControl))) {
                        Write47_RibbonControl(n, ns, ((global::Solvania.Renvevel.Customization.RibbonControl)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonGalleryControl))) {
                        Write82_RibbonGalleryControl(n, ns, ((global::Solvania.Renvevel.Customization.RibbonGalleryControl)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.QuickAccessToolbarStandardItem))) {
                        Write36_QuickAccessToolbarStandardItem(n, ns, ((global::Solvania.Renvevel.Customization.QuickAccessToolbarStandardItem)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        private void Write36_QuickAccessToolbarStandardItem(string n, string ns, global::Solvania.Renvevel.Customization.QuickAccessToolbarStandardItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.QuickAccessToolbarStandardItem)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"QuickAccessToolbarStandardItem", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Id", @"", ((string)(o.Id)));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private void Write82_RibbonGalleryControl(string n, string ns, global::Solvania.Renvevel.Customization.RibbonGalleryControl o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonGalleryControl)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonGalleryControl", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Id", @"", ((string)(o.Id)));
            WriteAttribute(@"Text", @"", ((string)(o.Text)));
            if ((double.IsNaN(o.MinWidth) != true)) {
                WriteAttribute(@"MinWidth", "", System.Xml.XmlConvert.ToString(((double)(o.MinWidth))));
            }
            if ((double.IsNaN(o.MaxWidth) != true)) {
                WriteAttribute(@"MaxWidth", "", System.Xml.XmlConvert.ToString(((double)(o.MaxWidth))));
            }
            WriteAttribute(@"KeyTip", @"", o.KeyTip);
            if ((string.IsNullOrEmpty(o.SmallImage) == false)) {
                WriteAttribute(@"SmallImage", @"", ((string)(o.SmallImage)));
            }
            if ((string.IsNullOrEmpty(o.LargeImage) == false)) {
                WriteAttribute(@"LargeImage", @"", ((string)(o.LargeImage)));
            }
            WriteAttribute(@"DisplayMode", @"", Write81_GalleryDisplayMode(((global::Solvania.Renvevel.Customization.GalleryDisplayMode)(o.DisplayMode))));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private string Write81_GalleryDisplayMode(global::Solvania.Renvevel.Customization.GalleryDisplayMode v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.GalleryDisplayMode.Window: s = @"Window"; break;
                case global::Solvania.Renvevel.Customization.GalleryDisplayMode.ComboBox: s = @"ComboBox"; break;
                case global::Solvania.Renvevel.Customization.GalleryDisplayMode.LargeButton: s = @"LargeButton"; break;
                case global::Solvania.Renvevel.Customization.GalleryDisplayMode.StandardButton: s = @"StandardButton"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.GalleryDisplayMode");
            }
            return s;
        }
        
        private void Write47_RibbonControl(string n, string ns, global::Solvania.Renvevel.Customization.RibbonControl o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonControl))) {
                }
                else {
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonGalleryControl))) {
                        Write82_RibbonGalleryControl(n, ns, ((global::Solvania.Renvevel.Customization.RibbonGalleryControl)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonControl", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Id", @"", ((string)(o.Id)));
            WriteAttribute(@"Text", @"", ((string)(o.Text)));
            if ((double.IsNaN(o.MinWidth) != true)) {
                WriteAttribute(@"MinWidth", "", System.Xml.XmlConvert.ToString(((double)(o.MinWidth))));
            }
            if ((double.IsNaN(o.MaxWidth) != true)) {
                WriteAttribute(@"MaxWidth", "", System.Xml.XmlConvert.ToString(((double)(o.MaxWidth))));
            }
            WriteAttribute(@"KeyTip", @"", o.KeyTip);
            if ((string.IsNullOrEmpty(o.SmallImage) == false)) {
                WriteAttribute(@"SmallImage", @"", ((string)(o.SmallImage)));
            }
            if ((string.IsNullOrEmpty(o.LargeImage) == false)) {
                WriteAttribute(@"LargeImage", @"", ((string)(o.LargeImage)));
            }
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private void Write35_RibbonControlBase(string n, string ns, global::Solvania.Renvevel.Customization.RibbonControlBase o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonControlBase))) {
                }
                else {
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonControl))) {
                        Write47_RibbonControl(n, ns, ((global::Solvania.Renvevel.Customization.RibbonControl)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonGalleryControl))) {
                        Write82_RibbonGalleryControl(n, ns, ((global::Solvania.Renvevel.Customization.RibbonGalleryControl)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(global::Solvania.Renvevel.Customization.QuickAccessToolbarStandardItem))) {
                        Write36_QuickAccessToolbarStandardItem(n, ns, ((global::Solvania.Renvevel.Customization.QuickAccessToolbarStandardItem)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonControlBase", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Id", @"", ((string)(o.Id)));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private void Write39_RibbonCommandButton(string n, string ns, global::Solvania.Renvevel.Customization.RibbonCommandButton o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonCommandButton)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonCommandButton", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Id", @"", ((string)(o.Id)));
            WriteAttribute(@"Text", @"", ((string)(o.Text)));
            WriteAttribute(@"ButtonStyle", @"", Write37_RibbonButtonStyle(((global::Solvania.Renvevel.Customization.RibbonButtonStyle)(o.ButtonStyle))));
            WriteAttribute(@"MenuMacroID", @"", ((string)(o.MacroID)));
            WriteAttribute(@"KeyTip", @"", o.KeyTip);
            Write15_XlateString(@"GroupName", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedGroupName)), false, false);
            Write15_XlateString(@"TooltipTitle", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedTooltipTitle)), false, false);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private void Write40_RibbonButton(string n, string ns, global::Solvania.Renvevel.Customization.RibbonButton o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonButton)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonButton", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Id", @"", ((string)(o.Id)));
            WriteAttribute(@"Text", @"", ((string)(o.Text)));
            WriteAttribute(@"ButtonStyle", @"", Write37_RibbonButtonStyle(((global::Solvania.Renvevel.Customization.RibbonButtonStyle)(o.ButtonStyle))));
            WriteAttribute(@"MenuMacroID", @"", ((string)(o.MenuMacroID)));
            WriteAttribute(@"KeyTip", @"", o.KeyTip);
            Write15_XlateString(@"GroupName", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedGroupName)), false, false);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private void Write45_RibbonSeparator(string n, string ns, global::Solvania.Renvevel.Customization.RibbonSeparator o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonSeparator)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonSeparator", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Id", @"", ((string)(o.Id)));
            WriteAttribute(@"SeparatorStyle", @"", Write44_RibbonSeparatorStyle(((global::Solvania.Renvevel.Customization.RibbonSeparatorStyle)(o.SeparatorStyle))));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private string Write44_RibbonSeparatorStyle(global::Solvania.Renvevel.Customization.RibbonSeparatorStyle v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.RibbonSeparatorStyle.Line: s = @"Line"; break;
                case global::Solvania.Renvevel.Customization.RibbonSeparatorStyle.Spacer: s = @"Spacer"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.RibbonSeparatorStyle");
            }
            return s;
        }
        
        private void Write48_RibbonDataBoundDropDown(string n, string ns, global::Solvania.Renvevel.Customization.RibbonDataBoundDropDown o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonDataBoundDropDown)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonDataBoundDropDown", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Id", @"", ((string)(o.Id)));
            WriteAttribute(@"Text", @"", ((string)(o.Text)));
            WriteAttribute(@"SmallImage", @"", ((string)(o.SmallImage)));
            WriteAttribute(@"LargeImage", @"", ((string)(o.LargeImage)));
            WriteAttribute(@"ListStyle", @"", Write43_RibbonSplitButtonListStyle(((global::Solvania.Renvevel.Customization.RibbonSplitButtonListStyle)(o.ListStyle))));
            WriteAttribute(@"ButtonStyle", @"", Write37_RibbonButtonStyle(((global::Solvania.Renvevel.Customization.RibbonButtonStyle)(o.ButtonStyle))));
            WriteAttribute(@"KeyTip", @"", o.KeyTip);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private string Write43_RibbonSplitButtonListStyle(global::Solvania.Renvevel.Customization.RibbonSplitButtonListStyle v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.RibbonSplitButtonListStyle.Icon: s = @"Icon"; break;
                case global::Solvania.Renvevel.Customization.RibbonSplitButtonListStyle.IconText: s = @"IconText"; break;
                case global::Solvania.Renvevel.Customization.RibbonSplitButtonListStyle.Descriptive: s = @"Descriptive"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.RibbonSplitButtonListStyle");
            }
            return s;
        }
        
        private void Write75_RibbonDialogBoxLauncher(string n, string ns, global::Solvania.Renvevel.Customization.RibbonDialogBoxLauncher o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonDialogBoxLauncher)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonDialogBoxLauncher", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            if ((string.IsNullOrEmpty(o.CommandID) == false)) {
                WriteAttribute(@"CommandID", @"", o.CommandID);
                WriteAttribute(@"CommandType", @"", Write41_HolderCommandType(((global::Solvania.Renvevel.Customization.HolderCommandType)(o.CommandType))));
            }
            WriteAttribute(@"KeyTip", @"", o.KeyTip);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private string Write41_HolderCommandType(global::Solvania.Renvevel.Customization.HolderCommandType v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.HolderCommandType.Undetermined: s = @"Undetermined"; break;
                case global::Solvania.Renvevel.Customization.HolderCommandType.Macro: s = @"Macro"; break;
                case global::Solvania.Renvevel.Customization.HolderCommandType.RibbonCommand: s = @"RibbonCommand"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.HolderCommandType");
            }
            return s;
        }
        
        private void Write74_RibbonCommandHolder(string n, string ns, global::Solvania.Renvevel.Customization.RibbonCommandHolder o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonCommandHolder))) {
                }
                else {
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonDialogBoxLauncher))) {
                        Write75_RibbonDialogBoxLauncher(n, ns, ((global::Solvania.Renvevel.Customization.RibbonDialogBoxLauncher)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        private void Write80_RibbonRowPanel(string n, string ns, global::Solvania.Renvevel.Customization.RibbonRowPanel o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonRowPanel)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonRowPanel", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"ResizeStyle", @"", Write79_RibbonRowPanelResizeStyle(((global::Solvania.Renvevel.Customization.RibbonRowPanelResizeStyle)(o.ResizeStyle))));
            WriteAttribute(@"ResizePriority", "", System.Xml.XmlConvert.ToString(((int)(o.ResizePriority))));
            WriteAttribute(@"TopJustify", @"", Write77_SafeBool(((global::Solvania.Renvevel.Customization.SafeBool)(o.TopJustifyValue))));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            global::Solvania.Renvevel.Customization.RibbonItemCollection items = o.Items;
            if ((items != null)) {
                for (int i = 0; (i < items.Count); i++) {
                    global::Solvania.Renvevel.Customization.RibbonItem item = items[i];
                    if ((item != null)) {
                        if ((item is global::Solvania.Renvevel.Customization.RibbonPanelBreak)) {
                            Write76_RibbonPanelBreak(@"RibbonPanelBreak", "", ((global::Solvania.Renvevel.Customization.RibbonPanelBreak)(item)), false, false);
                        }
                        else {
                            if ((item is global::Solvania.Renvevel.Customization.RibbonRow)) {
                                Write83_RibbonRow(@"RibbonRow", "", ((global::Solvania.Renvevel.Customization.RibbonRow)(item)), false, false);
                            }
                            else {
                                if ((item != null)) {
                                    throw CreateUnknownTypeException(item);
                                }
                            }
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        private void Write76_RibbonPanelBreak(string n, string ns, global::Solvania.Renvevel.Customization.RibbonPanelBreak o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.RibbonPanelBreak)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"RibbonPanelBreak", @"");
            }
            if ((string.IsNullOrEmpty(o.ElementID) == true)) {
                o.IssueUID();
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Id", @"", ((string)(o.Id)));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private string Write79_RibbonRowPanelResizeStyle(global::Solvania.Renvevel.Customization.RibbonRowPanelResizeStyle v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.RibbonRowPanelResizeStyle.None: s = @"None"; break;
                case global::Solvania.Renvevel.Customization.RibbonRowPanelResizeStyle.NeverHideText: s = @"NeverHideText"; break;
                case global::Solvania.Renvevel.Customization.RibbonRowPanelResizeStyle.NeverWrap: s = @"NeverWrap"; break;
                case global::Solvania.Renvevel.Customization.RibbonRowPanelResizeStyle.NeverShrink: s = @"NeverShrink"; break;
                case global::Solvania.Renvevel.Customization.RibbonRowPanelResizeStyle.DoNotResize: s = @"DoNotResize"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.RibbonRowPanelResizeStyle");
            }
            return s;
        }
        
        private string Write77_SafeBool(global::Solvania.Renvevel.Customization.SafeBool v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.SafeBool.False: s = @"False"; break;
                case global::Solvania.Renvevel.Customization.SafeBool.True: s = @"True"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.SafeBool");
            }
            return s;
        }
        
        private void Write78_AbstractRibbonSubPanel(string n, string ns, global::Solvania.Renvevel.Customization.AbstractRibbonSubPanel o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Solvania.Renvevel.Customization.AbstractRibbonSubPanel))) {
                }
                else {
                    if ((t == typeof(global::Solvania.Renvevel.Customization.RibbonRowPanel))) {
                        Write80_RibbonRowPanel(n, ns, ((global::Solvania.Renvevel.Customization.RibbonRowPanel)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
        }
        
        private string Write42_RibbonSplitButtonBehavior(global::Solvania.Renvevel.Customization.RibbonSplitButtonBehavior v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.RibbonSplitButtonBehavior.DropDownFollow: s = @"DropDownFollow"; break;
                case global::Solvania.Renvevel.Customization.RibbonSplitButtonBehavior.DropDownNoFollow: s = @"DropDownNoFollow"; break;
                case global::Solvania.Renvevel.Customization.RibbonSplitButtonBehavior.SplitFollow: s = @"SplitFollow"; break;
                case global::Solvania.Renvevel.Customization.RibbonSplitButtonBehavior.SplitNoFollow: s = @"SplitNoFollow"; break;
                case global::Solvania.Renvevel.Customization.RibbonSplitButtonBehavior.SplitFollowStaticText: s = @"SplitFollowStaticText"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.RibbonSplitButtonBehavior");
            }
            return s;
        }
        
        private void Write73_HeaderRoot(string n, string ns, global::Solvania.Renvevel.Customization.HeaderRoot o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.HeaderRoot)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"HeaderRoot", @"");
            }
            WriteAttribute(@"xmlns", @"xsi", null, @"http://www.w3.org/2001/XMLSchema-instance");
            WriteAttribute(@"xmlns", @"xsd", null, @"http://www.w3.org/2001/XMLSchema");
            Write66_FileVersion(@"FileVersion", "", ((global::Solvania.Renvevel.Customization.FileVersion)(o.Version)), false, false);
            Write72_HeaderSection(@"Header", "", ((global::Solvania.Renvevel.Customization.HeaderSection)(o.Section)), false, false);
            WriteEndElement(o);
        }
        
        private void Write72_HeaderSection(string n, string ns, global::Solvania.Renvevel.Customization.HeaderSection o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.HeaderSection)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"HeaderSection", @"");
            }
            if ((o.FileReferences != null)) {
                Write69_FileReferences(@"FileReferences", "", ((global::Solvania.Renvevel.Customization.FileReferences)(o.FileReferences)), false, false);
            }
            Write71_CommonConfiguration(@"CommonConfiguration", "", ((global::Solvania.Renvevel.Customization.CommonConfiguration)(o.CommonConfiguration)), false, false);
            WriteEndElement(o);
        }
        
        private void Write71_CommonConfiguration(string n, string ns, global::Solvania.Renvevel.Customization.CommonConfiguration o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.CommonConfiguration)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"CommonConfiguration", @"");
            }
            Write70_CommonItems(@"CommonItems", "", ((global::Solvania.Renvevel.Customization.CommonItems)(o.CommonItems)), false, false);
            WriteEndElement(o);
        }
        
        private void Write70_CommonItems(string n, string ns, global::Solvania.Renvevel.Customization.CommonItems o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.CommonItems)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"CommonItems", @"");
            }
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            global::Solvania.Renvevel.Customization.PartialCuiFileCollection partialMenuFiles = o.PartialMenuCollection;
            if ((partialMenuFiles != null)) {
                for (int i = 0; (i < partialMenuFiles.Count); i++) {
                    string fileName = partialMenuFiles[i];
                    string onlyFileName = System.IO.Path.GetFileName(fileName);
                    string found = null;
                    if ((global::Solvania.Renvevel.Customization.CustomizationSection.HostServices != null)) {
                        found = global::Solvania.Renvevel.Customization.CustomizationSection.HostServices.FindFile(onlyFileName);
                    }
                    if ((found != null)) {
                        fileName = onlyFileName;
                    }
                    WriteElementString(@"PartialMenuFile", "", fileName.ToLower());
                }
            }
            WriteEndElement(o);
        }
        
        private void Write69_FileReferences(string n, string ns, global::Solvania.Renvevel.Customization.FileReferences o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.FileReferences)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"FileReferences", @"");
            }
            if ((o.ToolTipFileReferences != null)) {
                Write68_ToolTipFileReferences(@"ToolTipFileReferences", "", ((global::Solvania.Renvevel.Customization.ToolTipFileReferences)(o.ToolTipFileReferences)), false, false);
            }
            WriteEndElement(o);
        }
        
        private void Write68_ToolTipFileReferences(string n, string ns, global::Solvania.Renvevel.Customization.ToolTipFileReferences o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ToolTipFileReferences)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ToolTipFileReferences", @"");
            }
            if ((o.ContentSources != null)) {
                Write67_ToolTipDefaultContentSources(@"ContentSources", "", ((global::Solvania.Renvevel.Customization.ToolTipDefaultContentSources)(o.ContentSources)), false, false);
            }
            WriteEndElement(o);
        }
        
        private void Write67_ToolTipDefaultContentSources(string n, string ns, global::Solvania.Renvevel.Customization.ToolTipDefaultContentSources o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ToolTipDefaultContentSources)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ToolTipDefaultContentSources", @"");
            }
            System.Collections.Specialized.StringCollection contentSources = o.ContentSourceCollection;
            if ((contentSources != null)) {
                for (int i = 0; (i < contentSources.Count); i++) {
                    WriteElementString(@"ContentSource", "", contentSources[i]);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write66_FileVersion(string n, string ns, global::Solvania.Renvevel.Customization.FileVersion o, bool isNullable, bool needType) {
            if (((object)(o) == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.FileVersion)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"FileVersion", @"");
            }
            WriteAttribute(@"MajorVersion", "", System.Xml.XmlConvert.ToString(((int)(o.SerializedMajorVersion))));
            WriteAttribute(@"MinorVersion", "", System.Xml.XmlConvert.ToString(((int)(o.SerializedMinorVersion))));
            WriteAttribute(@"IncrementalVersion", "", System.Xml.XmlConvert.ToString(((int)(o.SerializedIncrementalVersion))));
            WriteAttribute(@"UserVersion", "", System.Xml.XmlConvert.ToString(((int)(o.SerializedUserVersion))));
            WriteEndElement(o);
        }
        
        private void Write65_PanelSet(string n, string ns, global::Solvania.Renvevel.Customization.PanelSet o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.PanelSet)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"PanelSet", @"");
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            global::Solvania.Renvevel.Customization.PanelCollection panels = o.Panels;
            if ((panels != null)) {
                for (int i = 0; (i < panels.Count); i++) {
                    Write64_Panel(@"Panel", "", panels[i], false, false);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write64_Panel(string n, string ns, global::Solvania.Renvevel.Customization.Panel o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.Panel)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"Panel", @"");
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            Write15_XlateString(@"Description", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDescription)), false, false);
            global::Solvania.Renvevel.Customization.AliasCollection aliases = o.Aliases;
            if ((aliases != null)) {
                for (int i = 0; (i < aliases.Count); i++) {
                    WriteElementString(@"Alias", "", aliases[i]);
                }
            }
            WriteElementString(@"SmallImage", "", ((string)(o.SmallImage)));
            WriteElementString(@"LargeImage", "", ((string)(o.LargeImage)));
            Write63_ToolPanelRef(@"UpperPanel", "", ((global::Solvania.Renvevel.Customization.ToolPanelRef)(o.UpperPanel)), false, false);
            Write63_ToolPanelRef(@"LowerPanel", "", ((global::Solvania.Renvevel.Customization.ToolPanelRef)(o.LowerPanel)), false, false);
            WriteEndElement(o);
        }
        
        private void Write63_ToolPanelRef(string n, string ns, global::Solvania.Renvevel.Customization.ToolPanelRef o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ToolPanelRef)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ToolPanelRef", @"");
            }
            WriteAttribute(@"UID", @"", ((string)(o.PanelReference)));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private void Write62_ToolPanel(string n, string ns, global::Solvania.Renvevel.Customization.ToolPanel o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ToolPanel)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ToolPanel", @"");
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            global::Solvania.Renvevel.Customization.AliasCollection aliases = o.Aliases;
            if ((aliases != null)) {
                for (int i = 0; (i < aliases.Count); i++) {
                    WriteElementString(@"Alias", "", aliases[i]);
                }
            }
            Write15_XlateString(@"Description", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDescription)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            global::Solvania.Renvevel.Customization.ToolbarItemCollection toolbarItems = o.ToolbarItems;
            if ((toolbarItems != null)) {
                for (int i = 0; (i < toolbarItems.Count); i++) {
                    global::Solvania.Renvevel.Customization.ToolbarItemBase toolbarItem = toolbarItems[i];
                    if ((toolbarItem != null)) {
                        if ((toolbarItem is global::Solvania.Renvevel.Customization.ToolbarControl)) {
                            Write32_ToolbarControl(@"ToolbarControl", "", ((global::Solvania.Renvevel.Customization.ToolbarControl)(toolbarItem)), false, false);
                        }
                        else {
                            if ((toolbarItem is global::Solvania.Renvevel.Customization.ToolbarButton)) {
                                Write30_ToolbarButton(@"ToolbarButton", "", ((global::Solvania.Renvevel.Customization.ToolbarButton)(toolbarItem)), false, false);
                            }
                            else {
                                if ((toolbarItem is global::Solvania.Renvevel.Customization.ToolbarFlyout)) {
                                    Write29_ToolbarFlyout(@"ToolbarFlyout", "", ((global::Solvania.Renvevel.Customization.ToolbarFlyout)(toolbarItem)), false, false);
                                }
                                else {
                                    if ((toolbarItem != null)) {
                                        throw CreateUnknownTypeException(toolbarItem);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        private void Write29_ToolbarFlyout(string n, string ns, global::Solvania.Renvevel.Customization.ToolbarFlyout o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ToolbarFlyout)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ToolbarFlyout", @"");
            }
            WriteAttribute(@"UseOwnIcon", "", System.Xml.XmlConvert.ToString(((bool)(o.UseOwnIcon))));
            WriteAttribute(@"pTargetAlias", @"", ((string)(o.ToolbarReference)));
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Loader", @"", ((string)(o.Loader)));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"FlyoutName", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedFlyoutName)), false, false);
            Write15_XlateString(@"Description", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDescription)), false, false);
            Write28_ImageName(@"SmallImage", "", ((global::Solvania.Renvevel.Customization.ImageName)(o.SerializedSmallImage)), false, false);
            Write28_ImageName(@"LargeImage", "", ((global::Solvania.Renvevel.Customization.ImageName)(o.SerializedLargeImage)), false, false);
            WriteEndElement(o);
        }
        
        private void Write30_ToolbarButton(string n, string ns, global::Solvania.Renvevel.Customization.ToolbarButton o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ToolbarButton)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ToolbarButton", @"");
            }
            if ((o.IsRowBreak == true)) {
                WriteAttribute(@"IsRowBreak", "", System.Xml.XmlConvert.ToString(((bool)(o.IsRowBreak))));
            }
            else {
                WriteAttribute(@"IsSeparator", "", System.Xml.XmlConvert.ToString(((bool)(o.IsSeparator))));
                if (((o.IsSeparator == true) 
                            && (o.DrawSeparator != true))) {
                    WriteAttribute(@"DrawSeparator", "", System.Xml.XmlConvert.ToString(((bool)(o.DrawSeparator))));
                }
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Loader", @"", ((string)(o.Loader)));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            Write8_MenuItem(@"MenuItem", "", ((global::Solvania.Renvevel.Customization.MenuItem)(o.MenuItem)), false, false);
            WriteEndElement(o);
        }
        
        private void Write8_MenuItem(string n, string ns, global::Solvania.Renvevel.Customization.MenuItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.MenuItem)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"MenuItem", @"");
            }
            Write7_MacroRef(@"MacroRef", "", ((global::Solvania.Renvevel.Customization.MacroRef)(o.MacroRef)), false, false);
            WriteEndElement(o);
        }
        
        private void Write7_MacroRef(string n, string ns, global::Solvania.Renvevel.Customization.MacroRef o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.MacroRef)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"MacroRef", @"");
            }
            WriteAttribute(@"MenuMacroID", @"", ((string)(o.MenuMacroID)));
            WriteEndElement(o);
        }
        
        private void Write32_ToolbarControl(string n, string ns, global::Solvania.Renvevel.Customization.ToolbarControl o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ToolbarControl)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ToolbarControl", @"");
            }
            if ((o.ControlType == global::Solvania.Renvevel.Customization.ControlType.CustomControl)) {
                WriteAttribute(@"Control", @"", o.CustomControlName);
            }
            else {
                WriteAttribute(@"Control", @"", Write31_ControlType(((global::Solvania.Renvevel.Customization.ControlType)(o.ControlType))));
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Loader", @"", ((string)(o.Loader)));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private string Write31_ControlType(global::Solvania.Renvevel.Customization.ControlType v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.ControlType.LayerControl: s = @"LayerControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.LineTypeControl: s = @"LineTypeControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.OPTColorControl: s = @"OPTColorControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.LineWeightControl: s = @"LineWeightControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.RefblknameControl: s = @"RefblknameControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.ArrayEditNameControl: s = @"ArrayEditNameControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.ViewportScaleControl: s = @"ViewportScaleControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.ViewControl: s = @"ViewControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.PlotStyleControl: s = @"PlotStyleControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.UCSControl: s = @"UCSControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.DimStyleControl: s = @"DimStyleControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.UndoSkinnyButtonControl: s = @"UndoSkinnyButtonControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.RedoSkinnyButtonControl: s = @"RedoSkinnyButtonControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.TxtStyleControl: s = @"TxtStyleControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.TblStyleControl: s = @"TblStyleControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.NamedViewControl: s = @"NamedViewControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.WorkspacesControl: s = @"WorkspacesControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.MldStyleControl: s = @"MldStyleControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.FindTextControl: s = @"FindTextControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.CustomControl: s = @"CustomControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType._3DNavViewComboCtrl: s = @"_3DNavViewComboCtrl"; break;
                case global::Solvania.Renvevel.Customization.ControlType._3DNavZoomSliderControl: s = @"_3DNavZoomSliderControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType._3DNavStepSizeSliderControl: s = @"_3DNavStepSizeSliderControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType._3DNavStepsPerSecSliderControl: s = @"_3DNavStepsPerSecSliderControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType._3DNavPointTriplet1: s = @"_3DNavPointTriplet1"; break;
                case global::Solvania.Renvevel.Customization.ControlType._3DNavPointTriplet2: s = @"_3DNavPointTriplet2"; break;
                case global::Solvania.Renvevel.Customization.ControlType.LightSliderControl1: s = @"LightSliderControl1"; break;
                case global::Solvania.Renvevel.Customization.ControlType.LightSliderControl2: s = @"LightSliderControl2"; break;
                case global::Solvania.Renvevel.Customization.ControlType.LightSliderControl3: s = @"LightSliderControl3"; break;
                case global::Solvania.Renvevel.Customization.ControlType.LightSliderControl4: s = @"LightSliderControl4"; break;
                case global::Solvania.Renvevel.Customization.ControlType.LightSliderControl5: s = @"LightSliderControl5"; break;
                case global::Solvania.Renvevel.Customization.ControlType.LightColorCorrectCtrl: s = @"LightColorCorrectCtrl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.RenderStyleControl: s = @"RenderStyleControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.RenderProgressControl: s = @"RenderProgressControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.RenderImageQualityControl: s = @"RenderImageQualityControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.RenderOutputFileControl: s = @"RenderOutputFileControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.RenderOutputSizeControl: s = @"RenderOutputSizeControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.VSStylesComboControl: s = @"VSStylesComboControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.VSEdgeColorControl: s = @"VSEdgeColorControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.VSEdgeOverhangSliderControl: s = @"VSEdgeOverhangSliderControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.VSJitterEdgeSliderControl: s = @"VSJitterEdgeSliderControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.VSSilhouetteEdgeWidthSliderControl: s = @"VSSilhouetteEdgeWidthSliderControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.VSObscuredEdgeColorControl: s = @"VSObscuredEdgeColorControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.VSIntersectionEdgeColorControl: s = @"VSIntersectionEdgeColorControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.LayerStateComboControl: s = @"LayerStateComboControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.LayerLockTransparencySliderControl: s = @"LayerLockTransparencySliderControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.LayerFilterComboControl: s = @"LayerFilterComboControl"; break;
                case global::Solvania.Renvevel.Customization.ControlType.TextHeightComboControl: s = @"TextHeightComboControl"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.ControlType");
            }
            return s;
        }
        
        private string Write26_ToolbarVisible(global::Solvania.Renvevel.Customization.ToolbarVisible v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.ToolbarVisible.hide: s = @"hide"; break;
                case global::Solvania.Renvevel.Customization.ToolbarVisible.show: s = @"show"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.ToolbarVisible");
            }
            return s;
        }
        
        private void Write61_DoubleClickAction(string n, string ns, global::Solvania.Renvevel.Customization.DoubleClickAction o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.DoubleClickAction)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"DoubleClickAction", @"");
            }
            WriteAttribute(@"DxfName", @"", o.DxfName);
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            Write15_XlateString(@"Description", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDescription)), false, false);
            if ((o.DoubleClickCmd != null)) {
                Write8_MenuItem(@"MenuItem", "", ((global::Solvania.Renvevel.Customization.MenuItem)(((global::Solvania.Renvevel.Customization.MenuItem)(o.DoubleClickCmd.MenuItem)))), false, false);
            }
            WriteEndElement(o);
        }
        
        private void Write60_ObjectType(string n, string ns, global::Solvania.Renvevel.Customization.ObjectType o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Solvania.Renvevel.Customization.ObjectType))) {
                }
                else {
                    if ((t == typeof(global::Solvania.Renvevel.Customization.ObjectSubtype))) {
                        Write59_ObjectSubtype(n, ns, ((global::Solvania.Renvevel.Customization.ObjectSubtype)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"QuickObjectType", @"");
            }
            if ((o.SubtypeList.Count > 0)) {
                WriteAttribute(@"HasSubtypes", "", "Yes");
            }
            if ((o.IsEntityType != true)) {
                WriteAttribute(@"CustomType", "", "Yes");
            }
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDisplayName)), false, false);
            if ((string.IsNullOrEmpty(o.ClassName) == false)) {
                WriteElementString(@"QuickClassName", "", ((string)(o.ClassName)));
            }
            global::Solvania.Renvevel.Customization.PropertyCollection properties = o.PropCollection;
            if ((properties != null) 
                        && (properties.Count > 0)) {
                WriteStartElement("QuickProperties", "", null, false);
                for (int i = 0; (i < properties.Count); i++) {
                    global::Solvania.Renvevel.Customization.ObjectPropertyBase property = properties[i];
                    if ((property != null)) {
                        if ((property is global::Solvania.Renvevel.Customization.ObjectPropertyCategory)) {
                            Write58_ObjectPropertyCategory(@"QuickObjectPropertyCategory", "", ((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)(property)), true, false);
                        }
                        else {
                            if ((property is global::Solvania.Renvevel.Customization.ObjectProperty)) {
                                Write57_ObjectProperty(@"QuickObjectProperty", "", ((global::Solvania.Renvevel.Customization.ObjectProperty)(property)), true, false);
                            }
                            else {
                                if ((property != null)) {
                                    throw CreateUnknownTypeException(property);
                                }
                            }
                        }
                    }
                }
                WriteEndElement();
            }
            System.Collections.Generic.List<global::Solvania.Renvevel.Customization.ObjectSubtype> subtypes = o.SubtypeList;
            if ((subtypes != null) 
                        && (subtypes.Count > 0)) {
                WriteStartElement("Subtypes", "", null, false);
                for (int i = 0; (i < subtypes.Count); i++) {
                    Write59_ObjectSubtype(@"QuickObjectType", "", subtypes[i], true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        private void Write59_ObjectSubtype(string n, string ns, global::Solvania.Renvevel.Customization.ObjectSubtype o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ObjectSubtype)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ObjectSubtype", @"");
            }
            WriteAttribute(@"SubtypeGUID", @"", o.GUID);
            if ((o.SubtypeList.Count > 0)) {
                WriteAttribute(@"HasSubtypes", "", "Yes");
            }
            if ((o.IsEntityType != true)) {
                WriteAttribute(@"CustomType", "", "Yes");
            }
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDisplayName)), false, false);
            if ((string.IsNullOrEmpty(o.ClassName) == false)) {
                WriteElementString(@"QuickClassName", "", ((string)(o.ClassName)));
            }
            global::Solvania.Renvevel.Customization.PropertyCollection properties = o.PropCollection;
            if ((properties != null) 
                        && (properties.Count > 0)) {
                WriteStartElement("QuickProperties", "", null, false);
                for (int i = 0; (i < properties.Count); i++) {
                    global::Solvania.Renvevel.Customization.ObjectPropertyBase property = properties[i];
                    if ((property != null)) {
                        if ((property is global::Solvania.Renvevel.Customization.ObjectPropertyCategory)) {
                            Write58_ObjectPropertyCategory(@"QuickObjectPropertyCategory", "", ((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)(property)), true, false);
                        }
                        else {
                            if ((property is global::Solvania.Renvevel.Customization.ObjectProperty)) {
                                Write57_ObjectProperty(@"QuickObjectProperty", "", ((global::Solvania.Renvevel.Customization.ObjectProperty)(property)), true, false);
                            }
                            else {
                                if ((property != null)) {
                                    throw CreateUnknownTypeException(property);
                                }
                            }
                        }
                    }
                }
                WriteEndElement();
            }
            System.Collections.Generic.List<global::Solvania.Renvevel.Customization.ObjectSubtype> subtypes = o.SubtypeList;
            if ((subtypes != null) 
                        && (subtypes.Count > 0)) {
                WriteStartElement("Subtypes", "", null, false);
                for (int i = 0; (i < subtypes.Count); i++) {
                    Write59_ObjectSubtype(@"QuickObjectType", "", subtypes[i], true, false);
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        private void Write57_ObjectProperty(string n, string ns, global::Solvania.Renvevel.Customization.ObjectProperty o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ObjectProperty)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"QuickObjectProperty", @"");
            }
            if ((o.dispid != -23)) {
                WriteAttribute(@"Dispid", "", System.Xml.XmlConvert.ToString(((int)(o.dispid))));
            }
            if ((string.IsNullOrEmpty(o.guid) == false)) {
                WriteAttribute(@"Guid", @"", ((string)(o.guid)));
            }
            WriteAttribute(@"CompareByGuid", "", System.Xml.XmlConvert.ToString(((bool)(o.compareByGuid))));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            WriteEndElement(o);
        }
        
        private void Write58_ObjectPropertyCategory(string n, string ns, global::Solvania.Renvevel.Customization.ObjectPropertyCategory o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ObjectPropertyCategory)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"QuickObjectPropertyCategory", @"");
            }
            WriteAttribute(@"CategoryId", "", System.Xml.XmlConvert.ToString(((int)(o.categoryId))));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            global::Solvania.Renvevel.Customization.PropertyCollection properties = o.PropertyList;
            if ((properties != null) 
                        && (properties.Count > 0)) {
                WriteStartElement("QuickProperties", "", null, false);
                for (int i = 0; (i < properties.Count); i++) {
                    global::Solvania.Renvevel.Customization.ObjectPropertyBase property = properties[i];
                    if ((property != null)) {
                        if ((property is global::Solvania.Renvevel.Customization.ObjectPropertyCategory)) {
                            Write58_ObjectPropertyCategory(@"QuickObjectPropertyCategory", "", ((global::Solvania.Renvevel.Customization.ObjectPropertyCategory)(property)), true, false);
                        }
                        else {
                            if ((property is global::Solvania.Renvevel.Customization.ObjectProperty)) {
                                Write57_ObjectProperty(@"QuickObjectProperty", "", ((global::Solvania.Renvevel.Customization.ObjectProperty)(property)), true, false);
                            }
                            else {
                                if ((property != null)) {
                                    throw CreateUnknownTypeException(property);
                                }
                            }
                        }
                    }
                }
                WriteEndElement();
            }
            WriteEndElement(o);
        }
        
        private void Write55_TabletMenu(string n, string ns, global::Solvania.Renvevel.Customization.TabletMenu o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.TabletMenu)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"TabletMenu", @"");
            }
            WriteAttribute(@"TabletArea", "", System.Xml.XmlConvert.ToString(((int)(o.TabletArea))));
            WriteAttribute(@"Rows", "", System.Xml.XmlConvert.ToString(((int)(o.Rows))));
            WriteAttribute(@"Columns", "", System.Xml.XmlConvert.ToString(((int)(o.Columns))));
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            global::Solvania.Renvevel.Customization.AliasCollection aliases = o.Aliases;
            if ((aliases != null)) {
                for (int i = 0; (i < aliases.Count); i++) {
                    WriteElementString(@"Alias", "", aliases[i]);
                }
            }
            global::Solvania.Renvevel.Customization.TabletMenuItemCollection items = o.TabletMenuItems;
            if ((items != null)) {
                for (int i = 0; (i < items.Count); i++) {
                    Write54_TabletMenuItem(@"TabletMenuItem", "", items[i], false, false);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write54_TabletMenuItem(string n, string ns, global::Solvania.Renvevel.Customization.TabletMenuItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.TabletMenuItem)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"TabletMenuItem", @"");
            }
            WriteAttribute(@"BlankLine", "", System.Xml.XmlConvert.ToString(((bool)(o.BlankLine))));
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            if ((string.IsNullOrEmpty(o.MacroID) == false)) {
                Write8_MenuItem(@"MenuItem", "", ((global::Solvania.Renvevel.Customization.MenuItem)(((global::Solvania.Renvevel.Customization.MenuItem)(o.MenuItem)))), false, false);
            }
            WriteEndElement(o);
        }
        
        private void Write53_ImageMenu(string n, string ns, global::Solvania.Renvevel.Customization.ImageMenu o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ImageMenu)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ImageMenu", @"");
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            global::Solvania.Renvevel.Customization.AliasCollection aliases = o.Aliases;
            if ((aliases != null)) {
                for (int i = 0; (i < aliases.Count); i++) {
                    WriteElementString(@"Alias", "", aliases[i]);
                }
            }
            Write15_XlateString(@"DialogTitle", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDialogTitle)), false, false);
            Write15_XlateString(@"Description", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDescription)), false, false);
            global::Solvania.Renvevel.Customization.ImageMenuItemCollection items = o.ImageMenuItems;
            if ((items != null)) {
                for (int i = 0; (i < items.Count); i++) {
                    Write52_ImageMenuItem(@"ImageMenuItem", "", items[i], false, false);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write52_ImageMenuItem(string n, string ns, global::Solvania.Renvevel.Customization.ImageMenuItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ImageMenuItem)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ImageMenuItem", @"");
            }
            WriteAttribute(@"BlankLine", "", System.Xml.XmlConvert.ToString(((bool)(o.BlankLine))));
            WriteAttribute(@"SlideLibrary", @"", ((string)(o.SlideLibrary)));
            WriteAttribute(@"SlideName", @"", ((string)(o.SlideName)));
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"DisplayName", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            Write8_MenuItem(@"MenuItem", "", ((global::Solvania.Renvevel.Customization.MenuItem)(o.MenuItem)), false, false);
            WriteEndElement(o);
        }
        
        private void Write51_ScreenMenu(string n, string ns, global::Solvania.Renvevel.Customization.ScreenMenu o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ScreenMenu)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ScreenMenu", @"");
            }
            WriteAttribute(@"StartLine", "", System.Xml.XmlConvert.ToString(((int)(o.StartLine))));
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            global::Solvania.Renvevel.Customization.AliasCollection aliases = o.Aliases;
            if ((aliases != null)) {
                for (int i = 0; (i < aliases.Count); i++) {
                    WriteElementString(@"Alias", "", aliases[i]);
                }
            }
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            Write15_XlateString(@"Description", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDescription)), false, false);
            global::Solvania.Renvevel.Customization.ScreenMenuItemCollection items = o.ScreenMenuItems;
            if ((items != null)) {
                for (int i = 0; (i < items.Count); i++) {
                    Write50_ScreenMenuItem(@"ScreenMenuItem", "", items[i], false, false);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write50_ScreenMenuItem(string n, string ns, global::Solvania.Renvevel.Customization.ScreenMenuItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ScreenMenuItem)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ScreenMenuItem", @"");
            }
            WriteAttribute(@"BlankLine", "", System.Xml.XmlConvert.ToString(((bool)(o.BlankLine))));
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write15_XlateString(@"DisplayName", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            if ((string.IsNullOrEmpty(o.MacroID) == false)) {
                Write8_MenuItem(@"MenuItem", "", ((global::Solvania.Renvevel.Customization.MenuItem)(((global::Solvania.Renvevel.Customization.MenuItem)(o.MenuItem)))), false, false);
            }
            WriteEndElement(o);
        }
        
        private void Write49_QuickAccessToolbar(string n, string ns, global::Solvania.Renvevel.Customization.QuickAccessToolbar o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.QuickAccessToolbar)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"QuickAccessToolbar", @"");
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            global::Solvania.Renvevel.Customization.AliasCollection aliases = o.Aliases;
            if ((aliases != null)) {
                for (int i = 0; (i < aliases.Count); i++) {
                    WriteElementString(@"Alias", "", aliases[i]);
                }
            }
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            Write15_XlateString(@"Description", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDescription)), false, false);
            global::Solvania.Renvevel.Customization.RibbonItemCollection ribbonItems = o.RibbonItems;
            if ((ribbonItems != null)) {
                for (int i = 0; (i < ribbonItems.Count); i++) {
                    global::Solvania.Renvevel.Customization.RibbonItem ribbonItem = ribbonItems[i];
                    if ((ribbonItem != null)) {
                        if ((ribbonItem is global::Solvania.Renvevel.Customization.QuickAccessToolbarStandardItem)) {
                            Write36_QuickAccessToolbarStandardItem(@"QuickAccessToolbarStandardItem", "", ((global::Solvania.Renvevel.Customization.QuickAccessToolbarStandardItem)(ribbonItem)), false, false);
                        }
                        else {
                            if ((ribbonItem is global::Solvania.Renvevel.Customization.RibbonControl)) {
                                Write47_RibbonControl(@"RibbonControl", "", ((global::Solvania.Renvevel.Customization.RibbonControl)(ribbonItem)), false, false);
                            }
                            else {
                                if ((ribbonItem is global::Solvania.Renvevel.Customization.RibbonSplitButton)) {
                                    Write46_RibbonSplitButton(@"RibbonSplitButton", "", ((global::Solvania.Renvevel.Customization.RibbonSplitButton)(ribbonItem)), false, false);
                                }
                                else {
                                    if ((ribbonItem is global::Solvania.Renvevel.Customization.RibbonSeparator)) {
                                        Write45_RibbonSeparator(@"RibbonSeparator", "", ((global::Solvania.Renvevel.Customization.RibbonSeparator)(ribbonItem)), false, false);
                                    }
                                    else {
                                        if ((ribbonItem is global::Solvania.Renvevel.Customization.RibbonDataBoundDropDown)) {
                                            Write48_RibbonDataBoundDropDown(@"RibbonDataBoundDropDown", "", ((global::Solvania.Renvevel.Customization.RibbonDataBoundDropDown)(ribbonItem)), false, false);
                                        }
                                        else {
                                            if ((ribbonItem is global::Solvania.Renvevel.Customization.RibbonButton)) {
                                                Write40_RibbonButton(@"RibbonButton", "", ((global::Solvania.Renvevel.Customization.RibbonButton)(ribbonItem)), false, false);
                                            }
                                            else {
                                                if ((ribbonItem is global::Solvania.Renvevel.Customization.RibbonToggleButton)) {
                                                    Write38_RibbonToggleButton(@"RibbonToggleButton", "", ((global::Solvania.Renvevel.Customization.RibbonToggleButton)(ribbonItem)), false, false);
                                                }
                                                else {
                                                    if ((ribbonItem is global::Solvania.Renvevel.Customization.RibbonCommandButton)) {
                                                        Write39_RibbonCommandButton(@"RibbonCommandButton", "", ((global::Solvania.Renvevel.Customization.RibbonCommandButton)(ribbonItem)), false, false);
                                                    }
                                                    else {
                                                        if ((ribbonItem != null)) {
                                                            Write34_RibbonItem(@"RibbonItem", "", ((global::Solvania.Renvevel.Customization.RibbonItem)(ribbonItem)), false, false);
                                                        }
                                                        else {
                                                            if ((ribbonItem != null)) {
                                                                throw CreateUnknownTypeException(ribbonItem);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        private void Write33_Toolbar(string n, string ns, global::Solvania.Renvevel.Customization.Toolbar o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(global::Solvania.Renvevel.Customization.Toolbar))) {
                }
                else {
                    if ((t == typeof(global::Solvania.Renvevel.Customization.ToolPanel))) {
                        Write62_ToolPanel(n, ns, ((global::Solvania.Renvevel.Customization.ToolPanel)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"Toolbar", @"");
            }
            WriteAttribute(@"ToolbarOrient", @"", Write25_ToolbarOrient(((global::Solvania.Renvevel.Customization.ToolbarOrient)(o.ToolbarOrient))));
            WriteAttribute(@"ToolbarVisible", @"", Write26_ToolbarVisible(((global::Solvania.Renvevel.Customization.ToolbarVisible)(o.ToolbarVisible))));
            WriteAttribute(@"xval", "", System.Xml.XmlConvert.ToString(((int)(o.XCoordinate))));
            WriteAttribute(@"yval", "", System.Xml.XmlConvert.ToString(((int)(o.YCoordinate))));
            WriteAttribute(@"rows", "", System.Xml.XmlConvert.ToString(((int)(o.Rows))));
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            global::Solvania.Renvevel.Customization.AliasCollection aliases = o.Aliases;
            if ((aliases != null)) {
                for (int i = 0; (i < aliases.Count); i++) {
                    WriteElementString(@"Alias", "", aliases[i]);
                }
            }
            Write15_XlateString(@"Description", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDescription)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            global::Solvania.Renvevel.Customization.ToolbarItemCollection toolbarItems = o.ToolbarItems;
            if ((toolbarItems != null)) {
                for (int i = 0; (i < toolbarItems.Count); i++) {
                    global::Solvania.Renvevel.Customization.ToolbarItemBase toolbarItem = toolbarItems[i];
                    if ((toolbarItem != null)) {
                        if ((toolbarItem is global::Solvania.Renvevel.Customization.ToolbarControl)) {
                            Write32_ToolbarControl(@"ToolbarControl", "", ((global::Solvania.Renvevel.Customization.ToolbarControl)(toolbarItem)), false, false);
                        }
                        else {
                            if ((toolbarItem is global::Solvania.Renvevel.Customization.ToolbarButton)) {
                                Write30_ToolbarButton(@"ToolbarButton", "", ((global::Solvania.Renvevel.Customization.ToolbarButton)(toolbarItem)), false, false);
                            }
                            else {
                                if ((toolbarItem is global::Solvania.Renvevel.Customization.ToolbarFlyout)) {
                                    Write29_ToolbarFlyout(@"ToolbarFlyout", "", ((global::Solvania.Renvevel.Customization.ToolbarFlyout)(toolbarItem)), false, false);
                                }
                                else {
                                    if ((toolbarItem != null)) {
                                        throw CreateUnknownTypeException(toolbarItem);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        private void Write24_PopMenu(string n, string ns, global::Solvania.Renvevel.Customization.PopMenu o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.PopMenu)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"PopMenu", @"");
            }
            WriteAttribute(@"hasDiesel", "", System.Xml.XmlConvert.ToString(((bool)(o.HasDiesel))));
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            global::Solvania.Renvevel.Customization.AliasCollection aliases = o.Aliases;
            if ((aliases != null)) {
                for (int i = 0; (i < aliases.Count); i++) {
                    WriteElementString(@"Alias", "", aliases[i]);
                }
            }
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            Write15_XlateString(@"Description", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDescription)), false, false);
            global::Solvania.Renvevel.Customization.PopMenuItemCollection items = o.PopMenuItems;
            if ((items != null)) {
                for (int i = 0; (i < items.Count); i++) {
                    global::Solvania.Renvevel.Customization.PopMenuItemBase item = items[i];
                    if ((item != null)) {
                        if ((item is global::Solvania.Renvevel.Customization.PopMenuRef)) {
                            Write23_PopMenuRef(@"PopMenuRef", "", ((global::Solvania.Renvevel.Customization.PopMenuRef)(item)), false, false);
                        }
                        else {
                            if ((item is global::Solvania.Renvevel.Customization.PopMenuItem)) {
                                Write22_PopMenuItem(@"PopMenuItem", "", ((global::Solvania.Renvevel.Customization.PopMenuItem)(item)), false, false);
                            }
                            else {
                                if ((item != null)) {
                                    throw CreateUnknownTypeException(item);
                                }
                            }
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        private void Write22_PopMenuItem(string n, string ns, global::Solvania.Renvevel.Customization.PopMenuItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.PopMenuItem)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"PopMenuItem", @"");
            }
            WriteAttribute(@"IsSeparator", "", System.Xml.XmlConvert.ToString(((bool)(o.IsSeparator))));
            WriteAttribute(@"hasDiesel", "", System.Xml.XmlConvert.ToString(((bool)(o.HasDiesel))));
            WriteAttribute(@"UID", @"", o.ElementID);
            WriteAttribute(@"Loader", @"", ((string)(o.Loader)));
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write21_XlateStringRef(@"NameRef", "", ((global::Solvania.Renvevel.Customization.XlateStringRef)(o.SerializedNameRef)), false, false);
            Write8_MenuItem(@"MenuItem", "", ((global::Solvania.Renvevel.Customization.MenuItem)(o.MenuItem)), false, false);
            WriteEndElement(o);
        }
        
        private void Write21_XlateStringRef(string n, string ns, global::Solvania.Renvevel.Customization.XlateStringRef o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.XlateStringRef)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"XlateStringRef", @"");
            }
            WriteAttribute(@"UID", @"", o.UID);
            WriteAttribute(@"xlate", @"", System.Xml.XmlConvert.ToString(((bool)(o.xlate))));
            if ((o.Text != null)) {
                WriteValue(o.Text);
            }
            WriteEndElement(o);
        }
        
        private void Write23_PopMenuRef(string n, string ns, global::Solvania.Renvevel.Customization.PopMenuRef o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.PopMenuRef)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"PopMenuRef", @"");
            }
            WriteAttribute(@"pUID", @"", ((string)(o.MenuReference)));
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            WriteEndElement(o);
        }
        
        private void Write19_ButtonGroup(string n, string ns, global::Solvania.Renvevel.Customization.ButtonGroup o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ButtonGroup)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ButtonGroup", @"");
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            global::Solvania.Renvevel.Customization.AliasCollection aliases = o.Aliases;
            if ((aliases != null)) {
                for (int i = 0; (i < aliases.Count); i++) {
                    WriteElementString(@"Alias", "", aliases[i]);
                }
            }
            global::Solvania.Renvevel.Customization.ButtonItemCollection items = o.ButtonItems;
            if ((items != null)) {
                for (int i = 0; (i < items.Count); i++) {
                    Write18_ButtonItem(@"ButtonItem", "", items[i], false, false);
                }
            }
            WriteEndElement(o);
        }
        
        private void Write18_ButtonItem(string n, string ns, global::Solvania.Renvevel.Customization.ButtonItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.ButtonItem)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"ButtonItem", @"");
            }
            WriteAttribute(@"BlankLine", "", System.Xml.XmlConvert.ToString(((bool)(o.BlankLine))));
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write8_MenuItem(@"MenuItem", "", ((global::Solvania.Renvevel.Customization.MenuItem)(o.MenuItem)), false, false);
            WriteEndElement(o);
        }
        
        private void Write17_TemporaryOverride(string n, string ns, global::Solvania.Renvevel.Customization.TemporaryOverride o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.TemporaryOverride)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"Override", @"");
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write14_OverrideKey(@"Key", "", ((global::Solvania.Renvevel.Customization.OverrideKey)(o.Key)), false, false);
            Write15_XlateString(@"Name", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedName)), false, false);
            Write15_XlateString(@"Description", @"", ((global::Solvania.Renvevel.Customization.XlateString)(o.SerializedDescription)), false, false);
            Write16_OverrideItem(@"OverrideItem", "", ((global::Solvania.Renvevel.Customization.OverrideItem)(o.DownOverride)), false, false);
            Write16_OverrideItem(@"OverrideItem", "", ((global::Solvania.Renvevel.Customization.OverrideItem)(o.UpOverride)), false, false);
            WriteEndElement(o);
        }
        
        private void Write16_OverrideItem(string n, string ns, global::Solvania.Renvevel.Customization.OverrideItem o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.OverrideItem)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"OverrideItem", @"");
            }
            WriteAttribute(@"KeyState", @"", ((string)(o.SerializedKeyState)));
            Write8_MenuItem(@"MenuItem", "", ((global::Solvania.Renvevel.Customization.MenuItem)(o.MenuItem)), false, false);
            WriteEndElement(o);
        }
        
        private void Write14_OverrideKey(string n, string ns, global::Solvania.Renvevel.Customization.OverrideKey o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.OverrideKey)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"OverrideKey", @"");
            }
            WriteAttribute(@"Code", @"", o.Code);
            WriteEndElement(o);
        }
        
        private void Write13_MenuAccelerator(string n, string ns, global::Solvania.Renvevel.Customization.MenuAccelerator o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.MenuAccelerator)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"MenuAccelerator", @"");
            }
            WriteAttribute(@"UID", @"", o.ElementID);
            Write4_Revision(@"Revision", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.CompatibilityRevision)), false, false);
            Write4_Revision(@"ModifiedRev", @"", ((global::Solvania.Renvevel.Customization.Revision)(o.Revision)), false, false);
            Write12_Accelerator(@"Accelerator", "", ((global::Solvania.Renvevel.Customization.Accelerator)(o.Accelerator)), false, false);
            WriteEndElement(o);
        }
        
        private void Write12_Accelerator(string n, string ns, global::Solvania.Renvevel.Customization.Accelerator o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.Accelerator)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"Accelerator", @"");
            }
            Write11_AcceleratorKeyCombo(@"KeyCombo", "", ((global::Solvania.Renvevel.Customization.AcceleratorKeyCombo)(o.KeyCombo)), false, false);
            Write8_MenuItem(@"MenuItem", "", ((global::Solvania.Renvevel.Customization.MenuItem)(o.MenuItem)), false, false);
            WriteEndElement(o);
        }
        
        private void Write11_AcceleratorKeyCombo(string n, string ns, global::Solvania.Renvevel.Customization.AcceleratorKeyCombo o, bool isNullable, bool needType) {
            if ((o == null)) {
                if ((isNullable != false)) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if (((needType == false) 
                        && (o.GetType() != typeof(global::Solvania.Renvevel.Customization.AcceleratorKeyCombo)))) {
                throw CreateUnknownTypeException(o);
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType != false)) {
                WriteXsiType(@"AcceleratorKeyCombo", @"");
            }
            WriteAttribute(@"accKeys", @"", Write10_AcceleratorKey(((global::Solvania.Renvevel.Customization.AcceleratorKey)(o.ModifierKey))));
            WriteAttribute(@"AccelChar", @"", ((string)(o.AcceleratorCharacter)));
            WriteAttribute(@"VirtualChar", @"", ((string)(o.VirtualCharacter)));
            WriteAttribute(@"bUseVirtual", "", System.Xml.XmlConvert.ToString(((bool)(o.BUseVirtual))));
            WriteEndElement(o);
        }
        
        private string Write10_AcceleratorKey(global::Solvania.Renvevel.Customization.AcceleratorKey v) {
            string s = null;
            switch (v) {
                case global::Solvania.Renvevel.Customization.AcceleratorKey.NONE: s = @"NONE"; break;
                case global::Solvania.Renvevel.Customization.AcceleratorKey.SHIFT: s = @"SHIFT"; break;
                case global::Solvania.Renvevel.Customization.AcceleratorKey.CTRL: s = @"CTRL"; break;
                case global::Solvania.Renvevel.Customization.AcceleratorKey.ALT: s = @"ALT"; break;
                case global::Solvania.Renvevel.Customization.AcceleratorKey.SHIFTCTRL: s = @"SHIFT+CTRL"; break;
                case global::Solvania.Renvevel.Customization.AcceleratorKey.SHIFTALT: s = @"SHIFT+ALT"; break;
                case global::Solvania.Renvevel.Customization.AcceleratorKey.CTRLALT: s = @"CTRL+ALT"; break;
                case global::Solvania.Renvevel.Customization.AcceleratorKey.SHIFTCTRLALT: s = @"SHIFT+CTRL+ALT"; break;
                default: throw CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Solvania.Renvevel.Customization.AcceleratorKey");
            }
            return s;
        }
        
        protected override void InitCallbacks() {
        }
    }
}
