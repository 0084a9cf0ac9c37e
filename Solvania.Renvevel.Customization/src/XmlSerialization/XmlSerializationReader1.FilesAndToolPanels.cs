/*
 * Reads several parts of a customization XML document into objects: file references and their
 * tooltip content sources, file version numbers, panel sets with their panels and tool-panel
 * references, tool panels, and toolbar controls. Every reader has the same shape. It first checks
 * xsi:type and xsi:nil. It then creates the object and reads its attributes, and returns early on
 * an empty element. Otherwise it walks the child nodes until the matching end tag and dispatches
 * each known element to a property or to a nested ReadNN reader. All readers share one XmlReader
 * position. The caller must leave the reader on the element's start tag, and each reader returns
 * with the reader just past that element. The Revision readers also depend on
 * MenuGroup.currentFileVersion.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    
    
    internal partial class XmlSerializationReader1 : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Reads a FileReferences element whose only recognised child is one ToolTipFileReferences
        /// element, which is handed to Read68_ToolTipFileReferences. Any attribute other than a
        /// namespace declaration, and any other child node, goes to UnknownNode. With isNullable
        /// set, an xsi:nil element returns null. An element such as &lt;FileReferences/&gt; returns
        /// a new instance with default contents.
        /// </summary>
        private Solvania.Renvevel.Customization.FileReferences Read69_FileReferences(bool isNullable, bool checkType) {
            // The xsi:type attribute is only looked at when checkType is true; every nested call
            // in this file passes checkType true and isNullable false.
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                // ReadNull only records the nil state here; null is returned after the type check,
                // so a nil element that carries a mismatching xsi:type still throws instead of
                // yielding null.
                isNull = this.ReadNull();
            }
            if (checkType) {
                // The (object) casts make these reference comparisons, so a match needs the very
                // string instance held in the id field, not just equal text. An absent xsi:type is
                // accepted, and so is one that names this type in the id2_Item namespace.
                if (((xsiType == null)
                            || (((object)(xsiType.Name) == (object)(this.id196_FileReferences))
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item))))) {
                }
                else {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            // FileReferences is built with its public parameterless constructor, unlike the
            // readers further down that go through Activator.
            Solvania.Renvevel.Customization.FileReferences o = new Solvania.Renvevel.Customization.FileReferences();
            // One flag per single-valued member. Here the only slot guards the
            // ToolTipFileReferences child, so that a second copy of it is rejected instead of
            // overwriting the first.
            bool[] paramsRead = new bool[1];
            // FileReferences takes no attributes. Namespace declarations are skipped quietly, and
            // every other attribute is passed to UnknownNode.
            while (base.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)));
                }
            }
            // Returns the reader from the last attribute to the element node itself, which
            // IsEmptyElement and ReadStartElement both need.
            base.Reader.MoveToElement();
            // For a self-closing element, Skip moves past it and the freshly constructed object is
            // returned with no children read and no end tag to consume.
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            // ReadStartElement consumes the start tag. MoveToContent then skips whitespace,
            // comments and processing instructions so that the loop sees the first real child.
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            // These counters are handed to CheckReaderCount each pass so that the base reader can
            // detect a loop that has stopped consuming input.
            int whileIterations0 = 0;
            int readerCount0 = base.ReaderCount;
            // The loop ends on this element's own end tag, or on None when the input runs out
            // before the end tag is reached.
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Takes only the first ToolTipFileReferences child. With two of them, the
                    // first is read into the property and the second fails the !paramsRead[0]
                    // test, so it goes to UnknownNode.
                    if (((!paramsRead[0] 
                                && ((object)(base.Reader.LocalName) == (object)(this.id200_ToolTipFileReferences))) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        o.ToolTipFileReferences = this.Read68_ToolTipFileReferences(false, true);
                        paramsRead[0] = true;
                    }
                    else {
                        // The second argument lists the names this element expects and is passed
                        // along to UnknownNode with the node being rejected.
                        base.UnknownNode(((object)(o)), ":ToolTipFileReferences");
                    }
                }
                else {
                    // Text or CDATA placed directly inside FileReferences is not a member, so it
                    // is treated as unknown like a stray element.
                    base.UnknownNode(((object)(o)), ":ToolTipFileReferences");
                }
                base.Reader.MoveToContent();
                // MoveToContent skips whitespace and comments between children, so the loop test
                // above only sees elements, text or the end tag.
                base.CheckReaderCount(ref whileIterations0, ref readerCount0);
            }
            // Consumes the closing tag, leaving the reader on whatever follows FileReferences,
            // which is the position the calling reader expects on return.
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a ToolTipFileReferences element whose one recognised child, ContentSources, is
        /// read by Read67_ToolTipDefaultContentSources. Like the parent reader, it accepts no
        /// attributes apart from namespace declarations and returns a default instance for an empty
        /// element.
        /// </summary>
        private Solvania.Renvevel.Customization.ToolTipFileReferences Read68_ToolTipFileReferences(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null)
                            || (((object)(xsiType.Name) == (object)(this.id200_ToolTipFileReferences))
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item))))) {
                }
                else {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Solvania.Renvevel.Customization.ToolTipFileReferences o = new Solvania.Renvevel.Customization.ToolTipFileReferences();
            bool[] paramsRead = new bool[1];
            while (base.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)));
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations1 = 0;
            int readerCount1 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(base.Reader.LocalName) == (object)(this.id201_ContentSources))) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // The nested reader consumes the whole ContentSources element, including
                        // its end tag, before control returns to this loop.
                        o.ContentSources = this.Read67_ToolTipDefaultContentSources(false, true);
                        paramsRead[0] = true;
                    }
                    else {
                        base.UnknownNode(((object)(o)), ":ContentSources");
                    }
                }
                else {
                    base.UnknownNode(((object)(o)), ":ContentSources");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations1, ref readerCount1);
            }
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a ContentSources element into a ToolTipDefaultContentSources object by appending
        /// the text of every ContentSource child to the object's ContentSourceCollection. No
        /// attributes are recognised.
        /// </summary>
        private Solvania.Renvevel.Customization.ToolTipDefaultContentSources Read67_ToolTipDefaultContentSources(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null)
                            || (((object)(xsiType.Name) == (object)(this.id202_ToolTipDefaultContentSources))
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item))))) {
                }
                else {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Solvania.Renvevel.Customization.ToolTipDefaultContentSources o = new Solvania.Renvevel.Customization.ToolTipDefaultContentSources();
            // Captures the collection the new object already owns, so items are appended into it
            // rather than into a new list. The cast requires ContentSourceCollection to be a
            // StringCollection at run time.
            System.Collections.Specialized.StringCollection a_0 = ((System.Collections.Specialized.StringCollection)(o.ContentSourceCollection));
            // The slot is never set below, because ContentSource is a repeating child and is not
            // limited to one occurrence.
            bool[] paramsRead = new bool[1];
            while (base.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(base.Reader.Name)) {
                    base.UnknownNode(((object)(o)));
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations2 = 0;
            int readerCount2 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // No paramsRead guard applies here, so every ContentSource is kept. For
                    // <ContentSources><ContentSource>a</ContentSource><ContentSource>b</ContentSource></ContentSources>
                    // the collection ends as "a", "b", in document order.
                    if (((object)(base.Reader.LocalName) == (object)(this.id203_ContentSource)) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        // ReadElementString returns the element's text and moves the reader past
                        // its end tag. An element with child elements instead of plain text makes
                        // it throw.
                        a_0.Add(base.Reader.ReadElementString());
                    }
                    else {
                        base.UnknownNode(((object)(o)), ":ContentSource");
                    }
                }
                else {
                    base.UnknownNode(((object)(o)), ":ContentSource");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations2, ref readerCount2);
            }
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a FileVersion element whose four integer attributes, MajorVersion, MinorVersion,
        /// IncrementalVersion and UserVersion, are stored in the matching Serialized properties.
        /// Any content inside the element is treated as unknown.
        /// </summary>
        private Solvania.Renvevel.Customization.FileVersion Read66_FileVersion(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null)
                            || (((object)(xsiType.Name) == (object)(this.id193_FileVersion))
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item))))) {
                }
                else {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Solvania.Renvevel.Customization.FileVersion o;
            try {
                // The NonPublic flag lets Activator use a non-public parameterless constructor.
                // The empty argument array selects that constructor.
                o = ((Solvania.Renvevel.Customization.FileVersion)(System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.FileVersion), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[] {}, null)));
            }
            catch (System.MissingMethodException) {
                // A missing parameterless constructor is reported as an inaccessible-constructor
                // error for the named type, rather than as a raw MissingMethodException.
                throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.FileVersion");
            }
            catch (System.Security.SecurityException) {
                // A SecurityException raised while constructing is likewise rethrown as the
                // serializer's own constructor exception for this type.
                throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.FileVersion");
            }
            // Slots 0 to 3 match the four version attributes in the order tested below.
            bool[] paramsRead = new bool[4];
            while (base.Reader.MoveToNextAttribute()) {
                if ((!paramsRead[0] 
                            && ((object)(base.Reader.LocalName) == (object)(this.id65_MajorVersion))) 
                            && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    // XmlConvert.ToInt32 turns "7" into 7, but throws FormatException for "7.1"
                    // and OverflowException for a value above Int32.MaxValue, and that aborts the
                    // whole read.
                    o.SerializedMajorVersion = System.Xml.XmlConvert.ToInt32(base.Reader.Value);
                    paramsRead[0] = true;
                }
                else {
                    if ((!paramsRead[1] 
                                && ((object)(base.Reader.LocalName) == (object)(this.id66_MinorVersion))) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                        o.SerializedMinorVersion = System.Xml.XmlConvert.ToInt32(base.Reader.Value);
                        paramsRead[1] = true;
                    }
                    else {
                        if ((!paramsRead[2] 
                                    && ((object)(base.Reader.LocalName) == (object)(this.id204_IncrementalVersion))) 
                                    && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            // An attribute that is missing leaves its property at whatever value
                            // the FileVersion constructor set.
                            o.SerializedIncrementalVersion = System.Xml.XmlConvert.ToInt32(base.Reader.Value);
                            paramsRead[2] = true;
                        }
                        else {
                            if ((!paramsRead[3] 
                                        && ((object)(base.Reader.LocalName) == (object)(this.id67_UserVersion))) 
                                        && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                o.SerializedUserVersion = System.Xml.XmlConvert.ToInt32(base.Reader.Value);
                                paramsRead[3] = true;
                            }
                            else {
                                // An unrecognised attribute reaches UnknownNode only when it is
                                // not a namespace declaration, so xmlns attributes never count as
                                // unknown.
                                if (!this.IsXmlnsAttribute(base.Reader.Name)) {
                                    base.UnknownNode(((object)(o)), ":MajorVersion, :MinorVersion, :IncrementalVersion, :UserVersion");
                                }
                            }
                        }
                    }
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations3 = 0;
            int readerCount3 = base.ReaderCount;
            // FileVersion has no recognised children. Every child node, element or text, goes to
            // UnknownNode with an empty list of expected names, and the element is still closed
            // normally below.
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    base.UnknownNode(((object)(o)), "");
                }
                else {
                    base.UnknownNode(((object)(o)), "");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations3, ref readerCount3);
            }
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a PanelSet element: the UID attribute goes to ElementID, and the children are
        /// Revision, ModifiedRev and any number of Panel elements. Each Panel is read by
        /// Read64_Panel and appended to the set's Panels collection.
        /// </summary>
        private Solvania.Renvevel.Customization.PanelSet Read65_PanelSet(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null)
                            || (((object)(xsiType.Name) == (object)(this.id30_PanelSet))
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item))))) {
                }
                else {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Solvania.Renvevel.Customization.PanelSet o;
            try {
                o = ((Solvania.Renvevel.Customization.PanelSet)(System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.PanelSet), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[] {}, null)));
            }
            catch (System.MissingMethodException) {
                throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.PanelSet");
            }
            catch (System.Security.SecurityException) {
                throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.PanelSet");
            }
            // Captures the Panels collection that the constructor created. If it is null, each
            // Panel child is skipped whole instead of being read.
            Solvania.Renvevel.Customization.PanelCollection a_0 = o.Panels;
            bool[] paramsRead = new bool[4];
            while (base.Reader.MoveToNextAttribute()) {
                // UID uses slot 2. Slots 0 and 1 are kept for the Revision and ModifiedRev
                // children read in the loop.
                if (((!paramsRead[2] 
                            && ((object)(base.Reader.LocalName) == (object)(this.id36_UID))) 
                            && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                    // The UID text is stored as it stands, with no check that it is unique or
                    // well-formed.
                    o.ElementID = base.Reader.Value;
                    paramsRead[2] = true;
                }
                else {
                    if (!this.IsXmlnsAttribute(base.Reader.Name)) {
                        base.UnknownNode(((object)(o)), ":UID");
                    }
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations4 = 0;
            int readerCount4 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(base.Reader.LocalName) == (object)(this.id39_Revision))) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // The same Revision element lands in different properties depending on
                        // MenuGroup.currentFileVersion. It goes to CompatibilityRevision when that
                        // version is below PostRioFileVer, and to Revision otherwise. The shared
                        // version must therefore hold the version of the file being read before
                        // this reader runs.
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            object i = this.Read4_Revision(false, true);
                            o.CompatibilityRevision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                        } else {
                            object i = this.Read4_Revision(false, true);
                            o.Revision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                        }
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!paramsRead[1] 
                                    && ((object)(base.Reader.LocalName) == (object)(this.id40_ModifiedRev))) 
                                    && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            // ModifiedRev always writes Revision, whatever the file version. In a
                            // file not below PostRioFileVer that holds both Revision and
                            // ModifiedRev, whichever comes later in the document is the one that
                            // remains in Revision.
                            object i = this.Read4_Revision(false, true);
                            o.Revision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                            paramsRead[1] = true;
                        }
                        else {
                            // Panel has no paramsRead slot, so every Panel child is read. Three
                            // Panel elements produce three entries, in document order.
                            if (((object)(base.Reader.LocalName) == (object)(this.id205_Panel)) 
                                        && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                if ((a_0 == null)) {
                                    base.Reader.Skip();
                                }
                                else {
                                    // Read64_Panel gets isNullable false, so an xsi:nil Panel is
                                    // still read as an object and never adds null to the
                                    // collection.
                                    a_0.Add(this.Read64_Panel(false, true));
                                }
                            }
                            else {
                                base.UnknownNode(((object)(o)), ":Revision, :ModifiedRev, :Panel");
                            }
                        }
                    }
                }
                else {
                    base.UnknownNode(((object)(o)), ":Revision, :ModifiedRev, :Panel");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations4, ref readerCount4);
            }
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a Panel element. The UID attribute becomes ElementID. Name and Description are
        /// localisable strings read by Read15_XlateString. Alias repeats, SmallImage and LargeImage
        /// are plain text, and UpperPanel and LowerPanel are tool-panel references read by
        /// Read63_ToolPanelRef.
        /// </summary>
        private Solvania.Renvevel.Customization.Panel Read64_Panel(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null)
                            || (((object)(xsiType.Name) == (object)(this.id205_Panel))
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item))))) {
                }
                else {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Solvania.Renvevel.Customization.Panel o;
            try {
                o = ((Solvania.Renvevel.Customization.Panel)(System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.Panel), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[] {}, null)));
            }
            catch (System.MissingMethodException) {
                throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.Panel");
            }
            catch (System.Security.SecurityException) {
                throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.Panel");
            }
            // Aliases are appended to the collection that the Panel constructor already created.
            Solvania.Renvevel.Customization.AliasCollection a_0 = o.Aliases;
            // The slot mapping is 0 Revision, 1 ModifiedRev, 2 UID, 3 Name, 4 Description, 6
            // SmallImage, 7 LargeImage, 8 UpperPanel and 9 LowerPanel. Each of these is taken only
            // on its first occurrence.
            bool[] paramsRead = new bool[10];
            while (base.Reader.MoveToNextAttribute()) {
                if (((!paramsRead[2] 
                            && ((object)(base.Reader.LocalName) == (object)(this.id36_UID))) 
                            && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                    o.ElementID = base.Reader.Value;
                    paramsRead[2] = true;
                }
                else {
                    if (!this.IsXmlnsAttribute(base.Reader.Name)) {
                        base.UnknownNode(((object)(o)), ":UID");
                    }
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations5 = 0;
            int readerCount5 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(base.Reader.LocalName) == (object)(this.id39_Revision))) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Revision follows the same file-version branch as in PanelSet, and
                        // ModifiedRev below also overwrites Revision.
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            object i = this.Read4_Revision(false, true);
                            o.CompatibilityRevision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                        } else {
                            object i = this.Read4_Revision(false, true);
                            o.Revision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                        }
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!paramsRead[1] 
                                    && ((object)(base.Reader.LocalName) == (object)(this.id40_ModifiedRev))) 
                                    && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            object i = this.Read4_Revision(false, true);
                            o.Revision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                            paramsRead[1] = true;
                        }
                        else {
                            if ((!paramsRead[3] 
                                        && ((object)(base.Reader.LocalName) == (object)(this.id37_Name))) 
                                        && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                // Name is stored through SerializedName as an XlateString object,
                                // not as a plain string. The cast assumes that Read15_XlateString
                                // returns that type.
                                object i = this.Read15_XlateString(false, true);
                                o.SerializedName = ((global::Solvania.Renvevel.Customization.XlateString)(i));
                                paramsRead[3] = true;
                            }
                            else {
                                if ((!paramsRead[4] 
                                            && ((object)(base.Reader.LocalName) == (object)(this.id82_Description))) 
                                            && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                    object i = this.Read15_XlateString(false, true);
                                    o.SerializedDescription = ((global::Solvania.Renvevel.Customization.XlateString)(i));
                                    paramsRead[4] = true;
                                }
                                else {
                                    if (((object)(base.Reader.LocalName) == (object)(this.id155_Alias)) 
                                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                        // Alias is unguarded, so <Alias>A</Alias><Alias>B</Alias>
                                        // adds both "A" and "B".
                                        a_0.Add(base.Reader.ReadElementString());
                                    }
                                    else {
                                        if ((!paramsRead[6] 
                                                    && ((object)(base.Reader.LocalName) == (object)(this.id49_SmallImage))) 
                                                    && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                            // The image values are kept as the element's raw text.
                                            // Nothing here checks that an image by that name
                                            // exists.
                                            o.SmallImage = base.Reader.ReadElementString();
                                            paramsRead[6] = true;
                                        }
                                        else {
                                            if ((!paramsRead[7] 
                                                        && ((object)(base.Reader.LocalName) == (object)(this.id50_LargeImage))) 
                                                        && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                o.LargeImage = base.Reader.ReadElementString();
                                                paramsRead[7] = true;
                                            }
                                            else {
                                                if ((!paramsRead[8] 
                                                            && ((object)(base.Reader.LocalName) == (object)(this.id206_UpperPanel))) 
                                                            && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                    // UpperPanel and LowerPanel share the same reader
                                                    // and differ only by element name. Each is accepted
                                                    // only once.
                                                    o.UpperPanel = this.Read63_ToolPanelRef(false, true);
                                                    paramsRead[8] = true;
                                                }
                                                else {
                                                    if ((!paramsRead[9] 
                                                                && ((object)(base.Reader.LocalName) == (object)(this.id207_LowerPanel))) 
                                                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                        o.LowerPanel = this.Read63_ToolPanelRef(false, true);
                                                        paramsRead[9] = true;
                                                    }
                                                    else {
                                                        // Elements not named in this list, and second copies
                                                        // of the single-valued ones, all end up here.
                                                        base.UnknownNode(((object)(o)), ":Revision, :ModifiedRev, :Name, :Description, :Alias, :SmallImage, :LargeImage, :UpperPanel, :LowerPanel");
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
                else {
                    base.UnknownNode(((object)(o)), ":Revision, :ModifiedRev, :Name, :Description, :Alias, :SmallImage, :LargeImage, :UpperPanel, :LowerPanel");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations5, ref readerCount5);
            }
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a ToolPanelRef element. Its UID attribute is stored as PanelReference, while the
        /// readers above store UID as ElementID. The only children it recognises are Revision and
        /// ModifiedRev.
        /// </summary>
        private Solvania.Renvevel.Customization.ToolPanelRef Read63_ToolPanelRef(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null)
                            || (((object)(xsiType.Name) == (object)(this.id208_ToolPanelRef))
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item))))) {
                }
                else {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Solvania.Renvevel.Customization.ToolPanelRef o;
            try {
                o = ((Solvania.Renvevel.Customization.ToolPanelRef)(System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.ToolPanelRef), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[] {}, null)));
            }
            catch (System.MissingMethodException) {
                throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.ToolPanelRef");
            }
            catch (System.Security.SecurityException) {
                throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.ToolPanelRef");
            }
            // Three slots are enough for Revision, ModifiedRev and the UID attribute, which keeps
            // slot 2 as in the other readers.
            bool[] paramsRead = new bool[3];
            while (base.Reader.MoveToNextAttribute()) {
                if (((!paramsRead[2] 
                            && ((object)(base.Reader.LocalName) == (object)(this.id36_UID))) 
                            && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                    // Stored as PanelReference; nothing here looks up whether a panel with that
                    // UID exists.
                    o.PanelReference = base.Reader.Value;
                    paramsRead[2] = true;
                }
                else {
                    if (!this.IsXmlnsAttribute(base.Reader.Name)) {
                        base.UnknownNode(((object)(o)), ":UID");
                    }
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations6 = 0;
            int readerCount6 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(base.Reader.LocalName) == (object)(this.id39_Revision))) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Same file-version branch for Revision as in the other readers. A later
                        // ModifiedRev overwrites Revision.
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            object i = this.Read4_Revision(false, true);
                            o.CompatibilityRevision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                        } else {
                            object i = this.Read4_Revision(false, true);
                            o.Revision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                        }
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!paramsRead[1] 
                                    && ((object)(base.Reader.LocalName) == (object)(this.id40_ModifiedRev))) 
                                    && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            object i = this.Read4_Revision(false, true);
                            o.Revision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                            paramsRead[1] = true;
                        }
                        else {
                            base.UnknownNode(((object)(o)), ":Revision, :ModifiedRev");
                        }
                    }
                }
                else {
                    base.UnknownNode(((object)(o)), ":Revision, :ModifiedRev");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations6, ref readerCount6);
            }
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a ToolPanel element. Its attributes are UID, orientation, visibility, xval, yval
        /// and rows. Its children are Revision, ModifiedRev, Alias, Description, Name and a mixed
        /// sequence of ToolbarFlyout, ToolbarButton and ToolbarControl items, all kept in one
        /// ToolbarItems collection.
        /// </summary>
        private Solvania.Renvevel.Customization.ToolPanel Read62_ToolPanel(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null)
                            || (((object)(xsiType.Name) == (object)(this.id28_ToolPanel))
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item))))) {
                }
                else {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Solvania.Renvevel.Customization.ToolPanel o;
            try {
                o = ((Solvania.Renvevel.Customization.ToolPanel)(System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.ToolPanel), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[] {}, null)));
            }
            catch (System.MissingMethodException) {
                throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.ToolPanel");
            }
            catch (System.Security.SecurityException) {
                throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.ToolPanel");
            }
            // Both collections are taken from the object the constructor created. Only
            // ToolbarItems gets a null check before items are added.
            Solvania.Renvevel.Customization.AliasCollection a_0 = o.Aliases;
            Solvania.Renvevel.Customization.ToolbarItemCollection a_1 = o.ToolbarItems;
            // The slot mapping is 0 Revision, 1 ModifiedRev, 2 UID, 4 Description, 5 Name, 6
            // ToolbarOrient, 7 ToolbarVisible, 8 xval, 9 yval and 10 rows.
            bool[] paramsRead = new bool[12];
            while (base.Reader.MoveToNextAttribute()) {
                if (((!paramsRead[2] 
                            && ((object)(base.Reader.LocalName) == (object)(this.id36_UID))) 
                            && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                    o.ElementID = base.Reader.Value;
                    paramsRead[2] = true;
                }
                else {
                    if (((!paramsRead[6] 
                                && ((object)(base.Reader.LocalName) == (object)(this.id132_ToolbarOrient))) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // The orientation and visibility attribute text is turned into values by
                        // the Read25 and Read26 converters before it is assigned.
                        o.ToolbarOrient = this.Read25_ToolbarOrient(base.Reader.Value);
                        paramsRead[6] = true;
                    }
                    else {
                        if ((!paramsRead[7] 
                                    && ((object)(base.Reader.LocalName) == (object)(this.id209_ToolbarVisible))) 
                                    && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            o.ToolbarVisible = this.Read26_ToolbarVisible(base.Reader.Value);
                            paramsRead[7] = true;
                        }
                        else {
                            if ((!paramsRead[8] 
                                        && ((object)(base.Reader.LocalName) == (object)(this.id104_xval))) 
                                        && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                // xval, yval and rows are parsed as 32-bit integers. For example,
                                // rows="2" sets Rows to 2, and a non-numeric value throws and
                                // stops the read.
                                o.XCoordinate = System.Xml.XmlConvert.ToInt32(base.Reader.Value);
                                paramsRead[8] = true;
                            }
                            else {
                                if ((!paramsRead[9] 
                                            && ((object)(base.Reader.LocalName) == (object)(this.id105_yval))) 
                                            && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                    o.YCoordinate = System.Xml.XmlConvert.ToInt32(base.Reader.Value);
                                    paramsRead[9] = true;
                                }
                                else {
                                    if ((!paramsRead[10] 
                                                && ((object)(base.Reader.LocalName) == (object)(this.id133_rows))) 
                                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                        o.Rows = System.Xml.XmlConvert.ToInt32(base.Reader.Value);
                                        paramsRead[10] = true;
                                    }
                                    else {
                                        if (!this.IsXmlnsAttribute(base.Reader.Name)) {
                                            base.UnknownNode(((object)(o)), ":UID, :ToolbarOrient, :ToolbarVisible, :xval, :yval, :rows");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations7 = 0;
            int readerCount7 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(base.Reader.LocalName) == (object)(this.id39_Revision))) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Revision follows the file-version branch, and a later ModifiedRev
                        // overwrites Revision.
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            object i = this.Read4_Revision(false, true);
                            o.CompatibilityRevision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                        } else {
                            object i = this.Read4_Revision(false, true);
                            o.Revision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                        }
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!paramsRead[1] 
                                    && ((object)(base.Reader.LocalName) == (object)(this.id40_ModifiedRev))) 
                                    && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            object i = this.Read4_Revision(false, true);
                            o.Revision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                            paramsRead[1] = true;
                        }
                        else {
                            if (((object)(base.Reader.LocalName) == (object)(this.id155_Alias)) 
                                        && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                // Aliases repeat without limit and keep their document order.
                                a_0.Add(base.Reader.ReadElementString());
                            }
                            else {
                                if ((!paramsRead[4] 
                                            && ((object)(base.Reader.LocalName) == (object)(this.id82_Description))) 
                                            && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                    object i = this.Read15_XlateString(false, true);
                                    o.SerializedDescription = ((global::Solvania.Renvevel.Customization.XlateString)(i));
                                    paramsRead[4] = true;
                                }
                                else {
                                    if ((!paramsRead[5] 
                                                && ((object)(base.Reader.LocalName) == (object)(this.id37_Name))) 
                                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                        object i = this.Read15_XlateString(false, true);
                                        o.SerializedName = ((global::Solvania.Renvevel.Customization.XlateString)(i));
                                        paramsRead[5] = true;
                                    }
                                    else {
                                        // The three item kinds share one collection in document
                                        // order. ToolbarButton, ToolbarControl, ToolbarButton ends
                                        // as indexes 0, 1 and 2 with those types. Each kind is
                                        // dispatched to its own reader, and if the collection is
                                        // null the element is skipped.
                                        if (((object)(base.Reader.LocalName) == (object)(this.id210_ToolbarFlyout)) 
                                                    && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                            if ((a_1 == null)) {
                                                base.Reader.Skip();
                                            }
                                            else {
                                                a_1.Add(this.Read29_ToolbarFlyout(false, true));
                                            }
                                        }
                                        else {
                                            if (((object)(base.Reader.LocalName) == (object)(this.id211_ToolbarButton)) 
                                                        && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                if ((a_1 == null)) {
                                                    base.Reader.Skip();
                                                }
                                                else {
                                                    a_1.Add(this.Read30_ToolbarButton(false, true));
                                                }
                                            }
                                            else {
                                                if (((object)(base.Reader.LocalName) == (object)(this.id212_ToolbarControl)) 
                                                            && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                                                    if ((a_1 == null)) {
                                                        base.Reader.Skip();
                                                    }
                                                    else {
                                                        // Read32_ToolbarControl builds the control with no
                                                        // parent. Only this Add call places it in the tool
                                                        // panel's list.
                                                        a_1.Add(this.Read32_ToolbarControl(false, true));
                                                    }
                                                }
                                                else {
                                                    // Anything not in the list, including a second Name
                                                    // or Description, is handed to UnknownNode.
                                                    base.UnknownNode(((object)(o)), ":Revision, :ModifiedRev, :Alias, :Description, :Name, :ToolbarFlyout, :ToolbarButton, :ToolbarControl");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    base.UnknownNode(((object)(o)), ":Revision, :ModifiedRev, :Alias, :Description, :Name, :ToolbarFlyout, :ToolbarButton, :ToolbarControl");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations7, ref readerCount7);
            }
            base.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a ToolbarControl element. Its attributes are UID, Control, which gives the control
        /// type, and Loader. Its only recognised children are Revision and ModifiedRev.
        /// </summary>
        private Solvania.Renvevel.Customization.ToolbarControl Read32_ToolbarControl(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            || (((object)(xsiType.Name) == (object)(this.id212_ToolbarControl)) 
                            && ((object)(xsiType.Namespace) == (object)(this.id2_Item))))) {
                }
                else {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
            if ((isNull == true)) {
                return null;
            }
            Solvania.Renvevel.Customization.ToolbarControl o;
            try {
                // This reaches ToolbarControl's internal parameterless constructor, which passes a
                // null parent. Unlike the public constructors, it neither inserts the control into
                // a toolbar nor calls FireModifiedEvent.
                o = ((Solvania.Renvevel.Customization.ToolbarControl)(System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.ToolbarControl), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[] {}, null)));
            }
            catch (System.MissingMethodException) {
                throw this.CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.ToolbarControl");
            }
            catch (System.Security.SecurityException) {
                throw this.CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.ToolbarControl");
            }
            // The slot mapping is 0 Revision, 1 ModifiedRev, 2 UID, 3 Control and 4 Loader.
            bool[] paramsRead = new bool[5];
            while (base.Reader.MoveToNextAttribute()) {
                if (((!paramsRead[2] 
                            && ((object)(base.Reader.LocalName) == (object)(this.id36_UID))) 
                            && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                    o.ElementID = base.Reader.Value;
                    paramsRead[2] = true;
                }
                else {
                    if (((!paramsRead[3] 
                                && ((object)(base.Reader.LocalName) == (object)(this.id213_Control))) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // ControlType's setter calls FireRevisionChanged only when the value
                        // differs from the current one, which starts as CustomControl.
                        o.ControlType = this.Read31_ControlType(base.Reader.Value);
                        // When the attribute text parses to None, the control becomes
                        // CustomControl and the raw attribute text is kept as CustomControlName.
                        // So a value that maps to None still survives as the name of a custom
                        // control.
                        if ((o.ControlType == Solvania.Renvevel.Customization.ControlType.None)) {
                            o.ControlType = Solvania.Renvevel.Customization.ControlType.CustomControl;
                            o.CustomControlName = base.Reader.Value;
                        }
                        paramsRead[3] = true;
                    }
                    else {
                        if ((!paramsRead[4] 
                                    && ((object)(base.Reader.LocalName) == (object)(this.id214_Loader))) 
                                    && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            // Loader is copied as raw text, with no check applied.
                            o.Loader = base.Reader.Value;
                            paramsRead[4] = true;
                        }
                        else {
                            if (!this.IsXmlnsAttribute(base.Reader.Name)) {
                                base.UnknownNode(((object)(o)), ":UID, :Control, :Loader");
                            }
                        }
                    }
                }
            }
            base.Reader.MoveToElement();
            if (base.Reader.IsEmptyElement) {
                base.Reader.Skip();
                return o;
            }
            base.Reader.ReadStartElement();
            base.Reader.MoveToContent();
            int whileIterations8 = 0;
            int readerCount8 = base.ReaderCount;
            while (((base.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (base.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((base.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && ((object)(base.Reader.LocalName) == (object)(this.id39_Revision))) 
                                && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item)))) {
                        // Same file-version branch as the other readers: Revision goes to
                        // CompatibilityRevision for files below PostRioFileVer. ModifiedRev always
                        // sets Revision.
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            object i = this.Read4_Revision(false, true);
                            o.CompatibilityRevision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                        } else {
                            object i = this.Read4_Revision(false, true);
                            o.Revision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                        }
                        paramsRead[0] = true;
                    }
                    else {
                        if ((!paramsRead[1] 
                                    && ((object)(base.Reader.LocalName) == (object)(this.id40_ModifiedRev))) 
                                    && ((object)(base.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            object i = this.Read4_Revision(false, true);
                            o.Revision = ((global::Solvania.Renvevel.Customization.Revision)(i));
                            paramsRead[1] = true;
                        }
                        else {
                            // A ToolbarControl has no other recognised children, so anything else
                            // inside it is handed to UnknownNode.
                            base.UnknownNode(((object)(o)), ":Revision, :ModifiedRev");
                        }
                    }
                }
                else {
                    base.UnknownNode(((object)(o)), ":Revision, :ModifiedRev");
                }
                base.Reader.MoveToContent();
                base.CheckReaderCount(ref whileIterations8, ref readerCount8);
            }
            // Consumes ToolbarControl's end tag, so the ToolPanel loop resumes at the next sibling
            // item.
            base.ReadEndElement();
            return o;
        }
    }
}
