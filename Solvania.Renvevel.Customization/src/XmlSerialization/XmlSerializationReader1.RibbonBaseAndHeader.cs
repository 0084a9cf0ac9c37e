/*
 * Turns the XML of a customization file into objects: the RibbonItem family of ribbon elements,
 * and the header chain HeaderRoot, HeaderSection, CommonConfiguration, CommonItems. Readers for
 * abstract types look only at xsi:type and hand the element to the matching concrete reader with
 * checkType false, so the type is checked once. Each concrete reader runs the same steps on the
 * shared Reader: type check, nil check, construction, an attribute pass, a shortcut for
 * self-closing elements, then a loop over child elements that ends with ReadEndElement, which
 * leaves the reader just past the element. Two pieces of static state steer the results:
 * MenuGroup.currentFileVersion decides where Revision data lands, and
 * CustomizationSection.HostServices resolves partial menu file names.
 */
using System;



using System.Xml;

using System.Xml.Schema;

using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization.XmlSerialization {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using System.Windows;

    internal partial class XmlSerializationReader1 : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Reads an element whose declared type is RibbonItem. No RibbonItem itself is ever built
        /// here, so the element must carry an xsi:type in namespace id2_Item that names one of the
        /// listed derived types, or else be nil. The call goes to that type's reader with checkType
        /// false, so the xsi:type is not examined a second time.
        /// </summary>
        private RibbonItem Read34_RibbonItem(bool isNullable, bool checkType)
        {
            // GetXsiType is consulted only when checkType is true. Callers that have already
            // dispatched pass false, so xsiType stays null and the type-check block below is
            // skipped entirely.
            System.Xml.XmlQualifiedName xsiType = (checkType ? GetXsiType() : null);
            bool isNull = false;
            // With isNullable false, no xsi:nil marker is looked for and isNull stays false, so a
            // nil element is treated like any other.
            if (isNullable) isNull = ReadNull();
            if (checkType && xsiType != null)
            {
                System.Xml.XmlQualifiedName t = xsiType;
                // Casting to object makes these reference comparisons, not text comparisons. Each
                // pair matches only when the reader returns the very string instance held in the
                // id field. Both the local name and the namespace must match, so a known type name
                // in a different namespace is not accepted.
                if (((object)t.Name != (object)this.id186_RibbonItem) || ((object)t.Namespace != (object)this.id2_Item))
                {
                    // Each test is an exact match on one name, so their order does not change
                    // which reader is chosen. Indirect descendants such as RibbonGalleryControl
                    // are listed directly, so an xsi:type at any depth of the hierarchy resolves
                    // in one step.
                    if (((object)t.Name == (object)id145_RibbonTabSelector && (object)t.Namespace == (object)id2_Item))
                        return Read91_RibbonTabSelector(isNullable, false);
                    if (((object)t.Name == (object)id156_RibbonPanelSourceReference && (object)t.Namespace == (object)id2_Item))
                        return Read89_RibbonPanelSourceReference(isNullable, false);
                    if (((object)t.Name == (object)id143_RibbonTabSource && (object)t.Namespace == (object)id2_Item))
                        return Read90_RibbonTabSource(isNullable, false);
                    if (((object)t.Name == (object)id160_RibbonPanelBreak && (object)t.Namespace == (object)id2_Item))
                        return Read76_RibbonPanelBreak(isNullable, false);
                    if (((object)t.Name == (object)id187_AbstractRibbonSubPanel && (object)t.Namespace == (object)id2_Item))
                        return Read78_AbstractRibbonSubPanel(isNullable, false);
                    if (((object)t.Name == (object)id166_RibbonRowPanel && (object)t.Namespace == (object)id2_Item))
                        return Read80_RibbonRowPanel(isNullable, false);
                    if (((object)t.Name == (object)id159_RibbonRow && (object)t.Namespace == (object)id2_Item))
                        return Read83_RibbonRow(isNullable, false);
                    if (((object)t.Name == (object)id188_RibbonCommandHolder && (object)t.Namespace == (object)id2_Item))
                        return Read74_RibbonCommandHolder(isNullable, false);
                    if (((object)t.Name == (object)id189_RibbonDialogBoxLauncher && (object)t.Namespace == (object)id2_Item))
                        return Read75_RibbonDialogBoxLauncher(isNullable, false);
                    if (((object)t.Name == (object)id141_RibbonPanelSource && (object)t.Namespace == (object)id2_Item))
                        return Read84_RibbonPanelSource(isNullable, false);
                    if (((object)t.Name == (object)id169_RibbonDataBoundDropDown && (object)t.Namespace == (object)id2_Item))
                        return Read48_RibbonDataBoundDropDown(isNullable, false);
                    if (((object)t.Name == (object)id164_RibbonSeparator && (object)t.Namespace == (object)id2_Item))
                        return Read45_RibbonSeparator(isNullable, false);
                    if (((object)t.Name == (object)id162_RibbonSplitButton && (object)t.Namespace == (object)id2_Item))
                        return Read46_RibbonSplitButton(isNullable, false);
                    if (((object)t.Name == (object)id170_RibbonButton && (object)t.Namespace == (object)id2_Item))
                        return Read40_RibbonButton(isNullable, false);
                    if (((object)t.Name == (object)id163_RibbonCommandButton && (object)t.Namespace == (object)id2_Item))
                        return Read39_RibbonCommandButton(isNullable, false);
                    if (((object)t.Name == (object)id165_RibbonToggleButton && (object)t.Namespace == (object)id2_Item))
                        return Read38_RibbonToggleButton(isNullable, false);
                    if (((object)t.Name == (object)id190_RibbonControlBase && (object)t.Namespace == (object)id2_Item))
                        return Read35_RibbonControlBase(isNullable, false);
                    if (((object)t.Name == (object)id167_RibbonControl && (object)t.Namespace == (object)id2_Item))
                        return Read47_RibbonControl(isNullable, false);
                    if (((object)t.Name == (object)id168_RibbonGalleryControl && (object)t.Namespace == (object)id2_Item))
                        return Read82_RibbonGalleryControl(isNullable, false);
                    if (((object)t.Name == (object)id191_QuickAccessToolbarStandardItem && (object)t.Namespace == (object)id2_Item))
                        return Read36_QuickAccessToolbarStandardItem(isNullable, false);
                    // An xsi:type outside this list is rejected with an unknown-type exception; it
                    // is never read as a plain RibbonItem.
                    throw CreateUnknownTypeException(t);
                }
            }

            // Reached when no xsi:type was given or it named RibbonItem itself. Only a nil element
            // yields a result, null. Every other case throws on the next line, because there is no
            // concrete RibbonItem to construct.
            if (isNull) return null;
            throw CreateAbstractTypeException("RibbonItem", "");
        }

        /// <summary>
        /// Reads a QuickAccessToolbarStandardItem. It accepts no derived xsi:type, builds the
        /// object with its public constructor, fills four attributes and up to two Revision child
        /// elements, and leaves the reader past the element's end. Read35 and Read75 repeat the
        /// same attribute and child handling.
        /// </summary>
        private QuickAccessToolbarStandardItem Read36_QuickAccessToolbarStandardItem(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = (checkType ? GetXsiType() : null);
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType && xsiType != null)
            {
                System.Xml.XmlQualifiedName t = xsiType;
                if (((object)t.Name != (object)this.id191_QuickAccessToolbarStandardItem) || ((object)t.Namespace != (object)this.id2_Item))
                {
                    throw CreateUnknownTypeException(t);
                }
            }

            if (isNull) return null;
            Solvania.Renvevel.Customization.QuickAccessToolbarStandardItem o = new Solvania.Renvevel.Customization.QuickAccessToolbarStandardItem();
            // One flag per member, so each attribute or child element is taken at most once. Index
            // 0 is Revision, 1 ModifiedRev, 2 UID, 3 Id, 4 Text, 5 HiddenInEditor. A repeat of a
            // name already read fails its guard and falls through to UnknownNode, so the first
            // occurrence wins.
            bool[] paramsRead = new bool[6];
            // MoveToNextAttribute walks the attributes in document order and returns false after
            // the last one. Until MoveToElement below, the reader stays positioned on an
            // attribute.
            while (Reader.MoveToNextAttribute())
            {
                if (!paramsRead[2] && ((object)Reader.LocalName == (object)id36_UID && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    // The UID attribute is stored as ElementID. Attribute values here are copied
                    // as text without trimming or checks.
                    o.ElementID = Reader.Value;
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id146_Id && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.Id = Reader.Value;
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id147_Text && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.Text = Reader.Value;
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id148_HiddenInEditor && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    // XmlConvert.ToBoolean accepts only "true", "false", "1" and "0", with
                    // surrounding white space allowed. A value such as "True" or "yes" throws a
                    // FormatException out of this reader instead of going to UnknownNode.
                    o.IsHiddenInEditor = System.Xml.XmlConvert.ToBoolean(Reader.Value);
                    paramsRead[5] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name))
                {
                    // Namespace declarations are passed over silently. Any other unexpected
                    // attribute goes to UnknownNode along with the list of names this element
                    // accepts.
                    UnknownNode(o, ":UID, :Id, :Text, :HiddenInEditor");
                }
            }

            // The reader must be back on the element node before IsEmptyElement is tested, because
            // that property describes the element, not one of its attributes.
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                // A self-closing element has no children and no end tag, so Skip moves past it and
                // the object is returned with only its attributes set. ReadEndElement is not used
                // on this path.
                Reader.Skip();
                return o;
            }

            // Consumes the start tag. MoveToContent then passes over white space, comments and
            // processing instructions to reach the first child element or the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // These two counters feed CheckReaderCount at the end of each pass. It checks that the
            // reader keeps advancing, so a child the loop fails to consume cannot spin it forever.
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            // The loop stops on this element's closing tag, or on None when the input runs out.
            // Child elements may appear in any order, because every pass tests all the accepted
            // names.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id39_Revision && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // The static MenuGroup.currentFileVersion must be set before reading
                        // starts. Below PostRioFileVer, the Revision child goes into
                        // CompatibilityRevision; at or above it, the same child goes into
                        // Revision. The same XML therefore fills different members depending on
                        // that shared value.
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                        {
                            o.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else
                        {
                            o.Revision = Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id40_ModifiedRev && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // ModifiedRev also writes Revision. For a file at or above PostRioFileVer
                        // that has both children, whichever appears later is kept. For an older
                        // file, Revision and ModifiedRev fill separate members.
                        o.Revision = Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else
                    {
                        UnknownNode(o, ":Revision, :ModifiedRev");
                    }
                }
                else
                {
                    // Text or CDATA content between child elements is also reported to
                    // UnknownNode, with the same list of expected names.
                    UnknownNode(o, ":Revision, :ModifiedRev");
                }

                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }

            // ReadEndElement consumes the closing tag, leaving the reader on the node after this
            // element for the caller's loop.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Unlike RibbonItem, RibbonControlBase is concrete. An xsi:type naming one of its three
        /// listed subtypes is dispatched; a matching or absent xsi:type builds a RibbonControlBase
        /// directly; anything else throws. The attribute and child handling matches Read36 flag for
        /// flag, so the two stay in step only if they are edited together.
        /// </summary>
        private RibbonControlBase Read35_RibbonControlBase(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = (checkType ? GetXsiType() : null);
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType && xsiType != null)
            {
                System.Xml.XmlQualifiedName t = xsiType;
                if (((object)t.Name != (object)this.id190_RibbonControlBase) || ((object)t.Namespace != (object)this.id2_Item))
                {
                    if (((object)t.Name == (object)id167_RibbonControl && (object)t.Namespace == (object)id2_Item))
                        return Read47_RibbonControl(isNullable, false);
                    if (((object)t.Name == (object)id168_RibbonGalleryControl && (object)t.Namespace == (object)id2_Item))
                        return Read82_RibbonGalleryControl(isNullable, false);
                    if (((object)t.Name == (object)id191_QuickAccessToolbarStandardItem && (object)t.Namespace == (object)id2_Item))
                        return Read36_QuickAccessToolbarStandardItem(isNullable, false);
                    throw CreateUnknownTypeException(t);
                }
            }

            // The nil check comes after the type check, so a nil element with an unknown xsi:type
            // still throws rather than returning null.
            if (isNull) return null;
            Solvania.Renvevel.Customization.RibbonControlBase o = new Solvania.Renvevel.Customization.RibbonControlBase();
            bool[] paramsRead = new bool[6];
            while (Reader.MoveToNextAttribute())
            {
                if (!paramsRead[2] && ((object)Reader.LocalName == (object)id36_UID && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.ElementID = Reader.Value;
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id146_Id && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.Id = Reader.Value;
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id147_Text && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.Text = Reader.Value;
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id148_HiddenInEditor && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.IsHiddenInEditor = System.Xml.XmlConvert.ToBoolean(Reader.Value);
                    paramsRead[5] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(o, ":UID, :Id, :Text, :HiddenInEditor");
                }
            }

            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id39_Revision && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                        {
                            o.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else
                        {
                            o.Revision = Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id40_ModifiedRev && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Revision = Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else
                    {
                        UnknownNode(o, ":Revision, :ModifiedRev");
                    }
                }
                else
                {
                    UnknownNode(o, ":Revision, :ModifiedRev");
                }

                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads a RibbonDialogBoxLauncher: the four common attributes of Read36, plus CommandID,
        /// CommandType and KeyTip, then the same Revision children. It is reached either directly
        /// or from Read34 and Read74 when xsi:type names this type.
        /// </summary>
        private RibbonDialogBoxLauncher Read75_RibbonDialogBoxLauncher(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = (checkType ? GetXsiType() : null);
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType && xsiType != null)
            {
                System.Xml.XmlQualifiedName t = xsiType;
                if (((object)t.Name != (object)this.id189_RibbonDialogBoxLauncher) || ((object)t.Namespace != (object)this.id2_Item))
                {
                    throw CreateUnknownTypeException(t);
                }
            }

            if (isNull) return null;
            // Declared without a value. The try block assigns it and both catch blocks rethrow, so
            // it is always set once execution passes the try statement.
            Solvania.Renvevel.Customization.RibbonDialogBoxLauncher o;
            try
            {
                // Passing NonPublic as well as Public lets a non-public parameterless constructor
                // be used. The empty argument array selects that parameterless constructor.
                o = (Solvania.Renvevel.Customization.RibbonDialogBoxLauncher)System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.RibbonDialogBoxLauncher), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            catch (System.MissingMethodException)
            {
                // A missing parameterless constructor surfaces as MissingMethodException and
                // becomes the serializer's inaccessible-constructor error naming the type. A
                // SecurityException raised during creation is mapped the same way in the next
                // catch.
                throw CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.RibbonDialogBoxLauncher");
            }
            catch (System.Security.SecurityException)
            {
                throw CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.RibbonDialogBoxLauncher");
            }
            // Flags 0 and 1 are the Revision children, 2 to 5 the shared attributes, 6 CommandID,
            // 7 CommandType and 8 KeyTip.
            bool[] paramsRead = new bool[9];
            while (Reader.MoveToNextAttribute())
            {
                if (!paramsRead[2] && ((object)Reader.LocalName == (object)id36_UID && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.ElementID = Reader.Value;
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id146_Id && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.Id = Reader.Value;
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id147_Text && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.Text = Reader.Value;
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object)Reader.LocalName == (object)id148_HiddenInEditor && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.IsHiddenInEditor = System.Xml.XmlConvert.ToBoolean(Reader.Value);
                    paramsRead[5] = true;
                }
                else if (!paramsRead[6] && ((object)Reader.LocalName == (object)id182_CommandID && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.CommandID = Reader.Value;
                    paramsRead[6] = true;
                }
                else if (!paramsRead[7] && ((object)Reader.LocalName == (object)id183_CommandType && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    // The attribute text goes through Read41_HolderCommandType. An unrecognized
                    // value aborts the whole read with an exception rather than being reported to
                    // UnknownNode.
                    o.CommandType = Read41_HolderCommandType(Reader.Value);
                    paramsRead[7] = true;
                }
                else if (!paramsRead[8] && ((object)Reader.LocalName == (object)id151_KeyTip && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.KeyTip = Reader.Value;
                    paramsRead[8] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(o, ":UID, :Id, :Text, :HiddenInEditor, :CommandID, :CommandType, :KeyTip");
                }
            }

            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id39_Revision && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                        {
                            o.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else
                        {
                            o.Revision = Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id40_ModifiedRev && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Revision = Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else
                    {
                        UnknownNode(o, ":Revision, :ModifiedRev");
                    }
                }
                else
                {
                    UnknownNode(o, ":Revision, :ModifiedRev");
                }

                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Maps attribute text to a HolderCommandType member by exact, case-sensitive match. For
        /// example, "Macro" gives HolderCommandType.Macro, while "macro", " Macro" or an empty
        /// string reaches the default branch and throws an unknown-constant exception naming the
        /// text and the enum type.
        /// </summary>
        private HolderCommandType Read41_HolderCommandType(string s)
        {
            switch (s)
            {
                case "Undetermined": return HolderCommandType.Undetermined;
                case "Macro": return HolderCommandType.Macro;
                case "RibbonCommand": return HolderCommandType.RibbonCommand;
                default: throw CreateUnknownConstantException(s, typeof(HolderCommandType));
            }
        }

        /// <summary>
        /// RibbonCommandHolder is treated as abstract. A result comes only from an xsi:type naming
        /// RibbonDialogBoxLauncher, read by Read75 without a second type check, or from a nil
        /// element, which gives null. Any other xsi:type throws an unknown-type exception; no
        /// xsi:type, or one naming RibbonCommandHolder itself, throws the abstract-type exception.
        /// </summary>
        private RibbonCommandHolder Read74_RibbonCommandHolder(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = (checkType ? GetXsiType() : null);
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType && xsiType != null)
            {
                System.Xml.XmlQualifiedName t = xsiType;
                if (((object)t.Name != (object)this.id188_RibbonCommandHolder) || ((object)t.Namespace != (object)this.id2_Item))
                {
                    if (((object)t.Name == (object)id189_RibbonDialogBoxLauncher && (object)t.Namespace == (object)id2_Item))
                        return Read75_RibbonDialogBoxLauncher(isNullable, false);
                    throw CreateUnknownTypeException(t);
                }
            }

            if (isNull) return null;
            throw CreateAbstractTypeException("RibbonCommandHolder", "");
        }

        /// <summary>
        /// Same pattern for AbstractRibbonSubPanel, whose only listed subtype is RibbonRowPanel,
        /// handed to Read80. Without that xsi:type, a non-nil element cannot be read and throws.
        /// </summary>
        private AbstractRibbonSubPanel Read78_AbstractRibbonSubPanel(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = (checkType ? GetXsiType() : null);
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType && xsiType != null)
            {
                System.Xml.XmlQualifiedName t = xsiType;
                if (((object)t.Name != (object)this.id187_AbstractRibbonSubPanel) || ((object)t.Namespace != (object)this.id2_Item))
                {
                    if (((object)t.Name == (object)id166_RibbonRowPanel && (object)t.Namespace == (object)id2_Item))
                        return Read80_RibbonRowPanel(isNullable, false);
                    throw CreateUnknownTypeException(t);
                }
            }

            if (isNull) return null;
            throw CreateAbstractTypeException("AbstractRibbonSubPanel", "");
        }

        /// <summary>
        /// Maps attribute text to one of five RibbonSplitButtonBehavior members by exact match. For
        /// example, "SplitFollowStaticText" maps to its own member, while "splitfollow" throws
        /// because case matters.
        /// </summary>
        private RibbonSplitButtonBehavior Read42_RibbonSplitButtonBehavior(string s)
        {
            switch (s)
            {
                case "DropDownFollow": return RibbonSplitButtonBehavior.DropDownFollow;
                case "DropDownNoFollow": return RibbonSplitButtonBehavior.DropDownNoFollow;
                case "SplitFollow": return RibbonSplitButtonBehavior.SplitFollow;
                case "SplitNoFollow": return RibbonSplitButtonBehavior.SplitNoFollow;
                case "SplitFollowStaticText": return RibbonSplitButtonBehavior.SplitFollowStaticText;
                default: throw CreateUnknownConstantException(s, typeof(RibbonSplitButtonBehavior));
            }
        }

        /// <summary>
        /// Reads the header root: a UID attribute, and as children at most one each of Revision,
        /// ModifiedRev, FileVersion and Header. FileVersion goes through Read66 into Version, and
        /// Header goes through Read72 into Section. This is the top of the chain HeaderRoot,
        /// HeaderSection, CommonConfiguration, CommonItems.
        /// </summary>
        private HeaderRoot Read73_HeaderRoot(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = (checkType ? GetXsiType() : null);
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType && xsiType != null)
            {
                System.Xml.XmlQualifiedName t = xsiType;
                if (((object)t.Name != (object)this.id192_HeaderRoot) || ((object)t.Namespace != (object)this.id2_Item))
                {
                    throw CreateUnknownTypeException(t);
                }
            }

            if (isNull) return null;
            Solvania.Renvevel.Customization.HeaderRoot o;
            try
            {
                // Built through Activator with NonPublic set, so a non-public parameterless
                // constructor also works; failures map to the same two serializer exceptions as in
                // Read75.
                o = (Solvania.Renvevel.Customization.HeaderRoot)System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.HeaderRoot), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            catch (System.MissingMethodException)
            {
                throw CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.HeaderRoot");
            }
            catch (System.Security.SecurityException)
            {
                throw CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.HeaderRoot");
            }
            // Index 2 is UID; 0 and 1 are the Revision children; 3 is FileVersion and 4 is Header.
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute())
            {
                if (!paramsRead[2] && ((object)Reader.LocalName == (object)id36_UID && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.ElementID = Reader.Value;
                    paramsRead[2] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name))
                {
                    // UID is the only attribute recognized on this element. Anything else except
                    // namespace declarations is reported.
                    UnknownNode(o, ":UID");
                }
            }

            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id39_Revision && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // This is the same version switch as in the ribbon readers, tested against
                        // MenuGroup.currentFileVersion at the moment this child is reached.
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                        {
                            o.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else
                        {
                            o.Revision = Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id40_ModifiedRev && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Revision = Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id193_FileVersion && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // The child element is named FileVersion but the member is Version. A
                        // second FileVersion child fails its flag and is reported instead of
                        // overwriting the first.
                        o.Version = Read66_FileVersion(false, true);
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id194_Header && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // The Header element fills the Section member. Read72 leaves the reader
                        // after the Header end tag, so this loop continues with the next sibling.
                        o.Section = Read72_HeaderSection(false, true);
                        paramsRead[4] = true;
                    }
                    else
                    {
                        UnknownNode(o, ":Revision, :ModifiedRev, :FileVersion, :Header");
                    }
                }
                else
                {
                    UnknownNode(o, ":Revision, :ModifiedRev, :FileVersion, :Header");
                }

                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads the header section: a UID attribute, and as children Revision, ModifiedRev,
        /// FileReferences through Read69 and CommonConfiguration through Read71, each taken at most
        /// once. A child that is absent leaves its member as the constructor set it.
        /// </summary>
        private HeaderSection Read72_HeaderSection(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = (checkType ? GetXsiType() : null);
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType && xsiType != null)
            {
                System.Xml.XmlQualifiedName t = xsiType;
                if (((object)t.Name != (object)this.id195_HeaderSection) || ((object)t.Namespace != (object)this.id2_Item))
                {
                    throw CreateUnknownTypeException(t);
                }
            }

            if (isNull) return null;
            Solvania.Renvevel.Customization.HeaderSection o;
            try
            {
                o = (Solvania.Renvevel.Customization.HeaderSection)System.Activator.CreateInstance(typeof(Solvania.Renvevel.Customization.HeaderSection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            catch (System.MissingMethodException)
            {
                throw CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.HeaderSection");
            }
            catch (System.Security.SecurityException)
            {
                throw CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.HeaderSection");
            }
            bool[] paramsRead = new bool[5];
            while (Reader.MoveToNextAttribute())
            {
                if (!paramsRead[2] && ((object)Reader.LocalName == (object)id36_UID && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.ElementID = Reader.Value;
                    paramsRead[2] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(o, ":UID");
                }
            }

            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id39_Revision && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                        {
                            o.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else
                        {
                            o.Revision = Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id40_ModifiedRev && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Revision = Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[3] && ((object)Reader.LocalName == (object)id196_FileReferences && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // Only the first FileReferences child is kept; any later one goes to
                        // UnknownNode.
                        o.FileReferences = Read69_FileReferences(false, true);
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] && ((object)Reader.LocalName == (object)id197_CommonConfiguration && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // The nested read consumes the whole CommonConfiguration element,
                        // including its CommonItems and partial menu list, before this loop moves
                        // on.
                        o.CommonConfiguration = Read71_CommonConfiguration(false, true);
                        paramsRead[4] = true;
                    }
                    else
                    {
                        UnknownNode(o, ":Revision, :ModifiedRev, :FileReferences, :CommonConfiguration");
                    }
                }
                else
                {
                    UnknownNode(o, ":Revision, :ModifiedRev, :FileReferences, :CommonConfiguration");
                }

                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads CommonConfiguration. It accepts no attributes apart from namespace declarations,
        /// and only one child, CommonItems, read by Read70.
        /// </summary>
        private CommonConfiguration Read71_CommonConfiguration(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = (checkType ? GetXsiType() : null);
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType && xsiType != null)
            {
                System.Xml.XmlQualifiedName t = xsiType;
                if (((object)t.Name != (object)this.id197_CommonConfiguration) || ((object)t.Namespace != (object)this.id2_Item))
                {
                    throw CreateUnknownTypeException(t);
                }
            }

            if (isNull) return null;
            // Created with new rather than through reflection, so this type must have a
            // parameterless constructor accessible from this class.
            Solvania.Renvevel.Customization.CommonConfiguration o = new Solvania.Renvevel.Customization.CommonConfiguration();
            // A single flag, index 0, for the CommonItems child.
            bool[] paramsRead = new bool[1];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    // The one-argument UnknownNode is used with no expected-name list, since no
                    // attribute is valid here.
                    UnknownNode(o);
                }
            }

            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id198_CommonItems && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.CommonItems = Read70_CommonItems(false, true);
                        paramsRead[0] = true;
                    }
                    else
                    {
                        // A second CommonItems child, or any other element, is reported here
                        // rather than read.
                        UnknownNode(o, ":CommonItems");
                    }
                }
                else
                {
                    UnknownNode(o, ":CommonItems");
                }

                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads CommonItems: a UID attribute, the Revision children, and any number of
        /// PartialMenuFile elements. The text of each PartialMenuFile is resolved to a file name,
        /// lowercased and appended to PartialMenuCollection.
        /// </summary>
        private CommonItems Read70_CommonItems(bool isNullable, bool checkType)
        {
            System.Xml.XmlQualifiedName xsiType = (checkType ? GetXsiType() : null);
            bool isNull = false;
            if (isNullable) isNull = ReadNull();
            if (checkType && xsiType != null)
            {
                System.Xml.XmlQualifiedName t = xsiType;
                if (((object)t.Name != (object)this.id198_CommonItems) || ((object)t.Namespace != (object)this.id2_Item))
                {
                    throw CreateUnknownTypeException(t);
                }
            }

            if (isNull) return null;
            Solvania.Renvevel.Customization.CommonItems o = new Solvania.Renvevel.Customization.CommonItems();
            // The collection is created only if the constructor left it null. A collection already
            // present is reused and appended to, not replaced. Reflection with NonPublic allows
            // PartialCuiFileCollection to have a non-public parameterless constructor.
            if (o.PartialMenuCollection == null)
            {
                o.PartialMenuCollection = (PartialCuiFileCollection)System.Activator.CreateInstance(typeof(PartialCuiFileCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            // A local reference to the same collection object, so the additions below land in
            // o.PartialMenuCollection.
            PartialCuiFileCollection partialMenus = o.PartialMenuCollection;
            // Flags 0 and 1 cover the Revision children and 2 covers UID. PartialMenuFile has no
            // flag because it may repeat.
            bool[] paramsRead = new bool[4];
            while (Reader.MoveToNextAttribute())
            {
                if (!paramsRead[2] && ((object)Reader.LocalName == (object)id36_UID && (object)Reader.NamespaceURI == (object)id2_Item))
                {
                    o.ElementID = Reader.Value;
                    paramsRead[2] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(o, ":UID");
                }
            }

            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations0 = 0;
            int readerCount0 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!paramsRead[0] && ((object)Reader.LocalName == (object)id39_Revision && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                        {
                            o.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else
                        {
                            o.Revision = Read4_Revision(false, true);
                        }
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)Reader.LocalName == (object)id40_ModifiedRev && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        o.Revision = Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (((object)Reader.LocalName == (object)id199_PartialMenuFile && (object)Reader.NamespaceURI == (object)id2_Item))
                    {
                        // ReadElementString returns the element's text and moves past its end tag,
                        // so nothing more needs to be read before MoveToContent. An element that
                        // contains child elements instead of plain text makes it throw.
                        string fileName = Reader.ReadElementString();
                        string foundFile = null;
                        // HostServices is a static hook that may be null. Without it, the name is
                        // kept exactly as written in the file.
                        if (CustomizationSection.HostServices != null)
                        {
                            foundFile = CustomizationSection.HostServices.FindFile(fileName);
                        }
                        // A null result from FindFile means the file was not found, and the
                        // original text is kept. For example, an unresolved "Extra.cuix" is stored
                        // as "extra.cuix".
                        if (foundFile != null)
                        {
                            fileName = foundFile;
                        }
                        // Every entry is lowercased, whether or not it was resolved, using the
                        // current culture's casing rules. An empty PartialMenuFile element still
                        // adds an empty string.
                        partialMenus.Add(fileName.ToLower());
                    }
                    else
                    {
                        UnknownNode(o, ":Revision, :ModifiedRev, :PartialMenuFile");
                    }
                }
                else
                {
                    UnknownNode(o, ":Revision, :ModifiedRev, :PartialMenuFile");
                }

                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }

            ReadEndElement();
            return o;
        }
    }
}
