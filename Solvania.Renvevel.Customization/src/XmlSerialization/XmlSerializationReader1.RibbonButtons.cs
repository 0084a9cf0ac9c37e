/*
 * Turns XML elements into RibbonRowPanel, RibbonToggleButton, RibbonSeparator, RibbonCommandButton
 * and RibbonSplitButton objects, and maps attribute strings to the resize-style, SafeBool and
 * separator-style enums. Each element reader follows the same order: check xsi:type and xsi:nil,
 * build the object through a parameterless constructor, copy attributes into properties, then walk
 * the child elements until the closing tag. Nested items are read by calling sibling readers, so a
 * split button's RibbonCommandButton and RibbonSeparator children go through Read39 and Read45 in
 * this file. All methods share this reader's position, and each leaves it just past the element it
 * consumed. Revision handling reads MenuGroup.currentFileVersion, which must hold the version of
 * the file being read before reading starts.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization.XmlSerialization
{
    internal partial class XmlSerializationReader1 : System.Xml.Serialization.XmlSerializationReader {
        /// <summary>
        /// Reads one RibbonRowPanel element at the reader's current position. It returns null when
        /// isNullable is true and the element carries xsi:nil. With checkType set, an xsi:type
        /// whose name or namespace differs from RibbonRowPanel's throws, while an element with no
        /// xsi:type is accepted. The type check runs before the null return, so a nil element with
        /// a wrong xsi:type still throws.
        /// </summary>
        private RibbonRowPanel Read80_RibbonRowPanel(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            // The (object) casts make these reference comparisons. They only match when
            // id166_RibbonRowPanel and id2_Item are the very string instances the reader's name
            // table hands out; equal text held in a different string instance counts as a
            // mismatch.
            if ((checkType && (xsiType != null)) && ((((object) xsiType.@Name != (object) this.id166_RibbonRowPanel) || ((object) xsiType.@Namespace != (object) this.id2_Item)))) throw this.CreateUnknownTypeException(xsiType);
            if (flag) return null;
            Solvania.Renvevel.Customization.RibbonRowPanel res;
            try {
                // The binding flags include NonPublic, so a private or internal parameterless
                // constructor is enough, and new object[0] selects the parameterless overload.
                res = (Solvania.Renvevel.Customization.RibbonRowPanel) System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.RibbonRowPanel), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            catch (System.MissingMethodException) {
                // MissingMethodException means no usable parameterless constructor exists. It
                // becomes the serializer's inaccessible-constructor error naming the type, and a
                // SecurityException becomes its constructor-security error.
                throw this.CreateInaccessibleConstructorException(@"global::Solvania.Renvevel.Customization.RibbonRowPanel");
            }
            catch (System.Security.SecurityException) {
                throw this.CreateCtorHasSecurityException(@"global::Solvania.Renvevel.Customization.RibbonRowPanel");
            }
            // The collection is fetched once, before any child is read. If the constructor left
            // Items null, every RibbonRow and RibbonPanelBreak child is skipped rather than
            // failing, and the panel comes back with no items.
            RibbonItemCollection items = res.@Items;
            // One flag per single-valued member, so each is set at most once. Slots 0 and 1 belong
            // to the Revision and ModifiedRev child elements, and the other used slots belong to
            // attributes.
            bool[] paramsRead = new bool[10];
            while (this.Reader.MoveToNextAttribute()) {
                if (!paramsRead[2] && ((object) this.Reader.@LocalName == (object) this.id36_UID) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.ElementID = (string) this.Reader.@Value;
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object) this.Reader.@LocalName == (object) this.id146_Id) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@Id = (string) this.Reader.@Value;
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object) this.Reader.@LocalName == (object) this.id147_Text) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    // Unlike the button readers below, an empty Text attribute here is stored as
                    // an empty string instead of leaving the constructor's value.
                    res.@Text = (string) this.Reader.@Value;
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object) this.Reader.@LocalName == (object) this.id148_HiddenInEditor) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    // XmlConvert.ToBoolean accepts only the XML Schema forms true, false, 1 and 0,
                    // with surrounding whitespace allowed. Anything else, including an empty value
                    // or True with a capital letter, throws FormatException.
                    res.@IsHiddenInEditor = System.Xml.XmlConvert.ToBoolean((string) this.Reader.@Value);
                    paramsRead[5] = true;
                }
                else if (!paramsRead[7] && ((object) this.Reader.@LocalName == (object) this.id178_ResizePriority) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    // An empty ResizePriority is ignored and the property keeps whatever the
                    // constructor set. A non-empty value must be a 32-bit integer: 5 parses, while
                    // 2147483648 or 1.5 throws from XmlConvert.ToInt32.
                    if (((string) this.Reader.@Value != null) && !string.Empty.Equals((string) this.Reader.@Value)) {
                        res.@ResizePriority = System.Xml.XmlConvert.ToInt32((string) this.Reader.@Value);
                    }
                    paramsRead[7] = true;
                }
                else if (!paramsRead[8] && ((object) this.Reader.@LocalName == (object) this.id179_TopJustify) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    // TopJustify goes through the SafeBool converter, not XmlConvert, so only the
                    // exact words True and False are accepted. An empty value is skipped the same
                    // way as ResizePriority.
                    if (((string) this.Reader.@Value != null) && !string.Empty.Equals((string) this.Reader.@Value)) res.TopJustifyValue = this.Read77_SafeBool(this.Reader.@Value);
                    paramsRead[8] = true;
                }
                else if (!paramsRead[9] && ((object) this.Reader.@LocalName == (object) this.id157_ResizeStyle) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    // An empty ResizeStyle is skipped. Otherwise the value must exactly match one
                    // of the names in Read79_RibbonRowPanelResizeStyle, or reading stops with an
                    // exception.
                    if (((string) this.Reader.@Value != null) && !string.Empty.Equals((string) this.Reader.@Value)) res.@ResizeStyle = this.Read79_RibbonRowPanelResizeStyle(this.Reader.@Value);
                    paramsRead[9] = true;
                }
                else if (!this.IsXmlnsAttribute(this.Reader.@Name)) UnknownNode((object) res, ":UID, :Id, :Text, :HiddenInEditor, :ResizePriority, :TopJustify, :ResizeStyle");
            }
            // Moves the reader from the last attribute back to the element node, which
            // IsEmptyElement and ReadStartElement below need.
            this.Reader.MoveToElement();
            // A self-closing element has no children. Skip moves past it so the caller finds the
            // reader on the next node, and the panel keeps only its attribute values.
            if (this.Reader.@IsEmptyElement) {
                this.Reader.Skip();
                return res;
            }
            this.Reader.ReadStartElement();
            // Steps over whitespace, comments and processing instructions, so the loop starts on
            // the first child element or on the end tag.
            this.Reader.MoveToContent();
            // The iteration counter and the snapshot of the reader's node count are handed to
            // CheckReaderCount at the end of each pass. That is the base class's guard against a
            // pass that leaves the reader where it was.
            int whileIterations0 = 0;
            int readerCount0 = base.@ReaderCount;
            // The loop stops at the panel's end tag, or at NodeType None when the input runs out.
            while (((this.Reader.@NodeType != System.Xml.XmlNodeType.EndElement)) && ((this.Reader.@NodeType != System.Xml.XmlNodeType.None)))
            {
                if (this.Reader.@NodeType == System.Xml.XmlNodeType.Element)
                {
                    // A Revision child is taken once. A second Revision fails the paramsRead[0]
                    // test and is handed to UnknownNode rather than replacing the first.
                    if (!paramsRead[0] && ((object) this.Reader.@LocalName == (object) this.id39_Revision) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        // For files older than PostRioFileVer, the Revision element fills
                        // CompatibilityRevision and leaves Revision to ModifiedRev. In newer files
                        // it fills Revision directly. The version is read each time a Revision
                        // element is met.
                        if (MenuGroup.currentFileVersion < this.PostRioFileVer) {
                            res.CompatibilityRevision = this.Read4_Revision(false, true);
                        }
                        else {
                            res.@Revision = this.Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) this.Reader.@LocalName == (object) this.id40_ModifiedRev) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        // ModifiedRev always writes Revision. In a file at or above PostRioFileVer
                        // that has both children, the later one wins: Revision followed by
                        // ModifiedRev leaves the ModifiedRev value in Revision.
                        res.@Revision = this.Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (((object) this.Reader.@LocalName == (object) this.id159_RibbonRow) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        // RibbonRow children may repeat, so they have no flag. Each one is read by
                        // Read83_RibbonRow and appended in document order.
                        if (items == null) this.Reader.Skip(); else items.Add(this.Read83_RibbonRow(false, true));
                    }
                    else if (((object) this.Reader.@LocalName == (object) this.id160_RibbonPanelBreak) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        // Panel breaks share the same Items list as rows, so a row, a break and a
                        // row become three entries in that order.
                        if (items == null) this.Reader.Skip(); else items.Add(this.Read76_RibbonPanelBreak(false, true));
                    }
                    else {
                        this.UnknownNode((object) res, ":Revision, :ModifiedRev, :RibbonRow, :RibbonPanelBreak");
                    }
                }
                else {
                    // Text or other non-element content inside the panel also goes to UnknownNode.
                    // The loop relies on that call consuming the node, and CheckReaderCount
                    // watches for a pass that does not advance.
                    this.UnknownNode((object) res, ":Revision, :ModifiedRev, :RibbonRow, :RibbonPanelBreak");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }

            // Consumes the panel's closing tag, so the caller resumes on the node that follows.
            this.ReadEndElement();
            return res;
        }

        /// <summary>
        /// Maps a ResizeStyle value to the enum by exact, case-sensitive match on five names. For
        /// example, none in lower case is not None, so it throws the serializer's unknown-constant
        /// error naming the enum type.
        /// </summary>
        private RibbonRowPanelResizeStyle Read79_RibbonRowPanelResizeStyle(string s) {
            switch (s) {
                case @"None": return Solvania.Renvevel.Customization.RibbonRowPanelResizeStyle.None;
                
                case @"NeverHideText": return Solvania.Renvevel.Customization.RibbonRowPanelResizeStyle.NeverHideText;
                
                case @"NeverWrap": return Solvania.Renvevel.Customization.RibbonRowPanelResizeStyle.NeverWrap;
                
                case @"NeverShrink": return Solvania.Renvevel.Customization.RibbonRowPanelResizeStyle.NeverShrink;
                
                case @"DoNotResize": return Solvania.Renvevel.Customization.RibbonRowPanelResizeStyle.DoNotResize;
                
                default: throw this.CreateUnknownConstantException(s, typeof(Solvania.Renvevel.Customization.RibbonRowPanelResizeStyle));
                
            }
        }
        
        /// <summary>
        /// Uses the same exact-match rule for SafeBool: only True and False. XML Schema spellings
        /// such as true or 1, which XmlConvert.ToBoolean accepts for HiddenInEditor, are rejected
        /// here.
        /// </summary>
        private SafeBool Read77_SafeBool(string s) {
            switch (s) {
                case @"False": return Solvania.Renvevel.Customization.SafeBool.False;
                
                case @"True": return Solvania.Renvevel.Customization.SafeBool.True;
                
                default: throw this.CreateUnknownConstantException(s, typeof(Solvania.Renvevel.Customization.SafeBool));
                
            }
        }
        
        /// <summary>
        /// Reads a RibbonToggleButton with the same xsi:type, nil and construction steps as the
        /// panel reader. It has no item list; its body only carries the revisions and a tooltip
        /// title.
        /// </summary>
        private RibbonToggleButton Read38_RibbonToggleButton(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if ((checkType && (xsiType != null)) && ((((object) xsiType.@Name != (object) this.id165_RibbonToggleButton) || ((object) xsiType.@Namespace != (object) this.id2_Item)))) throw this.CreateUnknownTypeException(xsiType);
            if (flag) return null;
            Solvania.Renvevel.Customization.RibbonToggleButton res;
            try {
                // Construction works as it does for the panel: non-public parameterless
                // constructors are allowed, and the two failure kinds are rewrapped with the type
                // name.
                res = (Solvania.Renvevel.Customization.RibbonToggleButton) System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.RibbonToggleButton), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            catch (System.MissingMethodException) {
                throw this.CreateInaccessibleConstructorException(@"global::Solvania.Renvevel.Customization.RibbonToggleButton");
            }
            catch (System.Security.SecurityException) {
                throw this.CreateCtorHasSecurityException(@"global::Solvania.Renvevel.Customization.RibbonToggleButton");
            }
            // Ten flags are used here: slots 2 to 8 for attributes, and slots 0, 1 and 9 for the
            // Revision, ModifiedRev and TooltipTitle children.
            bool[] paramsRead = new bool[10];
            while (this.Reader.MoveToNextAttribute()) {
                if (!paramsRead[2] && ((object) this.Reader.@LocalName == (object) this.id36_UID) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.ElementID = (string) this.Reader.@Value;
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object) this.Reader.@LocalName == (object) this.id146_Id) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@Id = (string) this.Reader.@Value;
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object) this.Reader.@LocalName == (object) this.id147_Text) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    // An empty Text attribute is ignored here, so the button keeps its
                    // constructor's text instead of getting an empty string. The panel and
                    // separator readers store an empty Text as given.
                    if (((string) this.Reader.@Value != null) && !string.Empty.Equals((string) this.Reader.@Value)) {
                        res.@Text = (string) this.Reader.@Value;
                    }
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object) this.Reader.@LocalName == (object) this.id148_HiddenInEditor) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@IsHiddenInEditor = System.Xml.XmlConvert.ToBoolean((string) this.Reader.@Value);
                    paramsRead[5] = true;
                }
                else if (!paramsRead[6] && ((object) this.Reader.@LocalName == (object) this.id171_ButtonStyle) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    // ButtonStyle is passed to Read37_RibbonButtonStyle without an empty check, so
                    // an empty attribute reaches that converter as it is.
                    res.@ButtonStyle = this.Read37_RibbonButtonStyle(this.Reader.@Value);
                    paramsRead[6] = true;
                }
                else if (!paramsRead[7] && ((object) this.Reader.@LocalName == (object) this.id172_MenuMacroID) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    // MenuMacroID goes into the property of the same name here, whereas the
                    // command button reader stores the same attribute in MacroID.
                    res.@MenuMacroID = (string) this.Reader.@Value;
                    paramsRead[7] = true;
                }
                else if (!paramsRead[8] && ((object) this.Reader.@LocalName == (object) this.id151_KeyTip) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@KeyTip = (string) this.Reader.@Value;
                    paramsRead[8] = true;
                }
                else if (!this.IsXmlnsAttribute(this.Reader.@Name)) UnknownNode((object) res, ":UID, :Id, :Text, :HiddenInEditor, :ButtonStyle, :MenuMacroID, :KeyTip");
            }
            this.Reader.MoveToElement();
            // A self-closing toggle button returns with attribute values only.
            // SerializedTooltipTitle and both revisions stay as the constructor left them.
            if (this.Reader.@IsEmptyElement) {
                this.Reader.Skip();
                return res;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = base.@ReaderCount;
            while (((this.Reader.@NodeType != System.Xml.XmlNodeType.EndElement)) && ((this.Reader.@NodeType != System.Xml.XmlNodeType.None)))
            {
                if (this.Reader.@NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object) this.Reader.@LocalName == (object) this.id39_Revision) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        // Uses the same file-version split as the panel reader: in older files the
                        // Revision element fills CompatibilityRevision instead of Revision.
                        if (MenuGroup.currentFileVersion < this.PostRioFileVer) {
                            res.CompatibilityRevision = this.Read4_Revision(false, true);
                        }
                        else {
                            res.@Revision = this.Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) this.Reader.@LocalName == (object) this.id40_ModifiedRev) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        res.@Revision = this.Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[9] && ((object) this.Reader.@LocalName == (object) this.id180_TooltipTitle) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        // TooltipTitle is a child element, not an attribute. It is read through
                        // Read15_XlateString into SerializedTooltipTitle, and a second
                        // TooltipTitle goes to UnknownNode.
                        res.SerializedTooltipTitle = this.Read15_XlateString(false, true);
                        paramsRead[9] = true;
                    }
                    else {
                        this.UnknownNode((object) res, ":Revision, :ModifiedRev, :TooltipTitle");
                    }
                }
                else {
                    this.UnknownNode((object) res, ":Revision, :ModifiedRev, :TooltipTitle");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }

            // Consumes the toggle button's end tag after its children, leaving the reader on the
            // next sibling for the caller.
            this.ReadEndElement();
            return res;
        }
        
        /// <summary>
        /// Reads a RibbonSeparator. It has the shared attributes plus SeparatorStyle, and its body
        /// accepts only the two revision children, so seven flags cover it.
        /// </summary>
        private RibbonSeparator Read45_RibbonSeparator(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if ((checkType && (xsiType != null)) && ((((object) xsiType.@Name != (object) this.id164_RibbonSeparator) || ((object) xsiType.@Namespace != (object) this.id2_Item)))) throw this.CreateUnknownTypeException(xsiType);
            if (flag) return null;
            Solvania.Renvevel.Customization.RibbonSeparator res;
            try {
                res = (Solvania.Renvevel.Customization.RibbonSeparator) System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.RibbonSeparator), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            catch (System.MissingMethodException) {
                throw this.CreateInaccessibleConstructorException(@"global::Solvania.Renvevel.Customization.RibbonSeparator");
            }
            catch (System.Security.SecurityException) {
                throw this.CreateCtorHasSecurityException(@"global::Solvania.Renvevel.Customization.RibbonSeparator");
            }
            bool[] paramsRead = new bool[7];
            while (this.Reader.MoveToNextAttribute()) {
                if (!paramsRead[2] && ((object) this.Reader.@LocalName == (object) this.id36_UID) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.ElementID = (string) this.Reader.@Value;
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object) this.Reader.@LocalName == (object) this.id146_Id) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@Id = (string) this.Reader.@Value;
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object) this.Reader.@LocalName == (object) this.id147_Text) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@Text = (string) this.Reader.@Value;
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object) this.Reader.@LocalName == (object) this.id148_HiddenInEditor) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@IsHiddenInEditor = System.Xml.XmlConvert.ToBoolean((string) this.Reader.@Value);
                    paramsRead[5] = true;
                }
                else if (!paramsRead[6] && ((object) this.Reader.@LocalName == (object) this.id181_SeparatorStyle) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    // SeparatorStyle goes straight to Read44_RibbonSeparatorStyle without an empty
                    // check, and only Line and Spacer are accepted there.
                    res.@SeparatorStyle = this.Read44_RibbonSeparatorStyle(this.Reader.@Value);
                    paramsRead[6] = true;
                }
                else if (!this.IsXmlnsAttribute(this.Reader.@Name)) UnknownNode((object) res, ":UID, :Id, :Text, :HiddenInEditor, :SeparatorStyle");
            }
            this.Reader.MoveToElement();
            // A self-closing separator returns here without ReadEndElement, because Skip has
            // already moved past the whole element.
            if (this.Reader.@IsEmptyElement) {
                this.Reader.Skip();
                return res;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = base.@ReaderCount;
            while (((this.Reader.@NodeType != System.Xml.XmlNodeType.EndElement)) && ((this.Reader.@NodeType != System.Xml.XmlNodeType.None)))
            {
                if (this.Reader.@NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object) this.Reader.@LocalName == (object) this.id39_Revision) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        if (MenuGroup.currentFileVersion < this.PostRioFileVer) {
                            res.CompatibilityRevision = this.Read4_Revision(false, true);
                        }
                        else {
                            res.@Revision = this.Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) this.Reader.@LocalName == (object) this.id40_ModifiedRev) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        res.@Revision = this.Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else {
                        // Any child other than the two revision elements is reported to
                        // UnknownNode, with the expected names listed for its message.
                        this.UnknownNode((object) res, ":Revision, :ModifiedRev");
                    }
                }
                else {
                    this.UnknownNode((object) res, ":Revision, :ModifiedRev");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations2, ref readerCount2);
            }

            this.ReadEndElement();
            return res;
        }
        
        /// <summary>
        /// Converts the SeparatorStyle attribute by exact match. Any other string, the empty string
        /// included, throws the unknown-constant error for RibbonSeparatorStyle.
        /// </summary>
        private RibbonSeparatorStyle Read44_RibbonSeparatorStyle(string s) {
            switch (s) {
                case @"Line": return Solvania.Renvevel.Customization.RibbonSeparatorStyle.Line;
                
                case @"Spacer": return Solvania.Renvevel.Customization.RibbonSeparatorStyle.Spacer;
                
                default: throw this.CreateUnknownConstantException(s, typeof(Solvania.Renvevel.Customization.RibbonSeparatorStyle));
                
            }
        }
        
        /// <summary>
        /// Reads a RibbonCommandButton. The split button reader also calls it for each
        /// RibbonCommandButton child, with isNullable false and checkType true.
        /// </summary>
        private RibbonCommandButton Read39_RibbonCommandButton(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if ((checkType && (xsiType != null)) && ((((object) xsiType.@Name != (object) this.id163_RibbonCommandButton) || ((object) xsiType.@Namespace != (object) this.id2_Item)))) throw this.CreateUnknownTypeException(xsiType);
            if (flag) return null;
            Solvania.Renvevel.Customization.RibbonCommandButton res;
            try {
                res = (Solvania.Renvevel.Customization.RibbonCommandButton) System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.RibbonCommandButton), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            catch (System.MissingMethodException) {
                throw this.CreateInaccessibleConstructorException(@"global::Solvania.Renvevel.Customization.RibbonCommandButton");
            }
            catch (System.Security.SecurityException) {
                throw this.CreateCtorHasSecurityException(@"global::Solvania.Renvevel.Customization.RibbonCommandButton");
            }
            // Eleven flags are used here: 0 and 1 for the revision children, 2 to 8 for
            // attributes, and 9 and 10 for the GroupName and TooltipTitle children.
            bool[] paramsRead = new bool[11];
            while (this.Reader.MoveToNextAttribute()) {
                if (!paramsRead[2] && ((object) this.Reader.@LocalName == (object) this.id36_UID) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.ElementID = (string) this.Reader.@Value;
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object) this.Reader.@LocalName == (object) this.id146_Id) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@Id = (string) this.Reader.@Value;
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object) this.Reader.@LocalName == (object) this.id147_Text) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    // Same rule as the toggle button: an empty Text leaves the constructor's value
                    // in place.
                    if (((string) this.Reader.@Value != null) && !string.Empty.Equals((string) this.Reader.@Value)) {
                        res.@Text = (string) this.Reader.@Value;
                    }
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object) this.Reader.@LocalName == (object) this.id148_HiddenInEditor) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@IsHiddenInEditor = System.Xml.XmlConvert.ToBoolean((string) this.Reader.@Value);
                    paramsRead[5] = true;
                }
                else if (!paramsRead[6] && ((object) this.Reader.@LocalName == (object) this.id171_ButtonStyle) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@ButtonStyle = this.Read37_RibbonButtonStyle(this.Reader.@Value);
                    paramsRead[6] = true;
                }
                else if (!paramsRead[7] && ((object) this.Reader.@LocalName == (object) this.id172_MenuMacroID) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    // On a command button, the MenuMacroID attribute is stored in MacroID, unlike
                    // the toggle button, which has a MenuMacroID property.
                    res.@MacroID = (string) this.Reader.@Value;
                    paramsRead[7] = true;
                }
                else if (!paramsRead[8] && ((object) this.Reader.@LocalName == (object) this.id151_KeyTip) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@KeyTip = (string) this.Reader.@Value;
                    paramsRead[8] = true;
                }
                else if (!this.IsXmlnsAttribute(this.Reader.@Name)) UnknownNode((object) res, ":UID, :Id, :Text, :HiddenInEditor, :ButtonStyle, :MenuMacroID, :KeyTip");
            }
            this.Reader.MoveToElement();
            if (this.Reader.@IsEmptyElement) {
                this.Reader.Skip();
                return res;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations3 = 0;
            int readerCount3 = base.@ReaderCount;
            while (((this.Reader.@NodeType != System.Xml.XmlNodeType.EndElement)) && ((this.Reader.@NodeType != System.Xml.XmlNodeType.None)))
            {
                if (this.Reader.@NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object) this.Reader.@LocalName == (object) this.id39_Revision) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        if (MenuGroup.currentFileVersion < this.PostRioFileVer) {
                            res.CompatibilityRevision = this.Read4_Revision(false, true);
                        }
                        else {
                            res.@Revision = this.Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) this.Reader.@LocalName == (object) this.id40_ModifiedRev) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        res.@Revision = this.Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[9] && ((object) this.Reader.@LocalName == (object) this.id173_GroupName) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        // GroupName and TooltipTitle are both child elements read through
                        // Read15_XlateString into their Serialized properties, and each is taken
                        // only once.
                        res.SerializedGroupName = this.Read15_XlateString(false, true);
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] && ((object) this.Reader.@LocalName == (object) this.id180_TooltipTitle) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        res.SerializedTooltipTitle = this.Read15_XlateString(false, true);
                        paramsRead[10] = true;
                    }
                    else {
                        this.UnknownNode((object) res, ":Revision, :ModifiedRev, :GroupName, :TooltipTitle");
                    }
                }
                else {
                    this.UnknownNode((object) res, ":Revision, :ModifiedRev, :GroupName, :TooltipTitle");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations3, ref readerCount3);
            }

            this.ReadEndElement();
            // Returns the button once its end tag has been consumed, so a calling split button
            // reader continues with its next nested item.
            return res;
        }
        
        /// <summary>
        /// Reads a RibbonSplitButton, the largest element in this file. It has thirteen attributes,
        /// two optional string children, the revisions, and a nested item list that may mix
        /// RibbonItem, RibbonCommandButton and RibbonSeparator elements.
        /// </summary>
        private RibbonSplitButton Read46_RibbonSplitButton(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool flag = false;
            if (isNullable) flag = this.ReadNull();
            if ((checkType && (xsiType != null)) && ((((object) xsiType.@Name != (object) this.id162_RibbonSplitButton) || ((object) xsiType.@Namespace != (object) this.id2_Item)))) throw this.CreateUnknownTypeException(xsiType);
            if (flag) return null;
            Solvania.Renvevel.Customization.RibbonSplitButton res;
            try {
                res = (Solvania.Renvevel.Customization.RibbonSplitButton) System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.RibbonSplitButton), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            catch (System.MissingMethodException) {
                throw this.CreateInaccessibleConstructorException(@"global::Solvania.Renvevel.Customization.RibbonSplitButton");
            }
            catch (System.Security.SecurityException) {
                throw this.CreateCtorHasSecurityException(@"global::Solvania.Renvevel.Customization.RibbonSplitButton");
            }
            // As in the panel reader, Items is captured before any child is read. When it is null,
            // nested item elements are skipped and dropped.
            RibbonItemCollection items = res.@Items;
            // The flags used are 0 and 1 for the revisions, 2 to 14 for attributes, and 15 and 16
            // for Description and TooltipTitle. Nested items have no flag because they may repeat.
            bool[] paramsRead = new bool[18];
            while (this.Reader.MoveToNextAttribute()) {
                if (!paramsRead[2] && ((object) this.Reader.@LocalName == (object) this.id36_UID) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.ElementID = (string) this.Reader.@Value;
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object) this.Reader.@LocalName == (object) this.id146_Id) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@Id = (string) this.Reader.@Value;
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object) this.Reader.@LocalName == (object) this.id147_Text) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    if (((string) this.Reader.@Value != null) && !string.Empty.Equals((string) this.Reader.@Value)) {
                        res.@Text = (string) this.Reader.@Value;
                    }
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object) this.Reader.@LocalName == (object) this.id148_HiddenInEditor) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@IsHiddenInEditor = System.Xml.XmlConvert.ToBoolean((string) this.Reader.@Value);
                    paramsRead[5] = true;
                }
                else if (!paramsRead[6] && ((object) this.Reader.@LocalName == (object) this.id182_CommandID) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@CommandID = (string) this.Reader.@Value;
                    paramsRead[6] = true;
                }
                else if (!paramsRead[7] && ((object) this.Reader.@LocalName == (object) this.id183_CommandType) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    // CommandType, Behavior, ListStyle and ButtonStyle each go to their own
                    // converter without an empty check, so an empty value reaches the converter
                    // unchanged.
                    res.@CommandType = this.Read41_HolderCommandType(this.Reader.@Value);
                    paramsRead[7] = true;
                }
                else if (!paramsRead[8] && ((object) this.Reader.@LocalName == (object) this.id151_KeyTip) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@KeyTip = (string) this.Reader.@Value;
                    paramsRead[8] = true;
                }
                else if (!paramsRead[9] && ((object) this.Reader.@LocalName == (object) this.id49_SmallImage) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    // SmallImage and LargeImage are stored as plain strings; nothing in this
                    // reader resolves or checks them.
                    res.@SmallImage = (string) this.Reader.@Value;
                    paramsRead[9] = true;
                }
                else if (!paramsRead[10] && ((object) this.Reader.@LocalName == (object) this.id50_LargeImage) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@LargeImage = (string) this.Reader.@Value;
                    paramsRead[10] = true;
                }
                else if (!paramsRead[11] && ((object) this.Reader.@LocalName == (object) this.id184_Behavior) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@Behavior = this.Read42_RibbonSplitButtonBehavior(this.Reader.@Value);
                    paramsRead[11] = true;
                }
                else if (!paramsRead[12] && ((object) this.Reader.@LocalName == (object) this.id174_ListStyle) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@ListStyle = this.Read43_RibbonSplitButtonListStyle(this.Reader.@Value);
                    paramsRead[12] = true;
                }
                else if (!paramsRead[13] && ((object) this.Reader.@LocalName == (object) this.id171_ButtonStyle) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    res.@ButtonStyle = this.Read37_RibbonButtonStyle(this.Reader.@Value);
                    paramsRead[13] = true;
                }
                else if (!paramsRead[14] && ((object) this.Reader.@LocalName == (object) this.id185_Grouping) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                    // Grouping follows the XmlConvert.ToBoolean rules, so true and 1 are valid and
                    // True throws, which is the opposite of the SafeBool attributes.
                    res.@Grouping = System.Xml.XmlConvert.ToBoolean((string) this.Reader.@Value);
                    paramsRead[14] = true;
                }
                else if (!this.IsXmlnsAttribute(this.Reader.@Name)) UnknownNode((object) res, ":UID, :Id, :Text, :HiddenInEditor, :CommandID, :CommandType, :KeyTip, :SmallImage, :LargeImage, :Behavior, :ListStyle, :ButtonStyle, :Grouping");
            }
            this.Reader.MoveToElement();
            if (this.Reader.@IsEmptyElement) {
                this.Reader.Skip();
                return res;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            int whileIterations4 = 0;
            int readerCount4 = base.@ReaderCount;
            while (((this.Reader.@NodeType != System.Xml.XmlNodeType.EndElement)) && ((this.Reader.@NodeType != System.Xml.XmlNodeType.None)))
            {
                if (this.Reader.@NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object) this.Reader.@LocalName == (object) this.id39_Revision) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        if (MenuGroup.currentFileVersion < this.PostRioFileVer) {
                            res.CompatibilityRevision = this.Read4_Revision(false, true);
                        }
                        else {
                            res.@Revision = this.Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object) this.Reader.@LocalName == (object) this.id40_ModifiedRev) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        res.@Revision = this.Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[15] && ((object) this.Reader.@LocalName == (object) this.id82_Description) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        // Description is a child element read through Read15_XlateString into
                        // SerializedDescription, and only the first one is kept.
                        res.SerializedDescription = this.Read15_XlateString(false, true);
                        paramsRead[15] = true;
                    }
                    else if (!paramsRead[16] && ((object) this.Reader.@LocalName == (object) this.id180_TooltipTitle) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        res.SerializedTooltipTitle = this.Read15_XlateString(false, true);
                        paramsRead[16] = true;
                    }
                    else if (((object) this.Reader.@LocalName == (object) this.id186_RibbonItem) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        // Each nested item is read by its matching reader and appended in document
                        // order. For example, a RibbonItem, then a RibbonCommandButton, then a
                        // RibbonSeparator become items 0, 1 and 2.
                        if (items == null) this.Reader.Skip(); else items.Add(this.Read34_RibbonItem(false, true));
                    }
                    else if (((object) this.Reader.@LocalName == (object) this.id163_RibbonCommandButton) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        // Command button children go through Read39_RibbonCommandButton above, so
                        // their attributes and children follow the same rules, including the
                        // MacroID mapping.
                        if (items == null) this.Reader.Skip(); else items.Add(this.Read39_RibbonCommandButton(false, true));
                    }
                    else if (((object) this.Reader.@LocalName == (object) this.id164_RibbonSeparator) && ((object) this.Reader.@NamespaceURI == (object) this.id2_Item)) {
                        // Separator children are read by Read45_RibbonSeparator, so a
                        // SeparatorStyle other than Line or Spacer in a nested separator stops the
                        // whole split button read.
                        if (items == null) this.Reader.Skip(); else items.Add(this.Read45_RibbonSeparator(false, true));
                    }
                    else {
                        this.UnknownNode((object) res, ":Revision, :ModifiedRev, :Description, :TooltipTitle, :RibbonItem, :RibbonCommandButton, :RibbonSeparator");
                    }
                }
                else {
                    this.UnknownNode((object) res, ":Revision, :ModifiedRev, :Description, :TooltipTitle, :RibbonItem, :RibbonCommandButton, :RibbonSeparator");
                }
                this.Reader.MoveToContent();
                this.CheckReaderCount(ref whileIterations4, ref readerCount4);
            }

            // Closes the split button after all its nested items have been appended, leaving the
            // reader on the node after its end tag.
            this.ReadEndElement();
            return res;
        }
    }

}
