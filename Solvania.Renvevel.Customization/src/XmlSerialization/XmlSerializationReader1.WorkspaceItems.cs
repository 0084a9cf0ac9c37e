/*
 * Reads workspace layout XML into objects: a dockable window, a quick access toolbar, a toolbar, a
 * pop menu, a collection of workspace configurations and each configuration, plus converters from
 * attribute text to enum values. Each of the six element readers runs the same steps: an optional
 * xsi:type and xsi:nil check, construction of the object, one pass over the attributes, then a
 * loop over child elements until the end tag. A local paramsRead array in each call marks the
 * attributes and children already taken, so a repeat falls through to UnknownNode. Revision
 * children are routed by comparing the static MenuGroup.currentFileVersion with PostRioFileVer, so
 * the result depends on that shared value when the reader runs. Read94_Item calls
 * Read93_WorkspaceConfig once for each WorkspaceConfig child.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml;
    using System.Reflection;
    using Solvania.Renvevel.Customization;

    internal partial class XmlSerializationReader1 : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Reads one dockable window element. isNullable lets an xsi:nil element produce null, and
        /// checkType turns on the xsi:type check. The element carries twenty-one attributes and up
        /// to three child elements (Revision, ModifiedRev, Name).
        /// </summary>
        private WorkspaceDockableWindow Read106_WorkspaceDockableWindow(bool isNullable, bool checkType) {
            // xsi:type is read only when checkType is set. A null result means no type was given,
            // and the check below is then skipped.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            // xsi:nil is checked only for nullable calls. With isNullable false, a nil marker does
            // not make this method return null.
            if (isNullable) isNull = ReadNull();

            // A supplied xsi:type must name exactly this type in the id2_Item namespace. Any other
            // name, including a derived type, throws the unknown-type error.
            if (checkType && !(xsiType == null)) {
                if ((object)(xsiType.Name) != (object)id110_WorkspaceDockableWindow || (object)(xsiType.Namespace) != (object)id2_Item)
                    throw CreateUnknownTypeException(xsiType);
            }

            // The null return comes after the type check, so a nil element that carries a wrong
            // xsi:type still throws.
            if (isNull) return null;
            WorkspaceDockableWindow o;
            try {
                // The NonPublic flag lets reflection use a non-public parameterless constructor.
                // The empty argument array selects the parameterless overload.
                o = (WorkspaceDockableWindow)Activator.CreateInstance(typeof(WorkspaceDockableWindow), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, null, new object[0], null);
            }
            catch (MissingMethodException) {
                // A missing or inaccessible parameterless constructor is reported as the
                // serializer's inaccessible-constructor error for this type name, not as a raw
                // MissingMethodException.
                throw CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.WorkspaceDockableWindow");
            }
            catch (System.Security.SecurityException) {
                // A SecurityException raised while constructing becomes the serializer's
                // constructor-security error for the same type.
                throw CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.WorkspaceDockableWindow");
            }

            // Slot layout: 0 is Revision, 1 is ModifiedRev, 2 to 22 are the attributes in the
            // order tested below, and 23 is Name. Once a slot is set, a later element with that
            // name fails its test and is reported as unknown, so the first occurrence wins. For
            // example, with two Name children the first sets SerializedName and the second goes to
            // UnknownNode.
            bool[] paramsRead = new bool[24];
            while (Reader.MoveToNextAttribute()) {
                // Names are compared by reference. This works only while the id fields hold the
                // same atomized string instances the reader returns for these names; an equal
                // string built elsewhere would not match. Only attributes in the id2_Item
                // namespace are accepted.
                if (!paramsRead[2] && ((object)(Reader.LocalName) == (object)id36_UID && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.ElementID = Reader.Value;
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object)(Reader.LocalName) == (object)id111_Display && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    // Display, AllowDock and UseTransparency share the yes/no/ignore converter. It
                    // throws on any other spelling, including a change of case such as "Yes".
                    o.Display = Read103_YesNoIgnoreToggle(Reader.Value);
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object)(Reader.LocalName) == (object)id112_DockFloat && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.DockFloat = Read104_DockedFloatingIgnoreToggle(Reader.Value);
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object)(Reader.LocalName) == (object)id113_AnchorPosition && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    // Integer attributes go through XmlConvert.ToInt32, so text that is not an
                    // integer, or that lies outside the Int32 range, throws and ends the read. For
                    // example "12" gives 12, while "12.5" throws a FormatException.
                    o.AnchorPosition = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[5] = true;
                }
                else if (!paramsRead[6] && ((object)(Reader.LocalName) == (object)id103_Orientation && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.Orientation = Read105_DockableWindowOrient(Reader.Value);
                    paramsRead[6] = true;
                }
                else if (!paramsRead[7] && ((object)(Reader.LocalName) == (object)id114_AllowDock && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.AllowDock = Read103_YesNoIgnoreToggle(Reader.Value);
                    paramsRead[7] = true;
                }
                else if (!paramsRead[8] && ((object)(Reader.LocalName) == (object)id115_AutoHide && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    // AutoHide uses the on/off converter, the one converter in this class that
                    // turns unrecognized text into ignore instead of throwing.
                    o.AutoHide = Read96_OnOffIgnoreToggle(Reader.Value);
                    paramsRead[8] = true;
                }
                else if (!paramsRead[9] && ((object)(Reader.LocalName) == (object)id116_UseTransparency && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.UseTransparency = Read103_YesNoIgnoreToggle(Reader.Value);
                    paramsRead[9] = true;
                }
                else if (!paramsRead[10] && ((object)(Reader.LocalName) == (object)id117_TransparencyAmount && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.TransparencyAmount = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[10] = true;
                }
                else if (!paramsRead[11] && ((object)(Reader.LocalName) == (object)id104_xval && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.XCoordinate = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[11] = true;
                }
                else if (!paramsRead[12] && ((object)(Reader.LocalName) == (object)id105_yval && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.YCoordinate = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[12] = true;
                }
                else if (!paramsRead[13] && ((object)(Reader.LocalName) == (object)id118_Height && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.Height = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[13] = true;
                }
                else if (!paramsRead[14] && ((object)(Reader.LocalName) == (object)id119_Width && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.Width = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[14] = true;
                }
                else if (!paramsRead[15] && ((object)(Reader.LocalName) == (object)id120_dockxval && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    // The dock attributes do not follow the plain names: dockxval fills DockColumn
                    // and dockyval fills DockRow.
                    o.DockColumn = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[15] = true;
                }
                else if (!paramsRead[16] && ((object)(Reader.LocalName) == (object)id121_dockyval && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.DockRow = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[16] = true;
                }
                else if (!paramsRead[17] && ((object)(Reader.LocalName) == (object)id122_dockwidth && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.DockWidth = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[17] = true;
                }
                else if (!paramsRead[18] && ((object)(Reader.LocalName) == (object)id123_dockheight && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.DockHeight = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[18] = true;
                }
                else if (!paramsRead[19] && ((object)(Reader.LocalName) == (object)id124_DefaultGroup && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.DefaultGroup = Reader.Value;
                    paramsRead[19] = true;
                }
                else if (!paramsRead[20] && ((object)(Reader.LocalName) == (object)id125_ClassName && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.ClassName = Reader.Value;
                    paramsRead[20] = true;
                }
                else if (!paramsRead[21] && ((object)(Reader.LocalName) == (object)id53_CommandName && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.CommandName = Reader.Value;
                    paramsRead[21] = true;
                }
                else if (!paramsRead[22] && ((object)(Reader.LocalName) == (object)id126_CommandPosition && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.CommandPosition = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[22] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    // Attributes outside the expected set are passed to UnknownNode together with
                    // the list of expected names, except namespace declarations. This reports them
                    // through the serializer's unknown-node handling instead of setting any
                    // property.
                    UnknownNode((object)o, ":UID, :Display, :DockFloat, :AnchorPosition, :Orientation, :AllowDock, :AutoHide, :UseTransparency, :TransparencyAmount, :xval, :yval, :Height, :Width, :dockxval, :dockyval, :dockwidth, :dockheight, :DefaultGroup, :ClassName, :CommandName, :CommandPosition");
                }
            }

            // The attribute loop leaves the reader on the last attribute. The reader must move
            // back to the element before IsEmptyElement and ReadStartElement can give answers
            // about the element.
            Reader.MoveToElement();

            // A self-closing element has no children. The object is returned with only its
            // attribute values set, and Revision, Name and the rest stay as the constructor left
            // them.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }

            // This consumes the start tag. MoveToContent then skips whitespace, comments and
            // processing instructions, stopping at the first child or the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations0 = 0;
            // The iteration counter and the ReaderCount snapshot feed CheckReaderCount. That call
            // ends the loop with an error if a pass fails to move the reader forward, which guards
            // against spinning forever.
            int readerCount0 = ReaderCount;
            // The loop stops at this element's end tag or at the end of input, where NodeType is
            // None.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id39_Revision && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // Where the Revision child goes depends on shared static state. Below
                        // PostRioFileVer it fills CompatibilityRevision; otherwise it fills
                        // Revision. Because ModifiedRev always fills Revision, a newer file with
                        // both children keeps whichever was read last: Revision followed by
                        // ModifiedRev leaves the ModifiedRev value.
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            o.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else {
                            o.Revision = Read4_Revision(false, true);
                        }

                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(Reader.LocalName) == (object)id40_ModifiedRev && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        o.Revision = Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[23] && ((object)(Reader.LocalName) == (object)id37_Name && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // Name is read as a nested element by Read15_XlateString, with type
                        // checking on and nil not allowed.
                        o.SerializedName = Read15_XlateString(false, true);
                        paramsRead[23] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Revision, :ModifiedRev, :Name");
                    }
                }
                else {
                    // Content that is not an element, such as stray text, is reported through
                    // UnknownNode in the same way as an unexpected child element.
                    UnknownNode((object)o, ":Revision, :ModifiedRev, :Name");
                }
                // MoveToContent runs again so the loop test sees the next element or end tag and
                // not the whitespace between children.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations0, ref readerCount0);
            }

            // ReadEndElement consumes the closing tag, leaving the reader on whatever follows this
            // element for the caller.
            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Maps attribute text to YesNoIgnoreToggle by exact, case-sensitive match. Any other text,
        /// such as "Yes", throws the unknown-constant error naming the enum type.
        /// </summary>
        private YesNoIgnoreToggle Read103_YesNoIgnoreToggle(System.String s) {
            switch (s) {
                case @"no": return YesNoIgnoreToggle.no;
                case @"yes": return YesNoIgnoreToggle.yes;
                case @"ignore": return YesNoIgnoreToggle.ignore;
                default: throw CreateUnknownConstantException(s, typeof(YesNoIgnoreToggle));
            }
        }

        private OnOffIgnoreToggle Read96_OnOffIgnoreToggle(System.String s) {
            switch (s) {
                case @"on": return OnOffIgnoreToggle.on;
                case @"off": return OnOffIgnoreToggle.off;
                case @"ignore": return OnOffIgnoreToggle.ignore;
                // Unlike the other converters here, unmatched text such as "ON" yields ignore. A
                // misspelled AutoHide value is therefore read as ignore with no error.
                default: return OnOffIgnoreToggle.ignore;
            }
        }

        /// <summary>
        /// Accepts six exact spellings. The dockable window's Orientation attribute uses this
        /// converter, while toolbars use Read25_ToolbarOrient, which has no ignore value.
        /// </summary>
        private DockableWindowOrient Read105_DockableWindowOrient(System.String s) {
            switch (s) {
                case @"floating": return DockableWindowOrient.floating;
                case @"top": return DockableWindowOrient.top;
                case @"bottom": return DockableWindowOrient.bottom;
                case @"left": return DockableWindowOrient.left;
                case @"right": return DockableWindowOrient.right;
                case @"ignore": return DockableWindowOrient.ignore;
                default: throw CreateUnknownConstantException(s, typeof(DockableWindowOrient));
            }
        }

        /// <summary>
        /// Only the exact texts docked, floating and ignore are accepted. Anything else throws,
        /// naming DockedFloatingIgnoreToggle.
        /// </summary>
        private DockedFloatingIgnoreToggle Read104_DockedFloatingIgnoreToggle(System.String s) {
            switch (s) {
                case @"docked": return DockedFloatingIgnoreToggle.docked;
                case @"floating": return DockedFloatingIgnoreToggle.floating;
                case @"ignore": return DockedFloatingIgnoreToggle.ignore;
                default: throw CreateUnknownConstantException(s, typeof(DockedFloatingIgnoreToggle));
            }
        }

        /// <summary>
        /// Reads a quick access toolbar: five attributes in slots 2 to 6 and the two revision
        /// children in slots 0 and 1. There is no Name slot, so a Name child is reported as unknown
        /// here.
        /// </summary>
        private WorkspaceQuickAccessToolbar Read102_WorkspaceQuickAccessToolbar(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                if ((object)(xsiType.Name) != (object)id127_WorkspaceQuickAccessToolbar || (object)(xsiType.Namespace) != (object)id2_Item)
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            // The object is built with a direct constructor call, unlike the reflective
            // construction used for the dockable window, toolbar and pop menu.
            WorkspaceQuickAccessToolbar o = new WorkspaceQuickAccessToolbar(
                                            );

            // Seven slots: 0 and 1 for the revision children, 2 to 6 for the attributes tested
            // below.
            bool[] paramsRead = new bool[7];
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[2] && ((object)(Reader.LocalName) == (object)id36_UID && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.ElementID = Reader.Value;
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object)(Reader.LocalName) == (object)id34_MenuGroup && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.MenuGroup = Reader.Value;
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object)(Reader.LocalName) == (object)id128_ToolbarId && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.ToolbarId = Reader.Value;
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object)(Reader.LocalName) == (object)id129_RevisionLabel && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.RevisionLabel = Reader.Value;
                    paramsRead[5] = true;
                }
                else if (!paramsRead[6] && ((object)(Reader.LocalName) == (object)id103_Orientation && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    // Orientation here goes through the Above/Below converter, even though the
                    // attribute name is the same one the dockable window reads with its own
                    // converter.
                    o.Orientation = Read101_QuickAccessToolbarOrientation(Reader.Value);
                    paramsRead[6] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o, ":UID, :MenuGroup, :ToolbarId, :RevisionLabel, :Orientation");
                }
            }

            Reader.MoveToElement();

            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations1 = 0;
            int readerCount1 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id39_Revision && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            o.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else {
                            o.Revision = Read4_Revision(false, true);
                        }

                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(Reader.LocalName) == (object)id40_ModifiedRev && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        o.Revision = Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Revision, :ModifiedRev");
                    }
                }
                else {
                    UnknownNode((object)o, ":Revision, :ModifiedRev");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations1, ref readerCount1);
            }

            ReadEndElement();
            return o;
        }

        private QuickAccessToolbarOrientation Read101_QuickAccessToolbarOrientation(System.String s) {
            switch (s) {
                case @"Above": return QuickAccessToolbarOrientation.Above;
                case @"Below": return QuickAccessToolbarOrientation.Below;
                default: throw CreateUnknownConstantException(s, typeof(QuickAccessToolbarOrientation));
            }
        }

        /// <summary>
        /// Reads a toolbar: eleven attributes in slots 2 to 12 and the two revision children in
        /// slots 0 and 1.
        /// </summary>
        private WorkspaceToolbar Read100_WorkspaceToolbar(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                if ((object)(xsiType.Name) != (object)id130_WorkspaceToolbar || (object)(xsiType.Namespace) != (object)id2_Item)
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            WorkspaceToolbar o;
            try {
                // Construction by reflection works as in Read106_WorkspaceDockableWindow, with the
                // same conversion of constructor failures into serializer errors.
                o = (WorkspaceToolbar)Activator.CreateInstance(typeof(WorkspaceToolbar), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, null, new object[0], null);
            }
            catch (MissingMethodException) {
                throw CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.WorkspaceToolbar");
            }
            catch (System.Security.SecurityException) {
                throw CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.WorkspaceToolbar");
            }

            bool[] paramsRead = new bool[13];
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[2] && ((object)(Reader.LocalName) == (object)id36_UID && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.ElementID = Reader.Value;
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object)(Reader.LocalName) == (object)id34_MenuGroup && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.MenuGroup = Reader.Value;
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object)(Reader.LocalName) == (object)id131_pUID && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    // The pUID attribute fills ToolbarId, while the quick access toolbar reads
                    // that property from an attribute named ToolbarId.
                    o.ToolbarId = Reader.Value;
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object)(Reader.LocalName) == (object)id129_RevisionLabel && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.RevisionLabel = Reader.Value;
                    paramsRead[5] = true;
                }
                else if (!paramsRead[6] && ((object)(Reader.LocalName) == (object)id111_Display && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    // Display is an integer here. The dockable window reads it as yes/no/ignore,
                    // and WorkspaceConfig reads it as a boolean.
                    o.Display = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[6] = true;
                }
                else if (!paramsRead[7] && ((object)(Reader.LocalName) == (object)id132_ToolbarOrient && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    // ToolbarOrient accepts only the five position spellings, so "ignore" throws
                    // here even though the dockable window accepts it.
                    o.ToolbarOrient = Read25_ToolbarOrient(Reader.Value);
                    paramsRead[7] = true;
                }
                else if (!paramsRead[8] && ((object)(Reader.LocalName) == (object)id104_xval && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.XCoordinate = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[8] = true;
                }
                else if (!paramsRead[9] && ((object)(Reader.LocalName) == (object)id105_yval && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.YCoordinate = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[9] = true;
                }
                else if (!paramsRead[10] && ((object)(Reader.LocalName) == (object)id133_rows && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.Rows = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[10] = true;
                }
                else if (!paramsRead[11] && ((object)(Reader.LocalName) == (object)id134_dockrow && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.DockRow = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[11] = true;
                }
                else if (!paramsRead[12] && ((object)(Reader.LocalName) == (object)id135_dockcolumn && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.DockColumn = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[12] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o, ":UID, :MenuGroup, :pUID, :RevisionLabel, :Display, :ToolbarOrient, :xval, :yval, :rows, :dockrow, :dockcolumn");
                }
            }

            Reader.MoveToElement();

            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations2 = 0;
            int readerCount2 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id39_Revision && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            o.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else {
                            o.Revision = Read4_Revision(false, true);
                        }

                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(Reader.LocalName) == (object)id40_ModifiedRev && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        o.Revision = Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Revision, :ModifiedRev");
                    }
                }
                else {
                    UnknownNode((object)o, ":Revision, :ModifiedRev");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations2, ref readerCount2);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Five exact position texts map to ToolbarOrient. There is no ignore case, so "ignore" or
        /// "Top" throws.
        /// </summary>
        private ToolbarOrient Read25_ToolbarOrient(System.String s) {
            switch (s) {
                case @"floating": return ToolbarOrient.floating;
                case @"top": return ToolbarOrient.top;
                case @"bottom": return ToolbarOrient.bottom;
                case @"left": return ToolbarOrient.left;
                case @"right": return ToolbarOrient.right;
                default: throw CreateUnknownConstantException(s, typeof(ToolbarOrient));
            }
        }

        /// <summary>
        /// Reads a pop menu: five attributes in slots 2 to 6 and the two revision children in slots
        /// 0 and 1, with no Name child.
        /// </summary>
        private WorkspacePopMenu Read99_WorkspacePopMenu(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                if ((object)(xsiType.Name) != (object)id136_WorkspacePopMenu || (object)(xsiType.Namespace) != (object)id2_Item)
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            WorkspacePopMenu o;
            try {
                o = (WorkspacePopMenu)Activator.CreateInstance(typeof(WorkspacePopMenu), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, null, new object[0], null);
            }
            catch (MissingMethodException) {
                throw CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.WorkspacePopMenu");
            }
            catch (System.Security.SecurityException) {
                throw CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.WorkspacePopMenu");
            }

            bool[] paramsRead = new bool[7];
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[2] && ((object)(Reader.LocalName) == (object)id36_UID && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.ElementID = Reader.Value;
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object)(Reader.LocalName) == (object)id34_MenuGroup && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.MenuGroup = Reader.Value;
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object)(Reader.LocalName) == (object)id131_pUID && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    // pUID fills PopMenuID here; Read100_WorkspaceToolbar maps the same attribute
                    // name to ToolbarId.
                    o.PopMenuID = Reader.Value;
                    paramsRead[4] = true;
                }
                else if (!paramsRead[5] && ((object)(Reader.LocalName) == (object)id129_RevisionLabel && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.RevisionLabel = Reader.Value;
                    paramsRead[5] = true;
                }
                else if (!paramsRead[6] && ((object)(Reader.LocalName) == (object)id111_Display && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    // A non-integer Display value throws a FormatException, as with the toolbar.
                    o.Display = System.Xml.XmlConvert.ToInt32((Reader.Value));
                    paramsRead[6] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o, ":UID, :MenuGroup, :pUID, :RevisionLabel, :Display");
                }
            }

            Reader.MoveToElement();

            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations3 = 0;
            int readerCount3 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id39_Revision && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            o.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else {
                            o.Revision = Read4_Revision(false, true);
                        }

                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(Reader.LocalName) == (object)id40_ModifiedRev && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        o.Revision = Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Revision, :ModifiedRev");
                    }
                }
                else {
                    UnknownNode((object)o, ":Revision, :ModifiedRev");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations3, ref readerCount3);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// A strict on/off match. Unlike Read96_OnOffIgnoreToggle, there is no ignore fallback, and
        /// unknown text throws.
        /// </summary>
        private MenuBarToggle Read98_MenuBarToggle(System.String s) {
            switch (s) {
                case @"off": return MenuBarToggle.off;
                case @"on": return MenuBarToggle.on;
                default: throw CreateUnknownConstantException(s, typeof(MenuBarToggle));
            }
        }

        /// <summary>
        /// Four case-sensitive spellings. For example, "allon" throws instead of mapping to AllOn.
        /// </summary>
        private ApplicationAndDrawingStatusBarsToggle Read97_Item(System.String s) {
            switch (s) {
                case @"ApplicationOnly": return ApplicationAndDrawingStatusBarsToggle.ApplicationOnly;
                case @"AllOff": return ApplicationAndDrawingStatusBarsToggle.AllOff;
                case @"AllOn": return ApplicationAndDrawingStatusBarsToggle.AllOn;
                case @"DrawingStatusBarOnly": return ApplicationAndDrawingStatusBarsToggle.DrawingStatusBarOnly;
                default: throw CreateUnknownConstantException(s, typeof(ApplicationAndDrawingStatusBarsToggle));
            }
        }

        /// <summary>
        /// Model and Layout are capitalized while ignore is lower case, and each must match
        /// exactly. For example, "model" throws.
        /// </summary>
        private ModelLayoutIgnoreToggle Read95_ModelLayoutIgnoreToggle(System.String s) {
            switch (s) {
                case @"Model": return ModelLayoutIgnoreToggle.Model;
                case @"Layout": return ModelLayoutIgnoreToggle.Layout;
                case @"ignore": return ModelLayoutIgnoreToggle.ignore;
                default: throw CreateUnknownConstantException(s, typeof(ModelLayoutIgnoreToggle));
            }
        }

        /// <summary>
        /// Reads a collection element whose only expected content is WorkspaceConfig children,
        /// which are appended to WorkspaceConfigs in document order. It defines no attributes, and
        /// xsi:type, when checked, must name this collection type.
        /// </summary>
        private WorkspaceConfigurationCollection Read94_Item(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                if ((object)(xsiType.Name) != (object)id137_Item || (object)(xsiType.Namespace) != (object)id2_Item)
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            WorkspaceConfigurationCollection o = new WorkspaceConfigurationCollection(
                                                 );

            // The list is created when the constructor left it null. a_0 then refers to that same
            // list object, so each Add below goes straight into o.WorkspaceConfigs.
            if (((System.Collections.ArrayList)o.WorkspaceConfigs) == null) { o.WorkspaceConfigs = new System.Collections.ArrayList(); }
            System.Collections.ArrayList a_0 = (System.Collections.ArrayList)o.WorkspaceConfigs;

            bool[] paramsRead = new bool[1];

            // Every attribute other than a namespace declaration is reported as unknown, since
            // this element defines none.
            while (Reader.MoveToNextAttribute()) {
                if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o);
                }
            }

            Reader.MoveToElement();

            // An empty collection element yields an object with an empty list, not null.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations4 = 0;
            int readerCount4 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    // Each matching child is read by Read93_WorkspaceConfig with type checking on
                    // and nil not allowed. For example, three WorkspaceConfig children give a list
                    // of three in the same order, and any other child is reported and not added.
                    if ((object)(Reader.LocalName) == (object)id138_WorkspaceConfig && (object)(Reader.NamespaceURI) == (object)id2_Item) {
                        if (a_0 == null) {
                            Reader.Skip();
                        }
                        else a_0.Add(Read93_WorkspaceConfig(false, true));
                    }
                    else {
                        UnknownNode((object)o, ":WorkspaceConfig");
                    }
                }
                else {
                    UnknownNode((object)o, ":WorkspaceConfig");
                }
                Reader.MoveToContent();
                // CheckReaderCount guards this loop as well, so a child that leaves the reader
                // where it was ends the read with an error.
                CheckReaderCount(ref whileIterations4, ref readerCount4);
            }

            ReadEndElement();
            return o;
        }

        /// <summary>
        /// Reads one workspace configuration: UID, Display and myWorkspace attributes in slots 2 to
        /// 4, and Revision, ModifiedRev and Name children in slots 0, 1 and 5.
        /// </summary>
        private WorkspaceConfig Read93_WorkspaceConfig(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable) isNull = ReadNull();

            if (checkType && !(xsiType == null)) {
                if ((object)(xsiType.Name) != (object)id138_WorkspaceConfig || (object)(xsiType.Namespace) != (object)id2_Item)
                    throw CreateUnknownTypeException(xsiType);
            }

            if (isNull) return null;
            // The configuration is built with a direct constructor call, so no reflection errors
            // can come from this step.
            WorkspaceConfig o = new WorkspaceConfig(
                                );

            bool[] paramsRead = new bool[6];
            while (Reader.MoveToNextAttribute()) {
                if (!paramsRead[2] && ((object)(Reader.LocalName) == (object)id36_UID && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.ElementID = Reader.Value;
                    paramsRead[2] = true;
                }
                else if (!paramsRead[3] && ((object)(Reader.LocalName) == (object)id111_Display && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    // Display and myWorkspace are XML booleans. XmlConvert accepts true, false, 1
                    // or 0 here, and other text such as "yes" throws a FormatException.
                    o.Display = System.Xml.XmlConvert.ToBoolean((Reader.Value));
                    paramsRead[3] = true;
                }
                else if (!paramsRead[4] && ((object)(Reader.LocalName) == (object)id139_myWorkspace && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                    o.myWorkspace = System.Xml.XmlConvert.ToBoolean((Reader.Value));
                    paramsRead[4] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name)) {
                    UnknownNode((object)o, ":UID, :Display, :myWorkspace");
                }
            }

            Reader.MoveToElement();

            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }

            Reader.ReadStartElement();
            Reader.MoveToContent();

            int whileIterations5 = 0;
            int readerCount5 = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
                    if (!paramsRead[0] && ((object)(Reader.LocalName) == (object)id39_Revision && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // Revision routing follows the same file-version rule as the other
                        // readers: CompatibilityRevision below PostRioFileVer, otherwise Revision,
                        // which a later ModifiedRev can overwrite.
                        if (MenuGroup.currentFileVersion < PostRioFileVer) {
                            o.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else {
                            o.Revision = Read4_Revision(false, true);
                        }

                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] && ((object)(Reader.LocalName) == (object)id40_ModifiedRev && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        o.Revision = Read4_Revision(false, true);
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[5] && ((object)(Reader.LocalName) == (object)id37_Name && (object)(Reader.NamespaceURI) == (object)id2_Item)) {
                        // Name fills SerializedName through the same string reader the dockable
                        // window uses. A second Name child finds slot 5 set and is reported as
                        // unknown.
                        o.SerializedName = Read15_XlateString(false, true);
                        paramsRead[5] = true;
                    }
                    else {
                        UnknownNode((object)o, ":Revision, :ModifiedRev, :Name");
                    }
                }
                else {
                    UnknownNode((object)o, ":Revision, :ModifiedRev, :Name");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations5, ref readerCount5);
            }

            ReadEndElement();
            return o;
        }
    }
}
