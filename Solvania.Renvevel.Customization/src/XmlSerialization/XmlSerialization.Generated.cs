/*
 * Reads keyboard-accelerator definitions from XML into Accelerator and AcceleratorKeyCombo
 * objects, and provides four XmlSerializer subclasses that each accept one root element. Each Read
 * method checks the element's xsi:type, creates the object through reflection, fills it from
 * attributes, and then fills it from child elements. Element and attribute names are compared by
 * reference against strings that InitIDs adds to the reader's name table, so InitIDs has to run
 * before any Read method. The static MenuGroup.currentFileVersion is read while an Accelerator is
 * parsed and decides which property a Revision element fills.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    using System.Xml.Serialization;
    
    
internal partial class XmlSerializationReader1 : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Builds one Accelerator from the current element. It reads the UID attribute first, then
        /// the Revision, ModifiedRev, MenuItem and KeyCombo children in any order, and hands each
        /// child to its own Read method. It returns null only when isNullable is set and the
        /// element is marked nil. An empty element returns an object that has only its attributes
        /// applied.
        /// </summary>
        private Accelerator Read12_Accelerator(bool isNullable, bool checkType) {
            // When checkType is false no xsi:type is read, so the type check below is skipped and
            // any element is accepted as an Accelerator.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // ReadNull is consulted only for nullable callers. The element calls made inside this
            // class all pass false here, so those elements are never treated as nil.
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            // An element with no xsi:type, or with xsi:type naming Accelerator in the expected
            // namespace, is accepted. Any other xsi:type throws, including one naming a derived
            // type. The Name and Namespace strings are compared by reference, which depends on the
            // atoms from InitIDs.
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)id262_Accelerator) && ((object)xsiType.Namespace == (object)id2_Item))) {
            }
            else
                throw CreateUnknownTypeException(xsiType);
            }
            // The nil result is returned only after the type check, so a nil element that carries
            // a foreign xsi:type still throws rather than yielding null.
            if (isNull) return null;
            Accelerator o;
            try {
            // The NonPublic flag lets a private or internal parameterless constructor be used. An
            // empty argument array selects the parameterless overload.
            o = (Accelerator)System.Activator.CreateInstance(typeof(Accelerator), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            catch (System.MissingMethodException) {
            // A missing or unusable parameterless constructor is reported as a serialization error
            // that names the type, not as a raw reflection exception.
            throw CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.Accelerator");
            }
            catch (System.Security.SecurityException) {
            throw CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.Accelerator");
            }
            // One flag per member: 0 Revision, 1 ModifiedRev, 2 UID, 3 MenuItem, 4 KeyCombo. A
            // flag is set on the first match, so a repeated attribute or element fails its test
            // and goes to UnknownNode instead of overwriting the value.
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute()) {
                // The UID attribute is stored raw in ElementID, with no conversion or validation.
                if (!paramsRead[2] && ((object) Reader.LocalName == (object)id36_UID && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.ElementID = Reader.Value;
                    paramsRead[2] = true;
                }
                else if ((!IsXmlnsAttribute(Reader.Name))) {
                    UnknownNode((object)o, ":UID");
                }
            }
            // The attribute loop leaves the reader on an attribute node, so it must return to the
            // element before IsEmptyElement and ReadStartElement can give correct results.
            Reader.MoveToElement();
            // A self-closing element has no children to read. Skip moves past it so that the
            // caller's reader sits on the next node.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            // The start tag is consumed, then MoveToContent skips whitespace, comments and
            // processing instructions so the loop begins on an element, text or end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // These counters track loop progress for CheckReaderCount at the bottom of the loop.
            int whileIterations3 = 0;
            int readerCount3 = ReaderCount;
            // The loop stops at this element's end tag or when the reader reaches the end of input
            // (node type zero), so truncated input does not make it loop forever.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && (int)Reader.NodeType != 0) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // The first Revision child is read as a Revision object. Where it is stored
                    // depends on the file version checked on the next line.
                    if (!paramsRead[0] && ((object) Reader.LocalName == (object)id39_Revision && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // The static version is read each time a Revision element is reached.
                        // Example: below PostRioFileVer, Revision then ModifiedRev fill
                        // CompatibilityRevision and Revision separately. At or above it, both
                        // children write Revision, and whichever comes later in the document wins.
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            o.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else {
                            o.Revision = Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id40_ModifiedRev && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // ModifiedRev always targets Revision, whatever the file version, and can
                        // overwrite a value already set by a Revision element.
                        o.Revision = Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id218_MenuItem && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // Only the first MenuItem child is kept; a repeat goes to UnknownNode.
                        o.MenuItem = Read8_MenuItem(false, true);
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id263_KeyCombo && (object) Reader.NamespaceURI == (object)id2_Item)) {
                        // The nested KeyCombo element is read with its own type check, so a
                        // foreign xsi:type on it throws out of this whole Accelerator read.
                        o.KeyCombo = Read11_AcceleratorKeyCombo(false, true);
                        paramsRead[4] = true;
                    }
                    else {
                        // Unrecognised or repeated child elements are reported with the expected
                        // names and skipped, so reading continues with the next sibling.
                        UnknownNode((object)o, ":Revision, :ModifiedRev, :MenuItem, :KeyCombo");
                    }
                }
                else {
                    // Text and other non-element content inside an Accelerator is also sent to
                    // UnknownNode, which consumes the node and keeps the loop moving.
                    UnknownNode((object)o, ":Revision, :ModifiedRev, :MenuItem, :KeyCombo");
                }
                Reader.MoveToContent();
                // Gives the base class a chance to detect an iteration that did not advance the
                // reader, so a stuck loop is stopped.
                CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            // Consumes this element's end tag so the caller resumes on the following node.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds one AcceleratorKeyCombo entirely from attributes: accKeys, AccelChar, VirtualChar
        /// and bUseVirtual. The type has no child elements, so any content inside the element is
        /// reported and skipped. The same nil handling, xsi:type check and reflective construction
        /// apply as for Accelerator.
        /// </summary>
        private AcceleratorKeyCombo Read11_AcceleratorKeyCombo(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType) {
            if (((object)(xsiType) == null) || (((object)xsiType.Name == (object)id264_AcceleratorKeyCombo) && ((object)xsiType.Namespace == (object)id2_Item))) {
            }
            else
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull) return null;
            AcceleratorKeyCombo o;
            try {
            o = (AcceleratorKeyCombo)System.Activator.CreateInstance(typeof(AcceleratorKeyCombo), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            catch (System.MissingMethodException) {
            throw CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.AcceleratorKeyCombo");
            }
            catch (System.Security.SecurityException) {
            throw CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.AcceleratorKeyCombo");
            }
            // Flags by index: 0 accKeys, 1 AccelChar, 2 VirtualChar, 3 bUseVirtual. A repeated
            // attribute is not applied a second time.
            bool[] paramsRead = new bool[4];
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[0] && ((object) Reader.LocalName == (object)id265_accKeys && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    // The modifier text is mapped to an enum value by Read10_AcceleratorKey, which
                    // throws on any spelling it does not list.
                    o.ModifierKey = Read10_AcceleratorKey(Reader.Value);
                    paramsRead[0] = true;
                }
                else if (!paramsRead[1] && ((object) Reader.LocalName == (object)id266_AccelChar && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.AcceleratorCharacter = Reader.Value;
                    paramsRead[1] = true;
                }
                else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id267_VirtualChar && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    o.VirtualCharacter = Reader.Value;
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id268_bUseVirtual && (object) Reader.NamespaceURI == (object)id2_Item)) {
                    // XmlConvert.ToBoolean accepts "true", "false", "1" and "0", with surrounding
                    // whitespace. Anything else, such as "yes", throws a FormatException and
                    // aborts the read.
                    o.BUseVirtual = System.Xml.XmlConvert.ToBoolean(Reader.Value);
                    paramsRead[3] = true;
                }
                else if ((!IsXmlnsAttribute(Reader.Name))) {
                    // Attributes other than namespace declarations and the four expected ones are
                    // reported with an expected-name list.
                    UnknownNode((object)o, ":accKeys, :AccelChar, :VirtualChar, :bUseVirtual");
                }
            }
            Reader.MoveToElement();
            // The usual form is self-closing, which returns here with only the attributes applied.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations4 = 0;
            int readerCount4 = ReaderCount;
            // Every child node, element or not, is unknown to this type and goes to UnknownNode
            // with an empty expected-name list. The reader still advances and stops at the end
            // tag.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && (int)Reader.NodeType != 0) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    UnknownNode((object)o, "");
                }
                else {
                    UnknownNode((object)o, "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Converts accKeys text to AcceleratorKey by exact, case-sensitive match. For example,
        /// "shift" or "ALT+SHIFT" match no case and throw, while "SHIFT+CTRL+ALT" gives
        /// SHIFTCTRLALT.
        /// </summary>
        private AcceleratorKey Read10_AcceleratorKey(string s) {
            switch (s) {
                case @"NONE": return AcceleratorKey.NONE;
                case @"SHIFT": return AcceleratorKey.SHIFT;
                case @"CTRL": return AcceleratorKey.CTRL;
                case @"ALT": return AcceleratorKey.ALT;
                // Both orders of the Shift and Ctrl pair map to SHIFTCTRL, so either spelling is
                // accepted on input.
                case @"SHIFT+CTRL": return AcceleratorKey.SHIFTCTRL;
                case @"CTRL+SHIFT": return AcceleratorKey.SHIFTCTRL;
                case @"SHIFT+ALT": return AcceleratorKey.SHIFTALT;
                case @"CTRL+ALT": return AcceleratorKey.CTRLALT;
                case @"SHIFT+CTRL+ALT": return AcceleratorKey.SHIFTCTRLALT;
                // Any other text, including an empty value, throws an unknown-constant error
                // naming the enum, so one bad accKeys value fails the whole read.
                default: throw CreateUnknownConstantException(s, typeof(AcceleratorKey));
            }
        }
        
        /// <summary>
        /// Registers no callbacks, so reading relies only on the Read methods of this class.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Adds every element and attribute name to the reader's name table and keeps the returned
        /// instances. Reader.LocalName and NamespaceURI hand back instances from that same table,
        /// so the reference comparisons in the Read methods match exactly when the strings are
        /// equal.
        /// </summary>
        protected override void InitIDs() {
            id199_PartialMenuFile = Reader.NameTable.Add(@"PartialMenuFile");
            id69_UpdateType = Reader.NameTable.Add(@"UpdateType");
            id65_MajorVersion = Reader.NameTable.Add(@"MajorVersion");
            id68_UpdateVersion = Reader.NameTable.Add(@"UpdateVersion");
            id18_ImageMenu = Reader.NameTable.Add(@"ImageMenu");
            id120_dockxval = Reader.NameTable.Add(@"dockxval");
            id12_Toolbar = Reader.NameTable.Add(@"Toolbar");
            id189_RibbonDialogBoxLauncher = Reader.NameTable.Add(@"RibbonDialogBoxLauncher");
            id246_StartLine = Reader.NameTable.Add(@"StartLine");
            id21_LSPFiles = Reader.NameTable.Add(@"LSPFiles");
            id104_xval = Reader.NameTable.Add(@"xval");
            id122_dockwidth = Reader.NameTable.Add(@"dockwidth");
            id7_ButtonGroup = Reader.NameTable.Add(@"ButtonGroup");
            id238_Rows = Reader.NameTable.Add(@"Rows");
            id192_HeaderRoot = Reader.NameTable.Add(@"HeaderRoot");
            id63_xlate = Reader.NameTable.Add(@"xlate");
            id147_Text = Reader.NameTable.Add(@"Text");
            id149_Rule = Reader.NameTable.Add(@"Rule");
            id218_MenuItem = Reader.NameTable.Add(@"MenuItem");
            id268_bUseVirtual = Reader.NameTable.Add(@"bUseVirtual");
            id29_PanelSetRoot = Reader.NameTable.Add(@"PanelSetRoot");
            id100_ToolPaletteGroup = Reader.NameTable.Add(@"ToolPaletteGroup");
            id169_RibbonDataBoundDropDown = Reader.NameTable.Add(@"RibbonDataBoundDropDown");
            id171_ButtonStyle = Reader.NameTable.Add(@"ButtonStyle");
            id175_MinWidth = Reader.NameTable.Add(@"MinWidth");
            id44_Macro = Reader.NameTable.Add(@"Macro");
            id64_ImageName = Reader.NameTable.Add(@"ImageName");
            id14_QuickAccessToolbar = Reader.NameTable.Add(@"QuickAccessToolbar");
            id144_RibbonTabSelectors = Reader.NameTable.Add(@"RibbonTabSelectors");
            id126_CommandPosition = Reader.NameTable.Add(@"CommandPosition");
            id103_Orientation = Reader.NameTable.Add(@"Orientation");
            id76_StatusBar = Reader.NameTable.Add(@"StatusBar");
            id231_Subtypes = Reader.NameTable.Add(@"Subtypes");
            id173_GroupName = Reader.NameTable.Add(@"GroupName");
            id263_KeyCombo = Reader.NameTable.Add(@"KeyCombo");
            id236_CompareByGuid = Reader.NameTable.Add(@"CompareByGuid");
            id190_RibbonControlBase = Reader.NameTable.Add(@"RibbonControlBase");
            id180_TooltipTitle = Reader.NameTable.Add(@"TooltipTitle");
            id115_AutoHide = Reader.NameTable.Add(@"AutoHide");
            id48_HelpString = Reader.NameTable.Add(@"HelpString");
            id16_ScreenMenu = Reader.NameTable.Add(@"ScreenMenu");
            id11_ToolbarRoot = Reader.NameTable.Add(@"ToolbarRoot");
            id227_QuickClassName = Reader.NameTable.Add(@"QuickClassName");
            id129_RevisionLabel = Reader.NameTable.Add(@"RevisionLabel");
            id45_type = Reader.NameTable.Add(@"type");
            id257_Key = Reader.NameTable.Add(@"Key");
            id229_QuickObjectProperty = Reader.NameTable.Add(@"QuickObjectProperty");
            // The field name does not match the text it holds; comparisons must use this field for
            // that element name whatever the field is called.
            id137_Item = Reader.NameTable.Add(@"WorkspaceConfigurationCollection");
            id222_FlyoutName = Reader.NameTable.Add(@"FlyoutName");
            id200_ToolTipFileReferences = Reader.NameTable.Add(@"ToolTipFileReferences");
            id66_MinorVersion = Reader.NameTable.Add(@"MinorVersion");
            id32_RibbonRoot = Reader.NameTable.Add(@"RibbonRoot");
            id107_FloatingOrder = Reader.NameTable.Add(@"FloatingOrder");
            id85_WSToolbarRoot = Reader.NameTable.Add(@"WSToolbarRoot");
            id97_TabId = Reader.NameTable.Add(@"TabId");
            id239_Columns = Reader.NameTable.Add(@"Columns");
            id248_hasDiesel = Reader.NameTable.Add(@"hasDiesel");
            id56_HelpTopic = Reader.NameTable.Add(@"HelpTopic");
            id38_DisplayName = Reader.NameTable.Add(@"DisplayName");
            id155_Alias = Reader.NameTable.Add(@"Alias");
            id195_HeaderSection = Reader.NameTable.Add(@"HeaderSection");
            id241_BlankLine = Reader.NameTable.Add(@"BlankLine");
            id134_dockrow = Reader.NameTable.Add(@"dockrow");
            id26_DoubleClickAction = Reader.NameTable.Add(@"DoubleClickAction");
            id111_Display = Reader.NameTable.Add(@"Display");
            id250_PopMenuRef = Reader.NameTable.Add(@"PopMenuRef");
            id37_Name = Reader.NameTable.Add(@"Name");
            id33_WorkspaceRoot = Reader.NameTable.Add(@"WorkspaceRoot");
            id123_dockheight = Reader.NameTable.Add(@"dockheight");
            // As above, the field name differs from its text, and id94_Item below holds another
            // long name; each comparison depends on the field, not on its suffix.
            id95_Item = Reader.NameTable.Add(@"ShowPanelTitleInVerticalOrientation");
            id139_myWorkspace = Reader.NameTable.Add(@"myWorkspace");
            id165_RibbonToggleButton = Reader.NameTable.Add(@"RibbonToggleButton");
            id157_ResizeStyle = Reader.NameTable.Add(@"ResizeStyle");
            id133_rows = Reader.NameTable.Add(@"rows");
            id31_CustSection = Reader.NameTable.Add(@"CustSection");
            id132_ToolbarOrient = Reader.NameTable.Add(@"ToolbarOrient");
            id163_RibbonCommandButton = Reader.NameTable.Add(@"RibbonCommandButton");
            id170_RibbonButton = Reader.NameTable.Add(@"RibbonButton");
            id237_TabletArea = Reader.NameTable.Add(@"TabletArea");
            id50_LargeImage = Reader.NameTable.Add(@"LargeImage");
            id242_DialogTitle = Reader.NameTable.Add(@"DialogTitle");
            id73_StartOn = Reader.NameTable.Add(@"StartOn");
            id89_WSESWRoot = Reader.NameTable.Add(@"WSESWRoot");
            id75_ScreenMenus = Reader.NameTable.Add(@"ScreenMenus");
            id179_TopJustify = Reader.NameTable.Add(@"TopJustify");
            id253_mnemonicIndex = Reader.NameTable.Add(@"mnemonicIndex");
            id135_dockcolumn = Reader.NameTable.Add(@"dockcolumn");
            id5_Override = Reader.NameTable.Add(@"Override");
            id74_ScrollBars = Reader.NameTable.Add(@"ScrollBars");
            id1_AcceleratorRoot = Reader.NameTable.Add(@"AcceleratorRoot");
            id142_RibbonTabSourceCollection = Reader.NameTable.Add(@"RibbonTabSourceCollection");
            id184_Behavior = Reader.NameTable.Add(@"Behavior");
            id255_XlateStringRef = Reader.NameTable.Add(@"XlateStringRef");
            id213_Control = Reader.NameTable.Add(@"Control");
            id42_Citizen = Reader.NameTable.Add(@"Citizen");
            id54_EnableHelp = Reader.NameTable.Add(@"EnableHelp");
            id127_WorkspaceQuickAccessToolbar = Reader.NameTable.Add(@"WorkspaceQuickAccessToolbar");
            id8_DigitizerButtonRoot = Reader.NameTable.Add(@"DigitizerButtonRoot");
            id161_IsInSlideoutPanel = Reader.NameTable.Add(@"IsInSlideoutPanel");
            id91_WSRibbonRoot = Reader.NameTable.Add(@"WSRibbonRoot");
            id154_DisplayType = Reader.NameTable.Add(@"DisplayType");
            id141_RibbonPanelSource = Reader.NameTable.Add(@"RibbonPanelSource");
            id176_MaxWidth = Reader.NameTable.Add(@"MaxWidth");
            id205_Panel = Reader.NameTable.Add(@"Panel");
            id9_PopMenuRoot = Reader.NameTable.Add(@"PopMenuRoot");
            id221_pTargetAlias = Reader.NameTable.Add(@"pTargetAlias");
            id83_WSPopRoot = Reader.NameTable.Add(@"WSPopRoot");
            id217_DrawSeparator = Reader.NameTable.Add(@"DrawSeparator");
            id84_WSPop = Reader.NameTable.Add(@"WSPop");
            id131_pUID = Reader.NameTable.Add(@"pUID");
            id109_PanelResizeOrder = Reader.NameTable.Add(@"PanelResizeOrder");
            id62_XlateString = Reader.NameTable.Add(@"XlateString");
            id20_TabletMenu = Reader.NameTable.Add(@"TabletMenu");
            id186_RibbonItem = Reader.NameTable.Add(@"RibbonItem");
            id124_DefaultGroup = Reader.NameTable.Add(@"DefaultGroup");
            id197_CommonConfiguration = Reader.NameTable.Add(@"CommonConfiguration");
            id15_ScreenMenuRoot = Reader.NameTable.Add(@"ScreenMenuRoot");
            id27_ToolPanelRoot = Reader.NameTable.Add(@"ToolPanelRoot");
            id193_FileVersion = Reader.NameTable.Add(@"FileVersion");
            id234_Dispid = Reader.NameTable.Add(@"Dispid");
            id41_MacroGroup = Reader.NameTable.Add(@"MacroGroup");
            id112_DockFloat = Reader.NameTable.Add(@"DockFloat");
            id204_IncrementalVersion = Reader.NameTable.Add(@"IncrementalVersion");
            id81_Script = Reader.NameTable.Add(@"Script");
            id194_Header = Reader.NameTable.Add(@"Header");
            id90_WSESW = Reader.NameTable.Add(@"WSESW");
            id24_QuickObjectType = Reader.NameTable.Add(@"QuickObjectType");
            id164_RibbonSeparator = Reader.NameTable.Add(@"RibbonSeparator");
            id152_DefaultDisplay = Reader.NameTable.Add(@"DefaultDisplay");
            id226_CustomType = Reader.NameTable.Add(@"CustomType");
            id72_Workspace = Reader.NameTable.Add(@"Workspace");
            id114_AllowDock = Reader.NameTable.Add(@"AllowDock");
            id208_ToolPanelRef = Reader.NameTable.Add(@"ToolPanelRef");
            id254_NameRef = Reader.NameTable.Add(@"NameRef");
            id79_LayoutModelTabs = Reader.NameTable.Add(@"LayoutModelTabs");
            id55_HelpSource = Reader.NameTable.Add(@"HelpSource");
            id158_DialogBoxLauncher = Reader.NameTable.Add(@"DialogBoxLauncher");
            id121_dockyval = Reader.NameTable.Add(@"dockyval");
            id183_CommandType = Reader.NameTable.Add(@"CommandType");
            id187_AbstractRibbonSubPanel = Reader.NameTable.Add(@"AbstractRibbonSubPanel");
            id23_QuickPropertiesRoot = Reader.NameTable.Add(@"QuickPropertiesRoot");
            id116_UseTransparency = Reader.NameTable.Add(@"UseTransparency");
            id233_CategoryId = Reader.NameTable.Add(@"CategoryId");
            id96_WSRibbonTabSourceReference = Reader.NameTable.Add(@"WSRibbonTabSourceReference");
            id57_BasicContent = Reader.NameTable.Add(@"BasicContent");
            id267_VirtualChar = Reader.NameTable.Add(@"VirtualChar");
            id22_string = Reader.NameTable.Add(@"string");
            id53_CommandName = Reader.NameTable.Add(@"CommandName");
            id43_MenuMacro = Reader.NameTable.Add(@"MenuMacro");
            id232_SubtypeGUID = Reader.NameTable.Add(@"SubtypeGUID");
            id117_TransparencyAmount = Reader.NameTable.Add(@"TransparencyAmount");
            id166_RibbonRowPanel = Reader.NameTable.Add(@"RibbonRowPanel");
            id86_WSToolbar = Reader.NameTable.Add(@"WSToolbar");
            id151_KeyTip = Reader.NameTable.Add(@"KeyTip");
            id224_ObjectSubtype = Reader.NameTable.Add(@"ObjectSubtype");
            id35_MenuGroupRoot = Reader.NameTable.Add(@"MenuGroupRoot");
            id223_DxfName = Reader.NameTable.Add(@"DxfName");
            id17_ImageMenuRoot = Reader.NameTable.Add(@"ImageMenuRoot");
            id235_Guid = Reader.NameTable.Add(@"Guid");
            id130_WorkspaceToolbar = Reader.NameTable.Add(@"WorkspaceToolbar");
            id77_NavigationBar = Reader.NameTable.Add(@"NavigationBar");
            id118_Height = Reader.NameTable.Add(@"Height");
            id52_ToolTip = Reader.NameTable.Add(@"ToolTip");
            id162_RibbonSplitButton = Reader.NameTable.Add(@"RibbonSplitButton");
            id36_UID = Reader.NameTable.Add(@"UID");
            id60_UriSource = Reader.NameTable.Add(@"UriSource");
            id216_IsSeparator = Reader.NameTable.Add(@"IsSeparator");
            id25_DoubleClickRoot = Reader.NameTable.Add(@"DoubleClickRoot");
            id207_LowerPanel = Reader.NameTable.Add(@"LowerPanel");
            id19_TabletMenuRoot = Reader.NameTable.Add(@"TabletMenuRoot");
            id211_ToolbarButton = Reader.NameTable.Add(@"ToolbarButton");
            id46_Tags = Reader.NameTable.Add(@"Tags");
            id258_OverrideItem = Reader.NameTable.Add(@"OverrideItem");
            id150_Tabs = Reader.NameTable.Add(@"Tabs");
            id256_ButtonItem = Reader.NameTable.Add(@"ButtonItem");
            id128_ToolbarId = Reader.NameTable.Add(@"ToolbarId");
            id188_RibbonCommandHolder = Reader.NameTable.Add(@"RibbonCommandHolder");
            id252_mnemonic = Reader.NameTable.Add(@"mnemonic");
            id40_ModifiedRev = Reader.NameTable.Add(@"ModifiedRev");
            id202_ToolTipDefaultContentSources = Reader.NameTable.Add(@"ToolTipDefaultContentSources");
            id265_accKeys = Reader.NameTable.Add(@"accKeys");
            id160_RibbonPanelBreak = Reader.NameTable.Add(@"RibbonPanelBreak");
            id245_SlideName = Reader.NameTable.Add(@"SlideName");
            id243_ImageMenuItem = Reader.NameTable.Add(@"ImageMenuItem");
            id262_Accelerator = Reader.NameTable.Add(@"Accelerator");
            id145_RibbonTabSelector = Reader.NameTable.Add(@"RibbonTabSelector");
            id185_Grouping = Reader.NameTable.Add(@"Grouping");
            id28_ToolPanel = Reader.NameTable.Add(@"ToolPanel");
            id101_WSRibbonPanelSourceReference = Reader.NameTable.Add(@"WSRibbonPanelSourceReference");
            id138_WorkspaceConfig = Reader.NameTable.Add(@"WorkspaceConfig");
            id98_Show = Reader.NameTable.Add(@"Show");
            id49_SmallImage = Reader.NameTable.Add(@"SmallImage");
            id206_UpperPanel = Reader.NameTable.Add(@"UpperPanel");
            id174_ListStyle = Reader.NameTable.Add(@"ListStyle");
            id10_PopMenu = Reader.NameTable.Add(@"PopMenu");
            id156_RibbonPanelSourceReference = Reader.NameTable.Add(@"RibbonPanelSourceReference");
            id119_Width = Reader.NameTable.Add(@"Width");
            id51_CLICommand = Reader.NameTable.Add(@"CLICommand");
            id106_FloatingGroup = Reader.NameTable.Add(@"FloatingGroup");
            id82_Description = Reader.NameTable.Add(@"Description");
            id136_WorkspacePopMenu = Reader.NameTable.Add(@"WorkspacePopMenu");
            id153_WorkspaceBehavior = Reader.NameTable.Add(@"WorkspaceBehavior");
            id34_MenuGroup = Reader.NameTable.Add(@"MenuGroup");
            id244_SlideLibrary = Reader.NameTable.Add(@"SlideLibrary");
            id30_PanelSet = Reader.NameTable.Add(@"PanelSet");
            id247_ScreenMenuItem = Reader.NameTable.Add(@"ScreenMenuItem");
            id125_ClassName = Reader.NameTable.Add(@"ClassName");
            id249_PopMenuItem = Reader.NameTable.Add(@"PopMenuItem");
            id203_ContentSource = Reader.NameTable.Add(@"ContentSource");
            id140_RibbonPanelSourceCollection = Reader.NameTable.Add(@"RibbonPanelSourceCollection");
            id260_OverrideKey = Reader.NameTable.Add(@"OverrideKey");
            id61_SourceKey = Reader.NameTable.Add(@"SourceKey");
            id58_ExtendedContent = Reader.NameTable.Add(@"ExtendedContent");
            id214_Loader = Reader.NameTable.Add(@"Loader");
            id110_WorkspaceDockableWindow = Reader.NameTable.Add(@"WorkspaceDockableWindow");
            id39_Revision = Reader.NameTable.Add(@"Revision");
            id261_Code = Reader.NameTable.Add(@"Code");
            id99_IsActive = Reader.NameTable.Add(@"IsActive");
            id4_OverrideRoot = Reader.NameTable.Add(@"OverrideRoot");
            id259_KeyState = Reader.NameTable.Add(@"KeyState");
            id181_SeparatorStyle = Reader.NameTable.Add(@"SeparatorStyle");
            id167_RibbonControl = Reader.NameTable.Add(@"RibbonControl");
            id143_RibbonTabSource = Reader.NameTable.Add(@"RibbonTabSource");
            id215_IsRowBreak = Reader.NameTable.Add(@"IsRowBreak");
            id87_WSQuickAccessToolbarRoot = Reader.NameTable.Add(@"WSQuickAccessToolbarRoot");
            id264_AcceleratorKeyCombo = Reader.NameTable.Add(@"AcceleratorKeyCombo");
            id59_ToolTipContent = Reader.NameTable.Add(@"ToolTipContent");
            id225_HasSubtypes = Reader.NameTable.Add(@"HasSubtypes");
            id230_QuickObjectPropertyCategory = Reader.NameTable.Add(@"QuickObjectPropertyCategory");
            id251_strDiesel = Reader.NameTable.Add(@"strDiesel");
            id182_CommandID = Reader.NameTable.Add(@"CommandID");
            // id2_Item is the namespace atom that every name check in the Read methods compares
            // NamespaceURI and xsi:type namespaces against.
            id2_Item = Reader.NameTable.Add(@"");
            id201_ContentSources = Reader.NameTable.Add(@"ContentSources");
            id78_MenuBar = Reader.NameTable.Add(@"MenuBar");
            id93_LockMode = Reader.NameTable.Add(@"LockMode");
            id212_ToolbarControl = Reader.NameTable.Add(@"ToolbarControl");
            id198_CommonItems = Reader.NameTable.Add(@"CommonItems");
            id94_Item = Reader.NameTable.Add(@"ShowPanelTitleInHorizontalOrientation");
            id172_MenuMacroID = Reader.NameTable.Add(@"MenuMacroID");
            id6_MouseButtonRoot = Reader.NameTable.Add(@"MouseButtonRoot");
            id240_TabletMenuItem = Reader.NameTable.Add(@"TabletMenuItem");
            id220_UseOwnIcon = Reader.NameTable.Add(@"UseOwnIcon");
            id159_RibbonRow = Reader.NameTable.Add(@"RibbonRow");
            id3_MenuAccelerator = Reader.NameTable.Add(@"MenuAccelerator");
            id71_WorkspaceConfigRoot = Reader.NameTable.Add(@"WorkspaceConfigRoot");
            id228_QuickProperties = Reader.NameTable.Add(@"QuickProperties");
            id219_MacroRef = Reader.NameTable.Add(@"MacroRef");
            id70_UpdateSource = Reader.NameTable.Add(@"UpdateSource");
            id168_RibbonGalleryControl = Reader.NameTable.Add(@"RibbonGalleryControl");
            id13_QuickAccessToolbarRoot = Reader.NameTable.Add(@"QuickAccessToolbarRoot");
            id266_AccelChar = Reader.NameTable.Add(@"AccelChar");
            id108_FloatingOrientation = Reader.NameTable.Add(@"FloatingOrientation");
            id196_FileReferences = Reader.NameTable.Add(@"FileReferences");
            id177_DisplayMode = Reader.NameTable.Add(@"DisplayMode");
            id88_WSQuickAccessToolbarReference = Reader.NameTable.Add(@"WSQuickAccessToolbarReference");
            id209_ToolbarVisible = Reader.NameTable.Add(@"ToolbarVisible");
            id47_Command = Reader.NameTable.Add(@"Command");
            id113_AnchorPosition = Reader.NameTable.Add(@"AnchorPosition");
            id80_DefaultWorkspace = Reader.NameTable.Add(@"DefaultWorkspace");
            id105_yval = Reader.NameTable.Add(@"yval");
            id210_ToolbarFlyout = Reader.NameTable.Add(@"ToolbarFlyout");
            id148_HiddenInEditor = Reader.NameTable.Add(@"HiddenInEditor");
            id178_ResizePriority = Reader.NameTable.Add(@"ResizePriority");
            id146_Id = Reader.NameTable.Add(@"Id");
            id102_PanelId = Reader.NameTable.Add(@"PanelId");
            id67_UserVersion = Reader.NameTable.Add(@"UserVersion");
            id191_QuickAccessToolbarStandardItem = Reader.NameTable.Add(@"QuickAccessToolbarStandardItem");
            id92_AutoHideMode = Reader.NameTable.Add(@"AutoHideMode");
        }
        
        /// <summary>
        /// Version threshold compared with MenuGroup.currentFileVersion in Read12_Accelerator.
        /// Files whose version compares below it send Revision elements to CompatibilityRevision.
        /// </summary>
        private readonly FileVersion PostRioFileVer = new FileVersion(0, 3, 2, 0);
    }
    
    /// <summary>
    /// Shared base for the root serializers below. It supplies the reader and writer classes, so
    /// each subclass only chooses its root element and the matching top-level Read and Write
    /// methods.
    /// </summary>
    internal abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        
        /// <summary>
        /// The base XmlSerializer obtains its reader from here, which is why the Deserialize
        /// overrides below can cast to XmlSerializationReader1.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReader1();
        }
        
        /// <summary>
        /// Supplies the writer that the Serialize overrides below cast to XmlSerializationWriter1.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriter1();
        }
    }
    
    /// <summary>
    /// Serializer whose document root is the AcceleratorRoot element.
    /// </summary>
    internal sealed class AcceleratorCollectionSerializer : XmlSerializer1 {

        /// <summary>
        /// IsStartElement moves the reader to content first, then checks both the local name and
        /// the namespace; any other root gives false.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"AcceleratorRoot", @"");
        }

        /// <summary>
        /// The cast holds because CreateWriter always returns XmlSerializationWriter1; the object
        /// is passed on untyped.
        /// </summary>
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriter1)writer).Write123_AcceleratorRoot(objectToSerialize);
        }

        /// <summary>
        /// Returns whatever the top-level read method builds for the AcceleratorRoot element.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReader1)reader).Read123_AcceleratorRoot();
        }
    }
    
    /// <summary>
    /// Same pattern as above, bound to the OverrideRoot element and its top-level Read and Write
    /// pair.
    /// </summary>
    internal sealed class TemporaryOverrideCollectionSerializer : XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"OverrideRoot", @"");
        }

        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriter1)writer).Write124_OverrideRoot(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReader1)reader).Read124_OverrideRoot();
        }
    }
    
    /// <summary>
    /// Same pattern, bound to the MouseButtonRoot element.
    /// </summary>
    internal sealed class MouseButtonGroupCollectionSerializer : XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"MouseButtonRoot", @"");
        }

        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriter1)writer).Write125_MouseButtonRoot(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReader1)reader).Read125_MouseButtonRoot();
        }
    }
    
    /// <summary>
    /// Same pattern, bound to the DigitizerButtonRoot element.
    /// </summary>
    internal sealed class DigitizerButtonGroupCollectionSerializer : XmlSerializer1 {

        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"DigitizerButtonRoot", @"");
        }

        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriter1)writer).Write126_DigitizerButtonRoot(objectToSerialize);
        }

        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReader1)reader).Read126_DigitizerButtonRoot();
        }
    }
}
