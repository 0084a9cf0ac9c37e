/*
 * Reads the root elements of a customization document into collection or object types, each
 * through a public ReadNNN entry method that checks the document element's local name and
 * namespace before reading anything. The six collection roots share one pattern: create the
 * collection, then pass each matching child element to a per-item reader and add the result. The
 * CustSection, RibbonRoot, WorkspaceRoot and MenuGroup roots hand the whole element to a private
 * typed reader instead. Read141_MenuGroup leads into a three-level chain, Read122_MenuGroupRoot to
 * Read121_MacroGroup to Read120_MenuMacro. In that chain, how a Revision element is stored depends
 * on the static MenuGroup.currentFileVersion, so that value has to be set before any of these
 * methods runs.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    internal partial class XmlSerializationReader1 : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Reads a TabletMenuRoot document element into a TabletMenuCollection, one item per
        /// TabletMenu child. A root in another namespace or with another name throws. If the reader
        /// is not on an element at all, the method reports it through UnknownNode and returns null.
        /// </summary>
        public object Read132_TabletMenuRoot() {
            object o = null;
            // MoveToContent skips the XML declaration, whitespace, comments and processing
            // instructions, so the checks below see the first real element.
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // Both the local name and the namespace must match the fields of this class. A
                // matching local name in a different namespace still throws.
                if (((Reader.LocalName == this.id19_TabletMenuRoot) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    // ReadNull tests the element for xsi:nil="true" and consumes it when that is
                    // set. The two branches below differ only in whether child elements are read.
                    if (!ReadNull()) {
                        if ((o == null)) {
                            // The binding flags include NonPublic, so the collection type can have
                            // a non-public parameterless constructor.
                            o = ((TabletMenuCollection)(Activator.CreateInstance(typeof(TabletMenuCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
                        }
                        TabletMenuCollection collection = ((TabletMenuCollection)(o));
                        // A self-closing root such as <TabletMenuRoot/> is consumed whole. The
                        // caller gets an empty collection and no end tag is expected.
                        if (Reader.IsEmptyElement) {
                            this.Reader.Skip();
                        }
                        else {
                            // ReadStartElement consumes the opening tag so the reader sits on the
                            // first child. MoveToContent then skips any whitespace in front of it.
                            this.Reader.ReadStartElement();
                            this.Reader.MoveToContent();
                            int whileIterations28 = 0;
                            // readerCount is a snapshot of the reader's progress counter.
                            // CheckReaderCount compares it on each pass to detect a loop that no
                            // longer advances the reader.
                            int readerCount = ReaderCount;
                            // The loop ends at the root's closing tag or at the end of input. Each
                            // pass must consume exactly one child node, or the loop would spin on
                            // it.
                            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    if (((Reader.LocalName == this.id20_TabletMenu) 
                                                && (Reader.NamespaceURI == this.id2_Item))) {
                                        // Skip consumes the whole child subtree. The loop moves
                                        // forward even when the item is not stored.
                                        if ((collection == null)) {
                                            this.Reader.Skip();
                                        }
                                        else {
                                            // Items are added in document order. The flag pair
                                            // passed here matches the isNullable and checkType
                                            // parameters of the typed readers further down.
                                            collection.Add(Read55_TabletMenu(true, true));
                                        }
                                    }
                                    else {
                                        // An element with the wrong name or namespace is passed to
                                        // UnknownNode, which consumes it and reports it as
                                        // unexpected. The string only names what was expected
                                        // there.
                                        UnknownNode(null, ":TabletMenu");
                                    }
                                }
                                else {
                                    // Text or other non-element content between children goes the
                                    // same way as an unknown element, so stray text is not read as
                                    // data.
                                    UnknownNode(null, ":TabletMenu");
                                }
                                // MoveToContent runs after every child so the while condition
                                // tests the next element or end tag, not intervening whitespace.
                                Reader.MoveToContent();
                                // This throws if a pass consumed nothing. Any new branch added to
                                // this loop must consume its node.
                                CheckReaderCount(ref whileIterations28, ref readerCount);
                            }
                            // ReadEndElement consumes </TabletMenuRoot> and leaves the reader
                            // after the root.
                            ReadEndElement();
                        }
                    }
                    else {
                        // A nil root such as <TabletMenuRoot xsi:nil="true"/> still yields an
                        // empty collection, never null, so callers can enumerate the result either
                        // way.
                        if ((o == null)) {
                            o = ((TabletMenuCollection)(Activator.CreateInstance(typeof(TabletMenuCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
                        }
                    }
                }
                else {
                    // Any other element name at document level is treated as the wrong document
                    // type and aborts the read.
                    throw CreateUnknownNodeException();
                }
            }
            else {
                // With no element to read, UnknownNode reports the node. The method returns the
                // initial null, which is the only null result this method produces.
                UnknownNode(null, ":TabletMenuRoot");
            }
            return o;
        }
        
        /// <summary>
        /// Reads an LSPFiles element into an LspFileCollection of plain strings, one per LSPFile
        /// child. The name, namespace, nil and empty-element handling match Read132_TabletMenuRoot.
        /// </summary>
        public object Read133_LSPFiles() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == this.id21_LSPFiles) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    if (!ReadNull()) {
                        if ((o == null)) {
                            o = ((LspFileCollection)(Activator.CreateInstance(typeof(LspFileCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
                        }
                        LspFileCollection collection = ((LspFileCollection)(o));
                        if (Reader.IsEmptyElement) {
                            this.Reader.Skip();
                        }
                        else {
                            this.Reader.ReadStartElement();
                            this.Reader.MoveToContent();
                            int whileIterations29 = 0;
                            int readerCount = ReaderCount;
                            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    // The child name is compared against the literal "LSPFile"
                                    // rather than a name field, but the namespace still has to
                                    // match.
                                    if (((Reader.LocalName == "LSPFile") 
                                                && (Reader.NamespaceURI == this.id2_Item))) {
                                        // Each child's text becomes one string, and a nil child
                                        // adds a null entry. For example,
                                        // <LSPFile>a.lsp</LSPFile><LSPFile xsi:nil="true"/> adds
                                        // "a.lsp" and then null. ReadElementString consumes the
                                        // end tag too.
                                        collection.Add((ReadNull() ? ((string)(null)) : Reader.ReadElementString()));
                                    }
                                    else {
                                        // Any other element, or one in another namespace, is
                                        // reported and skipped rather than added as a string.
                                        UnknownNode(null, ":string");
                                    }
                                }
                                else {
                                    UnknownNode(null, ":string");
                                }
                                Reader.MoveToContent();
                                CheckReaderCount(ref whileIterations29, ref readerCount);
                            }
                            ReadEndElement();
                        }
                    }
                    else {
                        // A nil LSPFiles root gives an empty LspFileCollection, matching the other
                        // collection roots.
                        if ((o == null)) {
                            o = ((LspFileCollection)(Activator.CreateInstance(typeof(LspFileCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
                        }
                    }
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, ":LSPFiles");
            }
            return o;
        }
        
        /// <summary>
        /// Reads a QuickPropertiesRoot into an ObjectTypeCollection, one entry per QuickObjectType
        /// child, each parsed by Read60_ObjectType.
        /// </summary>
        public object Read134_QuickPropertiesRoot() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                // The root accepts either of two local names: the one in id23_QuickPropertiesRoot
                // or the literal "RolloverTooltipRoot". Both produce the same collection, and both
                // still need the shared namespace.
                if ((((Reader.LocalName == this.id23_QuickPropertiesRoot) || (Reader.LocalName == "RolloverTooltipRoot")) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    if (!ReadNull()) {
                        if ((o == null)) {
                            o = ((ObjectTypeCollection)(Activator.CreateInstance(typeof(ObjectTypeCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
                        }
                        ObjectTypeCollection collection = ((ObjectTypeCollection)(o));
                        if (Reader.IsEmptyElement) {
                            this.Reader.Skip();
                        }
                        else {
                            this.Reader.ReadStartElement();
                            this.Reader.MoveToContent();
                            int whileIterations30 = 0;
                            int readerCount = ReaderCount;
                            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    // Only QuickObjectType children are collected. Under either
                                    // root name the child element name is the same.
                                    if (((Reader.LocalName == this.id24_QuickObjectType) 
                                                && (Reader.NamespaceURI == this.id2_Item))) {
                                        if ((collection == null)) {
                                            this.Reader.Skip();
                                        }
                                        else {
                                            // Children are appended in document order, so any
                                            // ordering in the file is kept in the collection.
                                            collection.Add(Read60_ObjectType(true, true));
                                        }
                                    }
                                    else {
                                        UnknownNode(null, ":QuickObjectType");
                                    }
                                }
                                else {
                                    UnknownNode(null, ":QuickObjectType");
                                }
                                Reader.MoveToContent();
                                CheckReaderCount(ref whileIterations30, ref readerCount);
                            }
                            ReadEndElement();
                        }
                    }
                    else {
                        // As with the other roots, xsi:nil yields an empty collection rather than
                        // null.
                        if ((o == null)) {
                            o = ((ObjectTypeCollection)(Activator.CreateInstance(typeof(ObjectTypeCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
                        }
                    }
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, ":QuickPropertiesRoot");
            }
            return o;
        }
        
        /// <summary>
        /// Reads a DoubleClickRoot into a DoubleClickCollection, one entry per DoubleClickAction
        /// child, each parsed by Read61_DoubleClickAction.
        /// </summary>
        public object Read135_DoubleClickRoot() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == this.id25_DoubleClickRoot) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    if (!ReadNull()) {
                        if ((o == null)) {
                            o = ((DoubleClickCollection)(Activator.CreateInstance(typeof(DoubleClickCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
                        }
                        DoubleClickCollection collection = ((DoubleClickCollection)(o));
                        if (Reader.IsEmptyElement) {
                            this.Reader.Skip();
                        }
                        else {
                            this.Reader.ReadStartElement();
                            this.Reader.MoveToContent();
                            int whileIterations31 = 0;
                            int readerCount = ReaderCount;
                            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    // Children must be DoubleClickAction elements in the shared
                                    // namespace. Everything else goes to UnknownNode.
                                    if (((Reader.LocalName == this.id26_DoubleClickAction) 
                                                && (Reader.NamespaceURI == this.id2_Item))) {
                                        if ((collection == null)) {
                                            this.Reader.Skip();
                                        }
                                        else {
                                            // The parsed action is appended as returned; this
                                            // method adds no further checks on it.
                                            collection.Add(Read61_DoubleClickAction(true, true));
                                        }
                                    }
                                    else {
                                        UnknownNode(null, ":DoubleClickAction");
                                    }
                                }
                                else {
                                    UnknownNode(null, ":DoubleClickAction");
                                }
                                Reader.MoveToContent();
                                CheckReaderCount(ref whileIterations31, ref readerCount);
                            }
                            ReadEndElement();
                        }
                    }
                    else {
                        if ((o == null)) {
                            o = ((DoubleClickCollection)(Activator.CreateInstance(typeof(DoubleClickCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
                        }
                    }
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, ":DoubleClickRoot");
            }
            return o;
        }
        
        /// <summary>
        /// Reads a ToolPanelRoot into a ToolPanelCollection, one entry per ToolPanel child, each
        /// parsed by Read62_ToolPanel.
        /// </summary>
        public object Read136_ToolPanelRoot() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == this.id27_ToolPanelRoot) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    if (!ReadNull()) {
                        if ((o == null)) {
                            o = ((ToolPanelCollection)(Activator.CreateInstance(typeof(ToolPanelCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
                        }
                        ToolPanelCollection collection = ((ToolPanelCollection)(o));
                        if (Reader.IsEmptyElement) {
                            this.Reader.Skip();
                        }
                        else {
                            this.Reader.ReadStartElement();
                            this.Reader.MoveToContent();
                            int whileIterations32 = 0;
                            int readerCount = ReaderCount;
                            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    // Only ToolPanel children in the shared namespace are
                                    // collected, and each is added in document order.
                                    if (((Reader.LocalName == this.id28_ToolPanel) 
                                                && (Reader.NamespaceURI == this.id2_Item))) {
                                        if ((collection == null)) {
                                            this.Reader.Skip();
                                        }
                                        else {
                                            collection.Add(Read62_ToolPanel(true, true));
                                        }
                                    }
                                    else {
                                        UnknownNode(null, ":ToolPanel");
                                    }
                                }
                                else {
                                    UnknownNode(null, ":ToolPanel");
                                }
                                Reader.MoveToContent();
                                CheckReaderCount(ref whileIterations32, ref readerCount);
                            }
                            ReadEndElement();
                        }
                    }
                    else {
                        if ((o == null)) {
                            o = ((ToolPanelCollection)(Activator.CreateInstance(typeof(ToolPanelCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
                        }
                    }
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, ":ToolPanelRoot");
            }
            return o;
        }
        
        /// <summary>
        /// Reads a PanelSetRoot into a PanelSetCollection, one entry per PanelSet child, each
        /// parsed by Read65_PanelSet.
        /// </summary>
        public object Read137_PanelSetRoot() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == this.id29_PanelSetRoot) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    if (!ReadNull()) {
                        if ((o == null)) {
                            o = ((PanelSetCollection)(Activator.CreateInstance(typeof(PanelSetCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
                        }
                        PanelSetCollection collection = ((PanelSetCollection)(o));
                        if (Reader.IsEmptyElement) {
                            this.Reader.Skip();
                        }
                        else {
                            this.Reader.ReadStartElement();
                            this.Reader.MoveToContent();
                            int whileIterations33 = 0;
                            int readerCount = ReaderCount;
                            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    // Only PanelSet children in the shared namespace are
                                    // collected. Others are reported and consumed by UnknownNode.
                                    if (((Reader.LocalName == this.id30_PanelSet) 
                                                && (Reader.NamespaceURI == this.id2_Item))) {
                                        if ((collection == null)) {
                                            this.Reader.Skip();
                                        }
                                        else {
                                            collection.Add(Read65_PanelSet(true, true));
                                        }
                                    }
                                    else {
                                        UnknownNode(null, ":PanelSet");
                                    }
                                }
                                else {
                                    UnknownNode(null, ":PanelSet");
                                }
                                Reader.MoveToContent();
                                CheckReaderCount(ref whileIterations33, ref readerCount);
                            }
                            ReadEndElement();
                        }
                    }
                    else {
                        if ((o == null)) {
                            o = ((PanelSetCollection)(Activator.CreateInstance(typeof(PanelSetCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
                        }
                    }
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, ":PanelSetRoot");
            }
            return o;
        }
        
        /// <summary>
        /// Checks for a CustSection root and then hands the same element, attributes included, to
        /// Read73_HeaderRoot. This method does not test xsi:nil itself; the flags passed on leave
        /// nil and xsi:type handling to that reader.
        /// </summary>
        public object Read138_CustSection() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == this.id31_CustSection) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    // The reader is still on the CustSection start tag here, which the delegated
                    // reader needs in order to read its attributes.
                    o = Read73_HeaderRoot(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, ":CustSection");
            }
            return o;
        }
        
        /// <summary>
        /// Checks for a RibbonRoot element and delegates the whole element to Read92_RibbonRoot. A
        /// mismatched root throws; a non-element returns null.
        /// </summary>
        public object Read139_RibbonRoot() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == this.id32_RibbonRoot) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    o = Read92_RibbonRoot(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, ":RibbonRoot");
            }
            return o;
        }
        
        /// <summary>
        /// Checks for a WorkspaceRoot element and delegates the whole element to
        /// Read115_WorkspaceRoot, following the same pattern as the other delegating roots.
        /// </summary>
        public object Read140_WorkspaceRoot() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == this.id33_WorkspaceRoot) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    o = Read115_WorkspaceRoot(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, ":WorkspaceRoot");
            }
            return o;
        }
        
        /// <summary>
        /// Entry point for a MenuGroup document. The element's local name is MenuGroup, but its
        /// content is read as a MenuGroupRoot by Read122_MenuGroupRoot.
        /// </summary>
        public object Read141_MenuGroup() {
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == this.id34_MenuGroup) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    o = Read122_MenuGroupRoot(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null, ":MenuGroup");
            }
            return o;
        }
        
        /// <summary>
        /// Builds a MenuGroupRoot from the current element. It reads the UID, Name and DisplayName
        /// attributes first, then the Revision, ModifiedRev and MacroGroup children. On return the
        /// reader sits after the element's end tag.
        /// </summary>
        private MenuGroupRoot Read122_MenuGroupRoot(bool isNullable, bool checkType) {
            // GetXsiType reads an xsi:type attribute. It must run before ReadNull, because a nil
            // empty element is consumed by ReadNull.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // When isNullable is false, xsi:nil is not looked at, and a nil element is read as an
            // ordinary one.
            if (isNullable) {
                isNull = ReadNull();
            }
            if (checkType) {
                // An element with no xsi:type, or with exactly MenuGroupRoot in the shared
                // namespace, is accepted. Any other declared type throws, even for a nil element,
                // because this check runs before the null return.
                if (((xsiType == null) 
                            || (((xsiType.Name == this.id35_MenuGroupRoot) 
                            && (xsiType.Namespace == this.id2_Item))))) {
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            // A nil element returns null only after the xsi:type check has passed.
            if (isNull) {
                return null;
            }
            MenuGroupRoot o;
            // Creation uses the non-public-capable binding flags. The two catch clauses turn a
            // missing or inaccessible constructor into serializer exceptions that name the target
            // type.
            try {
                o = ((MenuGroupRoot)(Activator.CreateInstance(typeof(MenuGroupRoot), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
            }
            catch (System.MissingMethodException) {
                throw CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.MenuGroupRoot");
            }
            catch (System.Security.SecurityException) {
                throw CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.MenuGroupRoot");
            }
            // The macro group collection is created here if the constructor left it null, so
            // MacroGroup children are always stored on this path.
            if ((o.MacroGroupCollection == null)) {
                o.MacroGroupCollection = ((MacroGroupCollection)(Activator.CreateInstance(typeof(MacroGroupCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
            }
            MacroGroupCollection macroGroups = o.MacroGroupCollection;
            // Each flag records that a member has been read. Slots 0 and 1 guard the Revision and
            // ModifiedRev children, and slots 2 to 4 guard the UID, Name and DisplayName
            // attributes.
            bool[] paramsRead = new bool[6];
            // Attributes are read before any child content. A repeated attribute name, such as a
            // second UID, fails its flag test and falls through to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if (((!paramsRead[2] 
                            && (Reader.LocalName == this.id36_UID)) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    o.ElementID = Reader.Value;
                    paramsRead[2] = true;
                }
                else if (((!paramsRead[3] 
                            && (Reader.LocalName == this.id37_Name)) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    o.Name = Reader.Value;
                    // Name also fills DisplayName unless a DisplayName attribute came earlier.
                    // With Name="A" DisplayName="B", Name sets both to A and DisplayName then
                    // overwrites with B. If DisplayName="B" comes first, Name leaves it as B.
                    // Either order ends with DisplayName B, and Name alone gives DisplayName A.
                    if (!paramsRead[4])
                        o.DisplayName = Reader.Value;
                    paramsRead[3] = true;
                }
                else if (((!paramsRead[4] 
                            && (Reader.LocalName == this.id38_DisplayName)) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    // Setting flag 4 here is what stops a later Name attribute from replacing the
                    // display name.
                    o.DisplayName = Reader.Value;
                    paramsRead[4] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)), ":UID, :Name, :DisplayName");
                }
            }
            // MoveToElement returns the reader from the last attribute to the element node, which
            // IsEmptyElement and ReadStartElement both require.
            Reader.MoveToElement();
            // A self-closing MenuGroup element carries only attributes. The result keeps its
            // defaults plus whatever the attributes set, including an empty macro group
            // collection.
            if (Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations34 = 0;
            int readerCount = ReaderCount;
            // Children may appear in any order. Revision and ModifiedRev are taken once each,
            // while MacroGroup may repeat.
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (Reader.LocalName == this.id39_Revision)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // Where Revision is stored depends on the static file version. Below
                        // PostRioFileVer it goes to CompatibilityRevision; otherwise it goes to
                        // Revision. For example, a file below that threshold with Revision r1 and
                        // ModifiedRev r2 ends with CompatibilityRevision r1 and Revision r2.
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                            o.CompatibilityRevision = Read4_Revision(false, true);
                        else
                            o.Revision = Read4_Revision(false, true);
                        // A second Revision element fails the flag test and reaches UnknownNode
                        // instead of overwriting the first.
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (Reader.LocalName == this.id40_ModifiedRev)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // ModifiedRev always writes Revision. At or above PostRioFileVer, Revision
                        // and ModifiedRev both write Revision, so whichever comes later in the
                        // document is kept.
                        o.Revision = Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (((Reader.LocalName == this.id41_MacroGroup) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        if ((macroGroups == null)) {
                            this.Reader.Skip();
                        }
                        else {
                            // Each MacroGroup is read with isNullable false, so an xsi:nil on it
                            // is not treated as null here, and its result is appended in document
                            // order.
                            macroGroups.Add(Read121_MacroGroup(false, true));
                        }
                    }
                    else {
                        // An unrecognised child element is reported against the MenuGroupRoot
                        // being built. A repeated Revision or ModifiedRev ends up here too.
                        UnknownNode(((object)(o)), ":Revision, :ModifiedRev, :MacroGroup");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":Revision, :ModifiedRev, :MacroGroup");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations34, ref readerCount);
            }
            // ReadEndElement consumes the closing tag so the caller's own loop resumes at the next
            // sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds a MacroGroup from the Name and Citizen attributes and any MenuMacro children. The
        /// nil and xsi:type checks and the construction are the same as in Read122_MenuGroupRoot.
        /// </summary>
        private MacroGroup Read121_MacroGroup(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            || (((xsiType.Name == this.id41_MacroGroup) 
                            && (xsiType.Namespace == this.id2_Item))))) {
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            MacroGroup o;
            try {
                o = ((MacroGroup)(Activator.CreateInstance(typeof(MacroGroup), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
            }
            catch (System.MissingMethodException) {
                throw CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.MacroGroup");
            }
            catch (System.Security.SecurityException) {
                throw CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.MacroGroup");
            }
            // Unlike the other two typed readers, this one does not create the child collection.
            // If the constructor leaves MenuMacros null, every MenuMacro child is skipped and
            // nothing is stored.
            MenuMacroCollection menuMacros = o.MenuMacros;
            // Slots 0 and 1 guard the Name and Citizen attributes, so a second attribute of either
            // name is reported rather than overwriting the first.
            bool[] paramsRead = new bool[3];
            while (Reader.MoveToNextAttribute()) {
                if (((!paramsRead[0] 
                            && (Reader.LocalName == this.id37_Name)) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    // Name is copied as is; nothing here derives another property from it, unlike
                    // the Name handling for MenuGroupRoot.
                    o.Name = Reader.Value;
                    paramsRead[0] = true;
                }
                else if (((!paramsRead[1] 
                            && (Reader.LocalName == this.id42_Citizen)) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    // Citizen is stored as the raw attribute string, without conversion or
                    // validation.
                    o.Citizen = Reader.Value;
                    paramsRead[1] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)), ":Name, :Citizen");
                }
            }
            Reader.MoveToElement();
            // A self-closing MacroGroup returns with only its attributes applied.
            if (Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations35 = 0;
            int readerCount = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // MenuMacro is the only child element accepted here. Anything else goes to
                    // UnknownNode, tagged with this MacroGroup.
                    if (((Reader.LocalName == this.id43_MenuMacro) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        if ((menuMacros == null)) {
                            this.Reader.Skip();
                        }
                        else {
                            // Macros are appended in document order; each is read with isNullable
                            // false, so xsi:nil on a MenuMacro is not treated as null here.
                            menuMacros.Add(Read120_MenuMacro(false, true));
                        }
                    }
                    else {
                        UnknownNode(((object)(o)), ":MenuMacro");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":MenuMacro");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations35, ref readerCount);
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Builds a MenuMacro from its UID attribute and its Revision, ModifiedRev and Macro
        /// children. It uses the same nil, type and construction steps as the two readers above.
        /// </summary>
        private MenuMacro Read120_MenuMacro(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = ReadNull();
            }
            if (checkType) {
                if (((xsiType == null) 
                            || (((xsiType.Name == this.id43_MenuMacro) 
                            && (xsiType.Namespace == this.id2_Item))))) {
                }
                else {
                    throw CreateUnknownTypeException(xsiType);
                }
            }
            if (isNull) {
                return null;
            }
            MenuMacro o;
            try {
                o = ((MenuMacro)(Activator.CreateInstance(typeof(MenuMacro), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null)));
            }
            catch (System.MissingMethodException) {
                throw CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.MenuMacro");
            }
            catch (System.Security.SecurityException) {
                throw CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.MenuMacro");
            }
            // A null Macros collection is replaced with a new MacroCollection, so Macro children
            // are always stored.
            if ((o.Macros == null)) {
                o.Macros = new MacroCollection();
            }
            MacroCollection macros = o.Macros;
            // Slot 2 guards the UID attribute, and slots 0 and 1 guard the Revision and
            // ModifiedRev children.
            bool[] paramsRead = new bool[4];
            while (Reader.MoveToNextAttribute()) {
                if (((!paramsRead[2] 
                            && (Reader.LocalName == this.id36_UID)) 
                            && (Reader.NamespaceURI == this.id2_Item))) {
                    // Only the first UID attribute is kept; a duplicate goes to UnknownNode.
                    o.ElementID = Reader.Value;
                    paramsRead[2] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode(((object)(o)), ":UID");
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                this.Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations36 = 0;
            int readerCount = ReaderCount;
            while (((Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                        && (Reader.NodeType != System.Xml.XmlNodeType.None))) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((!paramsRead[0] 
                                && (Reader.LocalName == this.id39_Revision)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // The version test maps Revision the other way round from
                        // Read122_MenuGroupRoot. Below PostRioFileVer, Revision goes to Revision;
                        // at or above, it goes to CompatibilityRevision. Anyone changing either
                        // method should compare both.
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                            o.Revision = Read4_Revision(false, true);
                        else
                            o.CompatibilityRevision = Read4_Revision(false, true);
                        paramsRead[0] = true;
                    }
                    else if (((!paramsRead[1] 
                                && (Reader.LocalName == this.id40_ModifiedRev)) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        // ModifiedRev always writes Revision. Below PostRioFileVer, Revision and
                        // ModifiedRev both target Revision, so the later element in the document
                        // wins.
                        o.Revision = Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (((Reader.LocalName == this.id44_Macro) 
                                && (Reader.NamespaceURI == this.id2_Item))) {
                        if ((macros == null)) {
                            this.Reader.Skip();
                        }
                        else {
                            // Each Macro child is parsed by Read119_Macro with isNullable false
                            // and appended in document order.
                            macros.Add(Read119_Macro(false, true));
                        }
                    }
                    else {
                        UnknownNode(((object)(o)), ":Revision, :ModifiedRev, :Macro");
                    }
                }
                else {
                    UnknownNode(((object)(o)), ":Revision, :ModifiedRev, :Macro");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations36, ref readerCount);
            }
            // The closing MenuMacro tag is consumed here, leaving the reader where
            // Read121_MacroGroup's loop expects the next sibling or its own end tag.
            ReadEndElement();
            return o;
        }
    }
}
