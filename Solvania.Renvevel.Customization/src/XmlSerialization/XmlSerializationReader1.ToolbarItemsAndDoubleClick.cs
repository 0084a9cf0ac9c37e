/*
 * Turns customization XML into objects: it reads control-type and visibility strings into enum
 * values, and reads toolbar buttons, toolbar flyouts, menu items with their macro references,
 * double-click actions, and object types with their property collections and subtypes. Each
 * element reader follows the same steps: an optional xsi:type check, an optional xsi:nil check,
 * creating the object, mapping attributes, returning early on a self-closing element, dispatching
 * child elements to other Read methods, and consuming the end tag. ToolbarButton and
 * DoubleClickAction both reach Read7_MacroRef through Read8_MenuItem. The static
 * MenuGroup.currentFileVersion decides, in every reader that accepts a Revision element, whether
 * that value lands in CompatibilityRevision or in Revision.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    using System.Xml.Serialization;

    internal partial class XmlSerializationReader1 : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Matches the text exactly and case-sensitively, and each case returns the member with the
        /// same spelling. Any other text falls to the default and yields ControlType.None instead
        /// of an error. That includes null, an empty string or "layercontrol" in lower case, so a
        /// misspelled control name reads back quietly as None. Read26_ToolbarVisible handles an
        /// unknown value by throwing instead.
        /// </summary>
        private ControlType Read31_ControlType(string s) {
            switch (s) {
                case "LayerControl":
                    return ControlType.LayerControl;
                case "LineTypeControl":
                    return ControlType.LineTypeControl;
                case "OPTColorControl":
                    return ControlType.OPTColorControl;
                case "LineWeightControl":
                    return ControlType.LineWeightControl;
                case "RefblknameControl":
                    return ControlType.RefblknameControl;
                case "ArrayEditNameControl":
                    return ControlType.ArrayEditNameControl;
                case "ViewportScaleControl":
                    return ControlType.ViewportScaleControl;
                case "ViewControl":
                    return ControlType.ViewControl;
                case "PlotStyleControl":
                    return ControlType.PlotStyleControl;
                case "UCSControl":
                    return ControlType.UCSControl;
                case "DimStyleControl":
                    return ControlType.DimStyleControl;
                case "UndoSkinnyButtonControl":
                    return ControlType.UndoSkinnyButtonControl;
                case "RedoSkinnyButtonControl":
                    return ControlType.RedoSkinnyButtonControl;
                case "TxtStyleControl":
                    return ControlType.TxtStyleControl;
                case "TblStyleControl":
                    return ControlType.TblStyleControl;
                case "NamedViewControl":
                    return ControlType.NamedViewControl;
                case "WorkspacesControl":
                    return ControlType.WorkspacesControl;
                case "MldStyleControl":
                    return ControlType.MldStyleControl;
                case "FindTextControl":
                    return ControlType.FindTextControl;
                case "CustomControl":
                    return ControlType.CustomControl;
                // The leading underscore is part of the expected text, so "_3DNavViewComboCtrl"
                // matches but "3DNavViewComboCtrl" without it reaches the default and becomes
                // None.
                case "_3DNavViewComboCtrl":
                    return ControlType._3DNavViewComboCtrl;
                case "_3DNavZoomSliderControl":
                    return ControlType._3DNavZoomSliderControl;
                case "_3DNavStepSizeSliderControl":
                    return ControlType._3DNavStepSizeSliderControl;
                case "_3DNavStepsPerSecSliderControl":
                    return ControlType._3DNavStepsPerSecSliderControl;
                case "_3DNavPointTriplet1":
                    return ControlType._3DNavPointTriplet1;
                case "_3DNavPointTriplet2":
                    return ControlType._3DNavPointTriplet2;
                case "LightSliderControl1":
                    return ControlType.LightSliderControl1;
                case "LightSliderControl2":
                    return ControlType.LightSliderControl2;
                case "LightSliderControl3":
                    return ControlType.LightSliderControl3;
                case "LightSliderControl4":
                    return ControlType.LightSliderControl4;
                case "LightSliderControl5":
                    return ControlType.LightSliderControl5;
                case "LightColorCorrectCtrl":
                    return ControlType.LightColorCorrectCtrl;
                case "RenderStyleControl":
                    return ControlType.RenderStyleControl;
                case "RenderProgressControl":
                    return ControlType.RenderProgressControl;
                case "RenderImageQualityControl":
                    return ControlType.RenderImageQualityControl;
                case "RenderOutputFileControl":
                    return ControlType.RenderOutputFileControl;
                case "RenderOutputSizeControl":
                    return ControlType.RenderOutputSizeControl;
                case "VSStylesComboControl":
                    return ControlType.VSStylesComboControl;
                case "VSEdgeColorControl":
                    return ControlType.VSEdgeColorControl;
                case "VSEdgeOverhangSliderControl":
                    return ControlType.VSEdgeOverhangSliderControl;
                case "VSJitterEdgeSliderControl":
                    return ControlType.VSJitterEdgeSliderControl;
                case "VSSilhouetteEdgeWidthSliderControl":
                    return ControlType.VSSilhouetteEdgeWidthSliderControl;
                case "VSObscuredEdgeColorControl":
                    return ControlType.VSObscuredEdgeColorControl;
                case "VSIntersectionEdgeColorControl":
                    return ControlType.VSIntersectionEdgeColorControl;
                case "LayerStateComboControl":
                    return ControlType.LayerStateComboControl;
                case "LayerLockTransparencySliderControl":
                    return ControlType.LayerLockTransparencySliderControl;
                case "LayerFilterComboControl":
                    return ControlType.LayerFilterComboControl;
                case "TextHeightComboControl":
                    return ControlType.TextHeightComboControl;
                
                // A ControlType member added later needs its own case here. Without one, files
                // that name it load as None, and nothing reports the mismatch.
                default:
                    return ControlType.None;
            }
        }
        
        /// <summary>
        /// Reads one ToolbarButton element and must be called with the reader on its start tag. It
        /// leaves the reader after the end tag, or after the element itself when it is
        /// self-closing. isNullable lets xsi:nil="true" produce null, and checkType turns on the
        /// xsi:type check. Attributes fill the flag properties and the Loader text. Child elements
        /// fill the revision values, the translated name and the MenuItem.
        /// </summary>
        private ToolbarButton Read30_ToolbarButton(bool isNullable, bool checkType) {
            // The xsi:type attribute is read only when checkType is true. With checkType false, no
            // type test happens and the element is always read as a ToolbarButton.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // Both the name and the namespace are compared by reference. This works only
                // because the id fields hold the same atomized string instances that the reader's
                // name table hands out. Any other xsi:type, such as one naming a different class,
                // throws here instead of reading the element in the wrong shape.
                if (((((object)(xsiType.Name)) != ((object)(this.id211_ToolbarButton))) 
                            || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            // The nil test comes after the type test, so a nil element that carries a wrong
            // xsi:type still throws rather than returning null.
            if ((isNull == true)) {
                return null;
            }
            Solvania.Renvevel.Customization.ToolbarButton obj;
            try {
                // Creating the object through Activator with NonPublic lets a non-public
                // parameterless constructor be used. If no parameterless constructor exists, the
                // MissingMethodException becomes the serializer's inaccessible-constructor error,
                // which names the type.
                obj = ((Solvania.Renvevel.Customization.ToolbarButton)(System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.ToolbarButton), 
                                System.Reflection.BindingFlags.Instance | 
                                System.Reflection.BindingFlags.Public | 
                                System.Reflection.BindingFlags.NonPublic | 
                                System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
            }
            catch (System.MissingMethodException) {
                throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.ToolbarButton");
            }
            catch (System.Security.SecurityException) {
                throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.ToolbarButton");
            }
            // Each member has one slot. Slots 2 to 6 are attributes, and slots 0, 1, 7 and 8 are
            // child elements. Once a slot is true, a repeat of that member no longer matches its
            // branch. With two UID attributes, for example, the first sets ElementID and the
            // second goes to UnknownNode.
            bool[] paramsRead = new bool[9];
            while (this.Reader.MoveToNextAttribute()) {
                if (((!paramsRead[2] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id36_UID) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    // The UID text is copied as it stands into ElementID, with no trimming or
                    // conversion. An absent attribute leaves whatever value the constructor set.
                    obj.ElementID = this.Reader.Value;
                    paramsRead[2] = true;
                }
                else if (((!paramsRead[3] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id215_IsRowBreak) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    // XmlConvert.ToBoolean accepts "true", "false", "1" and "0", with surrounding
                    // whitespace allowed. A value such as "yes" throws a FormatException, and that
                    // aborts the whole deserialization rather than just this attribute.
                    obj.IsRowBreak = System.Xml.XmlConvert.ToBoolean(this.Reader.Value);
                    paramsRead[3] = true;
                }
                else if (((!paramsRead[4] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id216_IsSeparator) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    obj.IsSeparator = System.Xml.XmlConvert.ToBoolean(this.Reader.Value);
                    paramsRead[4] = true;
                }
                else if (((!paramsRead[5] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id217_DrawSeparator) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    obj.DrawSeparator = System.Xml.XmlConvert.ToBoolean(this.Reader.Value);
                    paramsRead[5] = true;
                }
                else if (((!paramsRead[6] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id214_Loader) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    // Loader is stored as raw text, unlike the flag attributes, which are
                    // converted.
                    obj.Loader = this.Reader.Value;
                    paramsRead[6] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    this.UnknownNode(((object)(obj)), ":UID, :IsRowBreak, :IsSeparator, :DrawSeparator, :Loader");
                }
            }
            // The attribute loop leaves the reader on the last attribute. MoveToElement returns it
            // to the element node, which IsEmptyElement and ReadStartElement both need.
            this.Reader.MoveToElement();
            // A self-closing element has no end tag. Skip consumes it, and the button comes back
            // with only its attribute values set. Going on to ReadStartElement and ReadEndElement
            // here would look for content and a closing tag that do not exist.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return obj;
            }
            // Steps past the start tag. MoveToContent then skips whitespace, comments and
            // processing instructions, so the loop only sees elements, text or the end tag.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            // These two counters feed CheckReaderCount. It compares the reader's count between
            // passes so that a loop which stops advancing the reader fails instead of spinning
            // forever.
            int readerCount0 = this.ReaderCount;
            // The loop ends at this element's end tag, or at end of input when the document stops
            // early.
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id39_Revision) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        // When MenuGroup.currentFileVersion is below PostRioFileVer, the Revision
                        // element goes into CompatibilityRevision and leaves Revision untouched.
                        // Otherwise it goes into Revision. The static field must be set before
                        // reading starts, because every Revision element read afterwards is routed
                        // by its current value.
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            obj.CompatibilityRevision = this.Read4_Revision(false, true);
                        } else {
                            obj.Revision = this.Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id40_ModifiedRev) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        // ModifiedRev always writes Revision, whatever the file version. In a
                        // newer file that has both a Revision and a ModifiedRev element, whichever
                        // of the two comes later decides the final Revision.
                        obj.Revision = this.Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[7] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id37_Name) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        // The Name element goes through Read15_XlateString into SerializedName,
                        // not into a plain string property.
                        obj.SerializedName = this.Read15_XlateString(false, true);
                        paramsRead[7] = true;
                    }
                    else if (((!paramsRead[8] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id218_MenuItem) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        // The nested MenuItem is read with isNullable false, so xsi:nil on it is
                        // not honoured as null. Its xsi:type is still checked.
                        obj.MenuItem = this.Read8_MenuItem(false, true);
                        paramsRead[8] = true;
                    }
                    else {
                        // Elements with an unexpected name, or a second copy of an accepted one,
                        // are reported through UnknownNode along with the list of accepted child
                        // names, and the loop moves on.
                        this.UnknownNode(((object)(obj)), ":Revision, :ModifiedRev, :Name, :MenuItem");
                    }
                }
                else {
                    // Text or CDATA placed directly between the children is reported the same way
                    // as an unknown element.
                    this.UnknownNode(((object)(obj)), ":Revision, :ModifiedRev, :Name, :MenuItem");
                }
                this.Reader.MoveToContent();
                // Runs once per pass after MoveToContent, so the progress check sees where the
                // reader stands after each child has been handled.
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag, leaving the reader after the element for the caller's own
            // loop.
            this.ReadEndElement();
            return obj;
        }
        
        /// <summary>
        /// Reads a MenuItem whose only data is one MacroRef child. It creates the object with new,
        /// so it needs an accessible parameterless constructor, unlike the readers that go through
        /// Activator. Read30_ToolbarButton and Read61_DoubleClickAction both call it for their
        /// MenuItem child.
        /// </summary>
        private Solvania.Renvevel.Customization.MenuItem Read8_MenuItem(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                if (((((object)(xsiType.Name)) != ((object)(this.id218_MenuItem))) 
                            || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Solvania.Renvevel.Customization.MenuItem o = new Solvania.Renvevel.Customization.MenuItem();
            // The single slot guards MacroRef. The first MacroRef is kept, and any later one goes
            // to UnknownNode.
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                // MenuItem maps no attributes at all, so every attribute except a namespace
                // declaration is reported as unknown.
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(((object)(o)));
                }
            }
            this.Reader.MoveToElement();
            // A self-closing MenuItem returns with MacroRef left as the constructor set it.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id219_MacroRef) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        // MacroRef is read with its type checked and without nil support, the same
                        // way MenuItem itself is read by its callers.
                        o.MacroRef = this.Read7_MacroRef(false, true);
                        paramsRead[0] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":MacroRef");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":MacroRef");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a MacroRef, which carries its data only in the MenuMacroID attribute. All child
        /// content is reported and dropped. It is called here only from Read8_MenuItem.
        /// </summary>
        private Solvania.Renvevel.Customization.MacroRef Read7_MacroRef(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                if (((((object)(xsiType.Name)) != ((object)(this.id219_MacroRef))) 
                            || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Solvania.Renvevel.Customization.MacroRef o = new Solvania.Renvevel.Customization.MacroRef();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if (((!paramsRead[0] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id172_MenuMacroID) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    // The identifier is copied as raw text. If the attribute is missing,
                    // MenuMacroID keeps its constructor value.
                    o.MenuMacroID = this.Reader.Value;
                    paramsRead[0] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    this.UnknownNode(((object)(o)), ":MenuMacroID");
                }
            }
            this.Reader.MoveToElement();
            // The usual form of this element is self-closing, and it returns here once the
            // attribute has been read.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                // Both branches do the same thing. Any child element or text is passed to
                // UnknownNode with an empty list of expected names. So <MacroRef
                // MenuMacroID="x">text</MacroRef> yields the same object as the self-closing form.
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(((object)(o)), "");
                }
                else {
                    this.UnknownNode(((object)(o)), "");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a ToolbarFlyout. It follows the same steps as Read30_ToolbarButton, but reads its
        /// own attributes (UID, UseOwnIcon, pTargetAlias, Loader) and its own children: the
        /// revisions, the translated flyout name and description, and the two image names.
        /// </summary>
        private Solvania.Renvevel.Customization.ToolbarFlyout Read29_ToolbarFlyout(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                if (((((object)(xsiType.Name)) != ((object)(this.id210_ToolbarFlyout))) 
                            || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Solvania.Renvevel.Customization.ToolbarFlyout obj;
            try {
                obj = ((Solvania.Renvevel.Customization.ToolbarFlyout)(System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.ToolbarFlyout), 
                                System.Reflection.BindingFlags.Instance | 
                                System.Reflection.BindingFlags.Public | 
                                System.Reflection.BindingFlags.NonPublic | 
                                System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
            }
            catch (System.MissingMethodException) {
                throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.ToolbarFlyout");
            }
            catch (System.Security.SecurityException) {
                throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.ToolbarFlyout");
            }
            // Ten slots. Slots 2 to 5 are attributes, and slots 0, 1 and 6 to 9 are child
            // elements. Each member is accepted once, and a repeat is reported as unknown.
            bool[] paramsRead = new bool[10];
            while (this.Reader.MoveToNextAttribute()) {
                if (((!paramsRead[2] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id36_UID) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    obj.ElementID = this.Reader.Value;
                    paramsRead[2] = true;
                }
                else if (((!paramsRead[3] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id220_UseOwnIcon) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    // Uses the same boolean parsing as the button flags, so a value outside true,
                    // false, 1 and 0 throws and ends the read.
                    obj.UseOwnIcon = System.Xml.XmlConvert.ToBoolean(this.Reader.Value);
                    paramsRead[3] = true;
                }
                else if (((!paramsRead[4] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id221_pTargetAlias) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    // The XML attribute pTargetAlias feeds the ToolbarReference property. The two
                    // names differ, so renaming either one here breaks the mapping for existing
                    // files.
                    obj.ToolbarReference = this.Reader.Value;
                    paramsRead[4] = true;
                }
                else if (((!paramsRead[5] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id214_Loader) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    obj.Loader = this.Reader.Value;
                    paramsRead[5] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    this.UnknownNode(((object)(obj)), ":UID, :UseOwnIcon, :pTargetAlias, :Loader");
                }
            }
            this.Reader.MoveToElement();
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return obj;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id39_Revision) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        // Follows the same version rule as in Read30_ToolbarButton. Files older
                        // than PostRioFileVer put the Revision element into CompatibilityRevision.
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            obj.CompatibilityRevision = this.Read4_Revision(false, true);
                        } else {
                            obj.Revision = this.Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id40_ModifiedRev) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        obj.Revision = this.Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[6] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id222_FlyoutName) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        // FlyoutName and Description both go through Read15_XlateString into their
                        // Serialized properties.
                        obj.SerializedFlyoutName = this.Read15_XlateString(false, true);
                        paramsRead[6] = true;
                    }
                    else if (((!paramsRead[7] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id82_Description) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        obj.SerializedDescription = this.Read15_XlateString(false, true);
                        paramsRead[7] = true;
                    }
                    else if (((!paramsRead[8] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id49_SmallImage) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        // SmallImage and LargeImage share Read28_ImageName but have separate
                        // slots. So each can appear once, and a second SmallImage is reported even
                        // if LargeImage is missing.
                        obj.SerializedSmallImage = this.Read28_ImageName(false, true);
                        paramsRead[8] = true;
                    }
                    else if (((!paramsRead[9] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id50_LargeImage) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        obj.SerializedLargeImage = this.Read28_ImageName(false, true);
                        paramsRead[9] = true;
                    }
                    else {
                        // The list of names passed here is only used for the unknown-node report.
                        // It does not change which elements are accepted.
                        this.UnknownNode(((object)(obj)), ":Revision, :ModifiedRev, :FlyoutName, :Description, :SmallImage, :LargeImage");
                    }
                }
                else {
                    this.UnknownNode(((object)(obj)), ":Revision, :ModifiedRev, :FlyoutName, :Description, :SmallImage, :LargeImage");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return obj;
        }
        
        /// <summary>
        /// Accepts only the exact lower-case texts "hide" and "show". Any other value, such as
        /// "Show", an empty string or null, throws an unknown-constant error that names the
        /// ToolbarVisible type, which stops deserialization. Read31_ControlType quietly returns
        /// None in that situation instead.
        /// </summary>
        private Solvania.Renvevel.Customization.ToolbarVisible Read26_ToolbarVisible(string s) {
            switch (s) {
                case "hide":
                    return ToolbarVisible.hide;
                case "show":
                    return ToolbarVisible.show;

                default:
                    throw this.CreateUnknownConstantException(s, typeof(Solvania.Renvevel.Customization.ToolbarVisible));
            }
        }
        
        /// <summary>
        /// Reads a DoubleClickAction. The attributes give its UID and DxfName. The children give
        /// the revisions, the translated name and description, and a MenuItem that ends up wrapped
        /// inside a new DoubleClickCmd. The object is created with new rather than through
        /// Activator.
        /// </summary>
        private Solvania.Renvevel.Customization.DoubleClickAction Read61_DoubleClickAction(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                if (((((object)(xsiType.Name)) != ((object)(this.id26_DoubleClickAction))) 
                            || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Solvania.Renvevel.Customization.DoubleClickAction o = new Solvania.Renvevel.Customization.DoubleClickAction();
            // Seven slots. Slots 2 and 3 are attributes, and slots 0, 1 and 4 to 6 are child
            // elements.
            bool[] paramsRead = new bool[7];
            while (this.Reader.MoveToNextAttribute()) {
                if (((!paramsRead[2] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id36_UID) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    o.ElementID = this.Reader.Value;
                    paramsRead[2] = true;
                }
                else if (((!paramsRead[3] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id223_DxfName) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    // DxfName is kept as raw attribute text, with no validation or case change.
                    o.DxfName = this.Reader.Value;
                    paramsRead[3] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    this.UnknownNode(((object)(o)), ":UID, :DxfName");
                }
            }
            this.Reader.MoveToElement();
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id39_Revision) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        // Uses the same version rule as the other readers. Files older than
                        // PostRioFileVer route the Revision element into CompatibilityRevision.
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            o.CompatibilityRevision = this.Read4_Revision(false, true);
                        } else {
                            o.Revision = this.Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id40_ModifiedRev) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        o.Revision = this.Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[4] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id37_Name) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        // Name and Description go into SerializedName and SerializedDescription
                        // through Read15_XlateString.
                        o.SerializedName = this.Read15_XlateString(false, true);
                        paramsRead[4] = true;
                    }
                    else if (((!paramsRead[5] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id82_Description) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        o.SerializedDescription = this.Read15_XlateString(false, true);
                        paramsRead[5] = true;
                    }
                    else if (((!paramsRead[6] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id218_MenuItem) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        // The MenuItem child is not stored on the action directly. A fresh
                        // DoubleClickCmd is created and the MenuItem is placed inside it. Without
                        // a MenuItem element, DoubleClickCmd keeps whatever the constructor gave
                        // it. With one, any earlier command object is replaced.
                        o.DoubleClickCmd = new Solvania.Renvevel.Customization.DoubleClickCmd();
                        o.DoubleClickCmd.MenuItem = this.Read8_MenuItem(false, true);
                        paramsRead[6] = true;
                    }
                    else {
                        this.UnknownNode(((object)(o)), ":Revision, :ModifiedRev, :Name, :Description, :MenuItem");
                    }
                }
                else {
                    this.UnknownNode(((object)(o)), ":Revision, :ModifiedRev, :Name, :Description, :MenuItem");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an object type element. The declared type name is QuickObjectType. An xsi:type
        /// naming ObjectSubtype hands the whole element to Read59_ObjectSubtype, and that result is
        /// returned typed as ObjectType. Otherwise the attributes, revisions, class name, display
        /// name, a property collection and a subtype list are filled into one ObjectType.
        /// </summary>
        private Solvania.Renvevel.Customization.ObjectType Read60_ObjectType(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if ((isNullable == true)) {
                isNull = this.ReadNull();
            }
            if (((checkType == true) 
                        && (xsiType != null))) {
                // The check only acts when xsi:type is present and is not QuickObjectType.
                if (((((object)(xsiType.Name)) != ((object)(this.id24_QuickObjectType))) 
                            || (((object)(xsiType.Namespace)) != ((object)(this.id2_Item))))) {
                    // When xsi:type names ObjectSubtype, reading is delegated with checkType
                    // false, because the type is already settled. Any other type name throws.
                    if (((((object)(xsiType.Name)) == ((object)(this.id224_ObjectSubtype))) 
                                && (((object)(xsiType.Namespace)) == ((object)(this.id2_Item))))) {
                        return this.Read59_ObjectSubtype(isNullable, false);
                    }
                    else {
                        throw this.CreateUnknownTypeException(xsiType);
                    }
                }
            }
            // Null is returned only after the type check has passed with QuickObjectType or with
            // no xsi:type, because the ObjectSubtype branch has already returned.
            if ((isNull == true)) {
                return null;
            }
            Solvania.Renvevel.Customization.ObjectType obj;
            try {
                obj = ((Solvania.Renvevel.Customization.ObjectType)(System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.ObjectType), 
                                System.Reflection.BindingFlags.Instance | 
                                System.Reflection.BindingFlags.Public | 
                                System.Reflection.BindingFlags.NonPublic | 
                                System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
            }
            catch (System.MissingMethodException) {
                throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.ObjectType");
            }
            catch (System.Security.SecurityException) {
                throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.ObjectType");
            }
            // Makes sure PropCollection exists before any child is read, so that QuickProperties
            // entries always have a collection to be added to. A non-public parameterless
            // constructor is allowed here as well.
            if ((obj.PropCollection == null)) {
                obj.PropCollection = ((Solvania.Renvevel.Customization.PropertyCollection)(System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.PropertyCollection), 
                                    System.Reflection.BindingFlags.Instance | 
                                    System.Reflection.BindingFlags.Public | 
                                    System.Reflection.BindingFlags.NonPublic | 
                                    System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
            }
            // content and subtypes hold references to the object's own collections. Entries read
            // later are added into those same instances, not into copies that get assigned back
            // afterwards.
            Solvania.Renvevel.Customization.PropertyCollection content = obj.PropCollection;
            // Unlike PropCollection, SubtypeList is never created here. If the object's
            // constructor leaves it null, the Subtypes element is skipped below.
            System.Collections.Generic.List<Solvania.Renvevel.Customization.ObjectSubtype> subtypes = obj.SubtypeList;
            // Nine slots. Slots 2 to 4 are attributes, and slots 0, 1, 5 and 6 are single-use
            // child elements. QuickProperties and Subtypes use no slot.
            bool[] paramsRead = new bool[9];
            while (this.Reader.MoveToNextAttribute()) {
                if (((!paramsRead[2] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id36_UID) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    obj.ElementID = this.Reader.Value;
                    paramsRead[2] = true;
                }
                else if (((!paramsRead[3] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id225_HasSubtypes) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    // HasSubtypes is stored as the raw attribute text with no boolean conversion,
                    // so "true" and "1" stay as different strings on the object.
                    obj.HasSubtypes = this.Reader.Value;
                    paramsRead[3] = true;
                }
                else if (((!paramsRead[4] 
                            && (object.ReferenceEquals(this.Reader.LocalName, this.id226_CustomType) 
                            && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                    // CustomType is copied as raw text, and a missing attribute leaves the
                    // constructor value.
                    obj.CustomType = this.Reader.Value;
                    paramsRead[4] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    this.UnknownNode(((object)(obj)), ":UID, :HasSubtypes, :CustomType");
                }
            }
            this.Reader.MoveToElement();
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return obj;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = this.ReaderCount;
            while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id39_Revision) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        // Uses the same version rule as the other readers. Files older than
                        // PostRioFileVer route the Revision element into CompatibilityRevision.
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            obj.CompatibilityRevision = this.Read4_Revision(false, true);
                        } else {
                            obj.Revision = this.Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id40_ModifiedRev) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        obj.Revision = this.Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (((!paramsRead[5] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id227_QuickClassName) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        // QuickClassName is read with ReadElementString, which takes text-only
                        // content and consumes the whole element. A nested element inside it makes
                        // the XmlReader throw. Unlike Name, this value does not go through
                        // Read15_XlateString.
                        obj.ClassName = this.Reader.ReadElementString();
                        paramsRead[5] = true;
                    }
                    else if (((!paramsRead[6] 
                                && (object.ReferenceEquals(this.Reader.LocalName, this.id37_Name) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))))) {
                        // The Name element fills SerializedDisplayName here, not SerializedName as
                        // in the button and double-click readers.
                        obj.SerializedDisplayName = this.Read15_XlateString(false, true);
                        paramsRead[6] = true;
                    }
                    else if ((object.ReferenceEquals(this.Reader.LocalName, this.id228_QuickProperties) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))) {
                        // ReadNull returns true for xsi:nil="true" and consumes that element,
                        // leaving the collection exactly as it was.
                        if ((this.ReadNull() == false)) {
                            if ((obj.PropCollection == null)) {
                                obj.PropCollection = ((Solvania.Renvevel.Customization.PropertyCollection)(System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.PropertyCollection), 
                                                System.Reflection.BindingFlags.Instance | 
                                                System.Reflection.BindingFlags.Public | 
                                                System.Reflection.BindingFlags.NonPublic | 
                                                System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
                            }
                            content = obj.PropCollection;
                            // A self-closing <QuickProperties/> is skipped and adds nothing.
                            if ((this.Reader.IsEmptyElement == true)) {
                                this.Reader.Skip();
                            }
                            else {
                                this.Reader.ReadStartElement();
                                this.Reader.MoveToContent();
                                // The inner loop uses its own counters, so its progress check does
                                // not disturb the outer loop's counters.
                                int whileIterations1 = 0;
                                int readerCount1 = this.ReaderCount;
                                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                        // Property entries and category entries go into one
                                        // collection in document order, interleaved as they
                                        // appear. Both readers get isNullable true, so a nil entry
                                        // comes back as null and that null is passed to Add.
                                        if ((object.ReferenceEquals(this.Reader.LocalName, this.id229_QuickObjectProperty) 
                                                    && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))) {
                                            if ((content == null)) {
                                                this.Reader.Skip();
                                            }
                                            else {
                                                content.Add(this.Read57_ObjectProperty(true, true));
                                            }
                                        }
                                        else if ((object.ReferenceEquals(this.Reader.LocalName, this.id230_QuickObjectPropertyCategory) 
                                                    && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))) {
                                            if ((content == null)) {
                                                this.Reader.Skip();
                                            }
                                            else {
                                                content.Add(this.Read58_ObjectPropertyCategory(true, true));
                                            }
                                        }
                                        else {
                                            // Unknown nodes inside QuickProperties are reported
                                            // with a null object, because they belong to the
                                            // collection wrapper rather than to the ObjectType.
                                            this.UnknownNode(null, ":QuickObjectProperty, :QuickObjectPropertyCategory");
                                        }
                                    }
                                    else {
                                        this.UnknownNode(null, ":QuickObjectProperty, :QuickObjectPropertyCategory");
                                    }
                                    this.Reader.MoveToContent();
                                    this.CheckReaderCount(ref whileIterations1, ref readerCount1);
                                }
                                // Closes QuickProperties, after which the outer loop continues
                                // with the next child of the object type.
                                this.ReadEndElement();
                            }
                        }
                    }
                    else if ((object.ReferenceEquals(this.Reader.LocalName, this.id231_Subtypes) 
                                && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))) {
                        // Subtypes also has no slot. Repeated Subtypes blocks append to the same
                        // list, and a nil block leaves the list unchanged.
                        if ((this.ReadNull() == false)) {
                            subtypes = obj.SubtypeList;
                            // With no list from the constructor, the entire Subtypes element is
                            // skipped, and all the subtype entries in it are lost without any
                            // report.
                            if ((subtypes == null)) {
                                this.Reader.Skip();
                            }
                            else {
                                if ((this.Reader.IsEmptyElement == true)) {
                                    this.Reader.Skip();
                                }
                                else {
                                    this.Reader.ReadStartElement();
                                    this.Reader.MoveToContent();
                                    int whileIterations2 = 0;
                                    int readerCount2 = this.ReaderCount;
                                    while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                                && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                        if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                            // Entries inside Subtypes use the element name
                                            // QuickObjectType, yet each one is read by
                                            // Read59_ObjectSubtype with nil allowed. Any other
                                            // element name is reported as unknown.
                                            if ((object.ReferenceEquals(this.Reader.LocalName, this.id24_QuickObjectType) 
                                                        && object.ReferenceEquals(this.Reader.NamespaceURI, this.id2_Item))) {
                                                if ((subtypes == null)) {
                                                    this.Reader.Skip();
                                                }
                                                else {
                                                    subtypes.Add(this.Read59_ObjectSubtype(true, true));
                                                }
                                            }
                                            else {
                                                this.UnknownNode(null, ":QuickObjectType");
                                            }
                                        }
                                        else {
                                            this.UnknownNode(null, ":QuickObjectType");
                                        }
                                        this.Reader.MoveToContent();
                                        this.CheckReaderCount(ref whileIterations2, ref readerCount2);
                                    }
                                    // Consumes the closing Subtypes tag before control returns to
                                    // the outer loop.
                                    this.ReadEndElement();
                                }
                            }
                        }
                    }
                    else {
                        // Reports unexpected children of the object type, or a repeat of a
                        // single-use one, using the full list of accepted names.
                        this.UnknownNode(((object)(obj)), ":Revision, :ModifiedRev, :QuickClassName, :Name, :QuickProperties, :Subtypes");
                    }
                }
                else {
                    this.UnknownNode(((object)(obj)), ":Revision, :ModifiedRev, :QuickClassName, :Name, :QuickProperties, :Subtypes");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag. The returned object already holds the entries added to its
            // PropCollection and SubtypeList.
            this.ReadEndElement();
            return obj;
        }
    }
}
