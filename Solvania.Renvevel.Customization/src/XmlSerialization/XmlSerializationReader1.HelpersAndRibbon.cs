/*
 * Rebuilds customization objects (macros, revisions, translatable strings, accelerators, temporary
 * overrides, button groups, pop menu items, workspaces and the ribbon's panels, tabs and
 * selectors) from XML, reading through an XmlReader that stands on each element's start tag. The
 * object readers share one pattern: they check xsi:type, honour xsi:nil when nullable and read
 * attributes by name. Then ReadContentStart and ReadChildren hand each child element to the reader
 * for its kind, so the calls nest the way the elements do. Names are matched through IsName
 * against shared id strings and the id2_Item namespace, and anything unmatched goes to
 * UnknownNode. Revision elements go through ReadRevisions, whose result depends on the static
 * MenuGroup.currentFileVersion at the moment they are read.
 */
namespace Solvania.Renvevel.Customization.XmlSerialization {
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// The readers that read back what their XmlSerializationWriter1 counterparts (same number) write:
    /// revisions and strings, macros, shortcut keys and overrides, button groups, pop menu items,
    /// workspaces and the ribbon.
    /// </summary>
    internal partial class XmlSerializationReader1 : System.Xml.Serialization.XmlSerializationReader {

        /// <summary>
        /// Compares by reference, not by value: a match needs Reader.LocalName to be the very same
        /// string instance as id, and the namespace to be the id2_Item instance, so an equal string
        /// held in a separate instance does not match. It works on attributes and elements alike,
        /// wherever the reader currently stands.
        /// </summary>
        private bool IsName(string id) {
            return ((object)Reader.LocalName == (object)id) && ((object)Reader.NamespaceURI == (object)id2_Item);
        }

        /// <summary>
        /// With checkType false no xsi:type is looked at. With it true, an element without xsi:type
        /// passes, while an xsi:type naming another type or namespace throws before any attribute
        /// is read.
        /// </summary>
        private void CheckXsiType(bool checkType, string id) {
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            if (xsiType != null && (((object)xsiType.Name != (object)id) || ((object)xsiType.Namespace != (object)id2_Item)))
                throw CreateUnknownTypeException(xsiType);
        }

        /// <summary>Moves into the element's content; false (and the element skipped) when it is empty.</summary>
        private bool ReadContentStart() {
            // Callers get here after walking the attributes with MoveToNextAttribute, and this
            // puts the reader back on the element so that IsEmptyElement and ReadStartElement see
            // the element itself.
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                // A self-closing element has no end tag to consume, so Skip steps past it and the
                // caller keeps only what the attributes gave.
                Reader.Skip();
                return false;
            }
            // Consumes the start tag, then MoveToContent passes over comments, processing
            // instructions and whitespace, so the caller's loop starts on the first child or on
            // the end tag.
            Reader.ReadStartElement();
            Reader.MoveToContent();
            return true;
        }

        /// <summary>Reads the Revision and ModifiedRev elements of a versionable element.</summary>
        private bool ReadRevisions(VersionableElement o, bool[] paramsRead) {
            // paramsRead belongs to the element being read. Index 0 marks Revision as read and
            // index 1 marks ModifiedRev. A second Revision or ModifiedRev falls through to false,
            // so ReadChildren reports it through UnknownNode instead of reading it again.
            if (!paramsRead[0] && IsName(id39_Revision)) {
                // The file version decides what a Revision element means: in a file older than
                // PostRioFileVer it fills CompatibilityRevision, otherwise Revision. The static
                // version is read at this moment, so it has to hold the version of the file being
                // read.
                if (MenuGroup.currentFileVersion < PostRioFileVer) {
                    o.CompatibilityRevision = Read4_Revision(false, true);
                }
                else {
                    o.Revision = Read4_Revision(false, true);
                }
                paramsRead[0] = true;
                return true;
            }
            // ModifiedRev always goes to Revision. In a newer file holding both elements,
            // whichever comes later replaces the other; in an older file the two land in separate
            // properties.
            if (!paramsRead[1] && IsName(id40_ModifiedRev)) {
                o.Revision = Read4_Revision(false, true);
                paramsRead[1] = true;
                return true;
            }
            // False leaves the reader on the element, so the caller can go on to test its own
            // names.
            return false;
        }

        /// <summary>
        /// Matches the text exactly and case-sensitively: "Modified" gives UpdateType.Modified,
        /// while "modified" or an empty value throws an exception naming the enum type.
        /// </summary>
        private UpdateType Read3_UpdateType(string s) {
            switch (s) {
                case @"None": return UpdateType.None;
                case @"New": return UpdateType.New;
                case @"Modified": return UpdateType.Modified;
                default: throw CreateUnknownConstantException(s, typeof(UpdateType));
            }
        }

        /// <summary>
        /// Builds a Revision from attributes alone. The four version numbers go through
        /// XmlConvert.ToInt32, so a value such as "2.1", or one beyond the Int32 range, throws
        /// instead of being stored. Attributes that are absent keep the defaults of new Revision().
        /// </summary>
        private Revision Read4_Revision(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id39_Revision);
            // ReadRevisions passes isNullable false, so an xsi:nil on a revision there does not
            // yield null.
            if (isNullable && ReadNull()) return null;
            Revision o = new Revision();
            // MoveToNextAttribute visits each attribute in turn and answers false after the last,
            // leaving the reader on an attribute; ReadContentStart moves it back to the element.
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id65_MajorVersion)) o.SerializedMajorVersion = XmlConvert.ToInt32(Reader.Value);
                else if (IsName(id66_MinorVersion)) o.SerializedMinorVersion = XmlConvert.ToInt32(Reader.Value);
                else if (IsName(id67_UserVersion)) o.SerializedUserVersion = XmlConvert.ToInt32(Reader.Value);
                else if (IsName(id68_UpdateVersion)) o.SerializedUpdateVersion = XmlConvert.ToInt32(Reader.Value);
                else if (IsName(id69_UpdateType)) o.SerializedUpdateType = Read3_UpdateType(Reader.Value);
                else if (IsName(id70_UpdateSource)) o.SerializedUpdateSource = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":MajorVersion, :MinorVersion, :UserVersion, :UpdateVersion, :UpdateType, :UpdateSource");
            }
            // No children are expected here: SkipContent reports each one to UnknownNode and then
            // consumes the end tag.
            if (ReadContentStart()) SkipContent(o);
            return o;
        }

        /// <summary>Passes over the content of an element that holds attributes only.</summary>
        private void SkipContent(object o) {
            // A readChild that always answers false sends each child element to UnknownNode with
            // an empty expected list, while ReadChildren still consumes the closing tag.
            ReadChildren(o, "", () => false);
        }

        /// <summary>Reads the child elements of o, each through readChild; false from it is an element it does not know.</summary>
        private void ReadChildren(object o, string expected, System.Func<bool> readChild) {
            // The two counters are passed by reference so that CheckReaderCount can track, pass by
            // pass, whether the reader has moved forward.
            int whileIterations = 0;
            int readerCount = ReaderCount;
            // Runs until the parent's end tag, or until None when the input ends before it.
            while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None) {
                // A readChild that answers true must already have consumed its whole element, and
                // one that answers false must leave the reader where it was so that UnknownNode
                // can deal with the node. Text, CDATA and other non-element nodes go to
                // UnknownNode without readChild being asked.
                if (!(Reader.NodeType == XmlNodeType.Element && readChild()))
                    UnknownNode(o, expected);
                // Steps over whitespace and comments between siblings so that the next pass starts
                // on an element or on the end tag.
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the parent's end tag and leaves the reader on what follows the parent,
            // which is where the caller's own loop resumes.
            ReadEndElement();
        }

        /// <summary>Reads the text content of an element, with no child elements.</summary>
        private string ReadText(object o, string text) {
            int whileIterations = 0;
            int readerCount = ReaderCount;
            // Text-like nodes are gathered, and any other node goes to UnknownNode without adding
            // to the result.
            while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None) {
                if (Reader.NodeType == XmlNodeType.Text || Reader.NodeType == XmlNodeType.CDATA
                    || Reader.NodeType == XmlNodeType.Whitespace || Reader.NodeType == XmlNodeType.SignificantWhitespace) {
                    // ReadString(text, false) appends the new piece to what has been gathered,
                    // without trimming. Starting from null, <Name>Open</Name> yields "Open".
                    text = ReadString(text, false);
                }
                else {
                    UnknownNode(o, "");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the closing tag; the opening tag was already consumed by ReadContentStart.
            ReadEndElement();
            return text;
        }

        /// <summary>
        /// Reads a translatable string. xlate goes through XmlConvert.ToBoolean, which accepts
        /// "true", "false", "1" and "0" and throws on anything else, UID is kept as plain text, and
        /// the element's text becomes Text.
        /// </summary>
        private XlateString Read15_XlateString(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id62_XlateString);
            if (isNullable && ReadNull()) return null;
            XlateString o = new XlateString();
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id63_xlate)) o.xlate = XmlConvert.ToBoolean(Reader.Value);
                else if (IsName(id36_UID)) o.UID = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":xlate, :UID");
            }
            // A self-closing element leaves Text as new XlateString() set it; otherwise only text
            // nodes contribute to Text.
            if (ReadContentStart()) o.Text = ReadText(o, null);
            return o;
        }

        /// <summary>
        /// Reads the same way as Read15_XlateString, but checks against the XlateStringRef type
        /// name and fills an XlateStringRef.
        /// </summary>
        private XlateStringRef Read21_XlateStringRef(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id255_XlateStringRef);
            if (isNullable && ReadNull()) return null;
            XlateStringRef o = new XlateStringRef();
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id36_UID)) o.UID = Reader.Value;
                else if (IsName(id63_xlate)) o.xlate = XmlConvert.ToBoolean(Reader.Value);
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":UID, :xlate");
            }
            if (ReadContentStart()) o.Text = ReadText(o, null);
            return o;
        }

        /// <summary>
        /// The image is named only by its Name attribute; any content is passed over.
        /// </summary>
        private ImageName Read28_ImageName(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id64_ImageName);
            if (isNullable && ReadNull()) return null;
            ImageName o = new ImageName();
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id37_Name)) o.Name = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":Name");
            }
            if (ReadContentStart()) SkipContent(o);
            return o;
        }

        /// <summary>
        /// Maps a macro's type attribute by exact name; any value outside the fourteen listed
        /// throws.
        /// </summary>
        private MacroType Read116_MacroType(string s) {
            switch (s) {
                case @"Any": return MacroType.Any;
                case @"File": return MacroType.File;
                case @"Edit": return MacroType.Edit;
                case @"View": return MacroType.View;
                case @"Insert": return MacroType.Insert;
                case @"Format": return MacroType.Format;
                case @"Tools": return MacroType.Tools;
                case @"Draw": return MacroType.Draw;
                case @"Dimension": return MacroType.Dimension;
                case @"Modify": return MacroType.Modify;
                case @"Window": return MacroType.Window;
                case @"Help": return MacroType.Help;
                case @"Overrides": return MacroType.Overrides;
                case @"Legacy": return MacroType.Legacy;
                default: throw CreateUnknownConstantException(s, typeof(MacroType));
            }
        }

        private Macro Read119_Macro(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id44_Macro);
            if (isNullable && ReadNull()) return null;
            Macro o = new Macro();
            // One pair of flags per macro, so Revision and ModifiedRev are each accepted once
            // within this Macro, whatever other macros hold.
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id45_type)) o.type = Read116_MacroType(Reader.Value);
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":type");
            }
            // A self-closing Macro keeps only its type attribute; Tags and the serialized parts
            // stay as the constructor left them.
            if (!ReadContentStart()) return o;
            // Children may come in any order. Tags accumulate one entry per Tags element, while
            // the single-valued children overwrite, so of two Name elements the second is kept.
            // Any other child makes the lambda return false and is reported with the expected
            // list.
            ReadChildren(o, ":Revision, :ModifiedRev, :Tags, :Name, :Command, :HelpString, :SmallImage, :LargeImage, :CLICommand, :ToolTip", () => {
                // The branch is empty because ReadRevisions has already read the element by the
                // time it answers true.
                if (ReadRevisions(o, paramsRead)) { }
                else if (IsName(id46_Tags)) o.Tags.Add(Reader.ReadElementString());
                else if (IsName(id37_Name)) o.SerializedName = Read15_XlateString(false, true);
                else if (IsName(id47_Command)) o.Command = Reader.ReadElementString();
                else if (IsName(id48_HelpString)) o.SerializedHelpString = Read15_XlateString(false, true);
                else if (IsName(id49_SmallImage)) o.SerializedSmallImage = Read28_ImageName(false, true);
                else if (IsName(id50_LargeImage)) o.SerializedLargeImage = Read28_ImageName(false, true);
                else if (IsName(id51_CLICommand)) o.SerializedCLICommand = Read15_XlateString(false, true);
                else if (IsName(id52_ToolTip)) o.ToolTip = Read118_ToolTip(false, true);
                else return false;
                // True tells ReadChildren that one of the readers above consumed the element.
                return true;
            });
            return o;
        }

        /// <summary>
        /// Command name, help source and help topic are kept as text, and EnableHelp goes through
        /// XmlConvert.ToBoolean. The children give a basic translatable string and an extended
        /// content reference.
        /// </summary>
        private ToolTip Read118_ToolTip(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id52_ToolTip);
            if (isNullable && ReadNull()) return null;
            ToolTip o = new ToolTip();
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id53_CommandName)) o.CommandName = Reader.Value;
                else if (IsName(id54_EnableHelp)) o.EnableHelp = XmlConvert.ToBoolean(Reader.Value);
                else if (IsName(id55_HelpSource)) o.HelpSource = Reader.Value;
                else if (IsName(id56_HelpTopic)) o.HelpTopic = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":CommandName, :EnableHelp, :HelpSource, :HelpTopic");
            }
            // A self-closing ToolTip has neither BasicContent nor ExtendedContent set.
            if (!ReadContentStart()) return o;
            ReadChildren(o, ":BasicContent, :ExtendedContent", () => {
                if (IsName(id57_BasicContent)) o.SerializedBasicContent = Read15_XlateString(false, true);
                else if (IsName(id58_ExtendedContent)) o.ExtendedContent = Read117_ToolTipContent(false, true);
                else return false;
                return true;
            });
            return o;
        }

        /// <summary>
        /// Holds a source URI and key as attributes only; any child elements are passed over.
        /// </summary>
        private ToolTipContent Read117_ToolTipContent(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id59_ToolTipContent);
            if (isNullable && ReadNull()) return null;
            ToolTipContent o = new ToolTipContent();
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id60_UriSource)) o.UriSource = Reader.Value;
                else if (IsName(id61_SourceKey)) o.SourceKey = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":UriSource, :SourceKey");
            }
            if (ReadContentStart()) SkipContent(o);
            return o;
        }

        /// <summary>
        /// The UID attribute is stored in ElementID, as in the other versionable readers here.
        /// </summary>
        private MenuAccelerator Read13_MenuAccelerator(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id3_MenuAccelerator);
            if (isNullable && ReadNull()) return null;
            MenuAccelerator o = new MenuAccelerator();
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id36_UID)) o.ElementID = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":UID");
            }
            if (!ReadContentStart()) return o;
            // The accelerator is read by Read12_Accelerator, and a second Accelerator element
            // replaces the first.
            ReadChildren(o, ":Revision, :ModifiedRev, :Accelerator", () => {
                if (ReadRevisions(o, paramsRead)) { }
                else if (IsName(id262_Accelerator)) o.Accelerator = Read12_Accelerator(false, true);
                else return false;
                return true;
            });
            return o;
        }

        /// <summary>
        /// The key code is kept as the raw string of Code, with no conversion.
        /// </summary>
        private OverrideKey Read14_OverrideKey(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id260_OverrideKey);
            if (isNullable && ReadNull()) return null;
            OverrideKey o = new OverrideKey();
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id261_Code)) o.Code = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":Code");
            }
            if (ReadContentStart()) SkipContent(o);
            return o;
        }

        private OverrideItem Read16_OverrideItem(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id258_OverrideItem);
            if (isNullable && ReadNull()) return null;
            OverrideItem o = new OverrideItem();
            while (Reader.MoveToNextAttribute()) {
                // KeyState is stored as its raw string in SerializedKeyState.
                // Read17_TemporaryOverride then tests item.KeyState to choose a slot.
                if (IsName(id259_KeyState)) o.SerializedKeyState = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":KeyState");
            }
            if (!ReadContentStart()) return o;
            ReadChildren(o, ":MenuItem", () => {
                // A later MenuItem replaces an earlier one.
                if (IsName(id218_MenuItem)) o.MenuItem = Read8_MenuItem(false, true);
                else return false;
                return true;
            });
            return o;
        }

        private TemporaryOverride Read17_TemporaryOverride(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id5_Override);
            if (isNullable && ReadNull()) return null;
            TemporaryOverride o = new TemporaryOverride();
            // Flags for this override's own revisions; the OverrideItems read inside it carry no
            // revisions of their own here.
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id36_UID)) o.ElementID = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":UID");
            }
            if (!ReadContentStart()) return o;
            ReadChildren(o, ":Revision, :ModifiedRev, :Key, :Name, :Description, :OverrideItem", () => {
                if (ReadRevisions(o, paramsRead)) { }
                else if (IsName(id257_Key)) o.Key = Read14_OverrideKey(false, true);
                else if (IsName(id37_Name)) o.SerializedName = Read15_XlateString(false, true);
                else if (IsName(id82_Description)) o.SerializedDescription = Read15_XlateString(false, true);
                else if (IsName(id258_OverrideItem)) {
                    // Each item goes to the slot of its key state (the writer leaves out an empty slot).
                    OverrideItem item = Read16_OverrideItem(false, true);
                    // Only OverrideKeyState.Up selects UpOverride, and any other key state fills
                    // DownOverride. A second item with the same state replaces the first in that
                    // slot.
                    if (item.KeyState == OverrideKeyState.Up) o.UpOverride = item;
                    else o.DownOverride = item;
                }
                else return false;
                return true;
            });
            return o;
        }

        private ButtonItem Read18_ButtonItem(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id256_ButtonItem);
            if (isNullable && ReadNull()) return null;
            ButtonItem o = new ButtonItem();
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                // BlankLine goes through XmlConvert.ToBoolean, and the button's command comes from
                // a MenuItem child read by Read8_MenuItem.
                if (IsName(id241_BlankLine)) o.BlankLine = XmlConvert.ToBoolean(Reader.Value);
                else if (IsName(id36_UID)) o.ElementID = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":BlankLine, :UID");
            }
            if (!ReadContentStart()) return o;
            ReadChildren(o, ":Revision, :ModifiedRev, :MenuItem", () => {
                if (ReadRevisions(o, paramsRead)) { }
                else if (IsName(id218_MenuItem)) o.MenuItem = Read8_MenuItem(false, true);
                else return false;
                return true;
            });
            return o;
        }

        private ButtonGroup Read19_ButtonGroup(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id7_ButtonGroup);
            if (isNullable && ReadNull()) return null;
            ButtonGroup o = new ButtonGroup();
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id36_UID)) o.ElementID = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":UID");
            }
            if (!ReadContentStart()) return o;
            ReadChildren(o, ":Revision, :ModifiedRev, :Alias, :ButtonItem", () => {
                if (ReadRevisions(o, paramsRead)) { }
                else if (IsName(id155_Alias)) o.Aliases.Add(Reader.ReadElementString());
                else if (IsName(id256_ButtonItem)) {
                    // ButtonItems is created with the group as its owner only when the first
                    // ButtonItem child appears. A group without one keeps whatever ButtonItems the
                    // constructor set, and later items are appended in document order.
                    if (o.ButtonItems == null) o.ButtonItems = new ButtonItemCollection(o);
                    o.ButtonItems.Add(Read18_ButtonItem(false, true));
                }
                else return false;
                return true;
            });
            return o;
        }

        private PopMenuItem Read22_PopMenuItem(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id249_PopMenuItem);
            if (isNullable && ReadNull()) return null;
            PopMenuItem o = new PopMenuItem();
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                // IsSeparator and hasDiesel go through XmlConvert.ToBoolean, while UID and Loader
                // are kept as text.
                if (IsName(id216_IsSeparator)) o.IsSeparator = XmlConvert.ToBoolean(Reader.Value);
                else if (IsName(id248_hasDiesel)) o.HasDiesel = XmlConvert.ToBoolean(Reader.Value);
                else if (IsName(id36_UID)) o.ElementID = Reader.Value;
                else if (IsName(id214_Loader)) o.Loader = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":IsSeparator, :hasDiesel, :UID, :Loader");
            }
            if (!ReadContentStart()) return o;
            ReadChildren(o, ":Revision, :ModifiedRev, :NameRef, :MenuItem", () => {
                if (ReadRevisions(o, paramsRead)) { }
                else if (IsName(id254_NameRef)) o.SerializedNameRef = Read21_XlateStringRef(false, true);
                else if (IsName(id218_MenuItem)) o.MenuItem = Read8_MenuItem(false, true);
                else return false;
                return true;
            });
            return o;
        }

        private PopMenuRef Read23_PopMenuRef(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id250_PopMenuRef);
            if (isNullable && ReadNull()) return null;
            PopMenuRef o = new PopMenuRef();
            bool[] paramsRead = new bool[2];
            while (Reader.MoveToNextAttribute()) {
                // pUID fills MenuReference and UID fills ElementID, so the two values are kept
                // apart.
                if (IsName(id131_pUID)) o.MenuReference = Reader.Value;
                else if (IsName(id36_UID)) o.ElementID = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":pUID, :UID");
            }
            if (!ReadContentStart()) return o;
            ReadChildren(o, ":Revision, :ModifiedRev", () => {
                // Only revisions are allowed as children. ReadRevisions' answer is returned as it
                // is, so any other child is reported.
                return ReadRevisions(o, paramsRead);
            });
            return o;
        }

        private WorkspaceRoot Read115_WorkspaceRoot(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id33_WorkspaceRoot);
            if (isNullable && ReadNull()) return null;
            WorkspaceRoot o = new WorkspaceRoot();
            while (Reader.MoveToNextAttribute()) {
                // WorkspaceRoot takes no attributes: any attribute other than a namespace
                // declaration is reported, with no expected list.
                if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o);
            }
            if (!ReadContentStart()) return o;
            ReadChildren(o, ":WorkspaceConfigRoot, :Workspace", () => {
                // WorkspaceConfigRoot is read by Read94_Item and assigned, so a later one replaces
                // an earlier one, while each Workspace is appended to Workspaces in order.
                if (IsName(id71_WorkspaceConfigRoot)) o.WorkspaceConfigurations = Read94_Item(false, true);
                else if (IsName(id72_Workspace)) o.Workspaces.Add(Read114_Workspace(false, true));
                else return false;
                return true;
            });
            return o;
        }

        /// <summary>
        /// The ribbon enum readers below work like Read3_UpdateType: an exact, case-sensitive match
        /// to a member name, otherwise an exception naming the enum type.
        /// </summary>
        private RibbonButtonStyle Read37_RibbonButtonStyle(string s) {
            switch (s) {
                case @"LargeWithText": return RibbonButtonStyle.LargeWithText;
                case @"LargeWithHorizontalText": return RibbonButtonStyle.LargeWithHorizontalText;
                case @"SmallWithText": return RibbonButtonStyle.SmallWithText;
                case @"SmallWithoutText": return RibbonButtonStyle.SmallWithoutText;
                case @"LargeWithoutText": return RibbonButtonStyle.LargeWithoutText;
                default: throw CreateUnknownConstantException(s, typeof(RibbonButtonStyle));
            }
        }

        private RibbonSplitButtonListStyle Read43_RibbonSplitButtonListStyle(string s) {
            switch (s) {
                case @"Icon": return RibbonSplitButtonListStyle.Icon;
                case @"IconText": return RibbonSplitButtonListStyle.IconText;
                case @"Descriptive": return RibbonSplitButtonListStyle.Descriptive;
                default: throw CreateUnknownConstantException(s, typeof(RibbonSplitButtonListStyle));
            }
        }

        private GalleryDisplayMode Read81_GalleryDisplayMode(string s) {
            switch (s) {
                case @"Window": return GalleryDisplayMode.Window;
                case @"ComboBox": return GalleryDisplayMode.ComboBox;
                case @"LargeButton": return GalleryDisplayMode.LargeButton;
                case @"StandardButton": return GalleryDisplayMode.StandardButton;
                default: throw CreateUnknownConstantException(s, typeof(GalleryDisplayMode));
            }
        }

        private DefaultDisplay Read85_DefaultDisplay(string s) {
            switch (s) {
                case @"DoNotAddToWorkspace": return DefaultDisplay.DoNotAddToWorkspace;
                case @"AddToWorkspace": return DefaultDisplay.AddToWorkspace;
                default: throw CreateUnknownConstantException(s, typeof(DefaultDisplay));
            }
        }

        private TabWorkspaceBehavior Read86_TabWorkspaceBehavior(string s) {
            switch (s) {
                case @"AddTabOnly": return TabWorkspaceBehavior.AddTabOnly;
                case @"MergeTabOnly": return TabWorkspaceBehavior.MergeTabOnly;
                case @"MergeOrAddTab": return TabWorkspaceBehavior.MergeOrAddTab;
                default: throw CreateUnknownConstantException(s, typeof(TabWorkspaceBehavior));
            }
        }

        private ContextualTabDisplayType Read87_ContextualTabDisplayType(string s) {
            switch (s) {
                case @"Full": return ContextualTabDisplayType.Full;
                case @"Merged": return ContextualTabDisplayType.Merged;
                case @"FullWithoutFocus": return ContextualTabDisplayType.FullWithoutFocus;
                default: throw CreateUnknownConstantException(s, typeof(ContextualTabDisplayType));
            }
        }

        private RibbonPanelResizeStyle Read88_RibbonPanelResizeStyle(string s) {
            switch (s) {
                case @"Default": return RibbonPanelResizeStyle.Default;
                case @"NoCollapse": return RibbonPanelResizeStyle.NoCollapse;
                case @"CollapseLast": return RibbonPanelResizeStyle.CollapseLast;
                default: throw CreateUnknownConstantException(s, typeof(RibbonPanelResizeStyle));
            }
        }

        /// <summary>Reads the content of a ribbon item that holds only its revisions.</summary>
        private T ReadRibbonItemContent<T>(T o) where T : RibbonItem {
            // Returns o so that the attribute readers can end with a single call. A self-closing
            // element returns at once. Otherwise only Revision and ModifiedRev are accepted, once
            // each, and any other child goes to UnknownNode.
            if (!ReadContentStart()) return o;
            // The flags are created per call, so the once-only rule applies to this item alone.
            bool[] paramsRead = new bool[2];
            ReadChildren(o, ":Revision, :ModifiedRev", () => {
                return ReadRevisions(o, paramsRead);
            });
            return o;
        }

        private RibbonButton Read40_RibbonButton(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id170_RibbonButton);
            if (isNullable && ReadNull()) return null;
            RibbonButton o = new RibbonButton();
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id36_UID)) o.ElementID = Reader.Value;
                else if (IsName(id146_Id)) o.Id = Reader.Value;
                else if (IsName(id147_Text)) o.Text = Reader.Value;
                else if (IsName(id171_ButtonStyle)) o.ButtonStyle = Read37_RibbonButtonStyle(Reader.Value);
                else if (IsName(id172_MenuMacroID)) o.MenuMacroID = Reader.Value;
                else if (IsName(id151_KeyTip)) o.KeyTip = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":UID, :Id, :Text, :ButtonStyle, :MenuMacroID, :KeyTip");
            }
            if (!ReadContentStart()) return o;
            bool[] paramsRead = new bool[2];
            // Besides the revisions, only GroupName is allowed; it is a translatable string read
            // by Read15_XlateString, and a later one wins.
            ReadChildren(o, ":Revision, :ModifiedRev, :GroupName", () => {
                if (ReadRevisions(o, paramsRead)) { }
                else if (IsName(id173_GroupName)) o.SerializedGroupName = Read15_XlateString(false, true);
                else return false;
                return true;
            });
            return o;
        }

        /// <summary>The attributes a RibbonControl and a RibbonGalleryControl share.</summary>
        private bool ReadRibbonControlAttribute(RibbonControl o) {
            if (IsName(id36_UID)) o.ElementID = Reader.Value;
            else if (IsName(id146_Id)) o.Id = Reader.Value;
            else if (IsName(id147_Text)) o.Text = Reader.Value;
            else if (IsName(id175_MinWidth)) o.MinWidth = XmlConvert.ToDouble(Reader.Value);
            else if (IsName(id176_MaxWidth)) o.MaxWidth = XmlConvert.ToDouble(Reader.Value);
            else if (IsName(id151_KeyTip)) o.KeyTip = Reader.Value;
            else if (IsName(id49_SmallImage)) o.SmallImage = Reader.Value;
            else if (IsName(id50_LargeImage)) o.LargeImage = Reader.Value;
            else return false;
            return true;
        }

        private RibbonControl Read47_RibbonControl(bool isNullable, bool checkType) {
            // xsi:type is resolved by hand here instead of through CheckXsiType, because an
            // element read as a RibbonControl may declare itself a RibbonGalleryControl.
            System.Xml.XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            // When xsi:type names RibbonGalleryControl, the whole element, attributes included, is
            // read by Read82_RibbonGalleryControl. checkType goes over as false because the type
            // is already settled, and isNullable is passed on so the nil check happens there.
            if (xsiType != null && (object)xsiType.Name == (object)id168_RibbonGalleryControl && (object)xsiType.Namespace == (object)id2_Item)
                return Read82_RibbonGalleryControl(isNullable, false);
            // Any other xsi:type throws. With no xsi:type, or one naming RibbonControl itself, a
            // plain RibbonControl is read.
            if (xsiType != null && (((object)xsiType.Name != (object)id167_RibbonControl) || ((object)xsiType.Namespace != (object)id2_Item)))
                throw CreateUnknownTypeException(xsiType);
            if (isNullable && ReadNull()) return null;
            RibbonControl o = new RibbonControl();
            while (Reader.MoveToNextAttribute()) {
                // Attributes that the shared helper does not take, apart from namespace
                // declarations, are reported.
                if (!ReadRibbonControlAttribute(o) && !IsXmlnsAttribute(Reader.Name))
                    UnknownNode(o, ":UID, :Id, :Text, :MinWidth, :MaxWidth, :KeyTip, :SmallImage, :LargeImage");
            }
            return ReadRibbonItemContent(o);
        }

        private RibbonGalleryControl Read82_RibbonGalleryControl(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id168_RibbonGalleryControl);
            if (isNullable && ReadNull()) return null;
            RibbonGalleryControl o = new RibbonGalleryControl();
            while (Reader.MoveToNextAttribute()) {
                // The shared attributes are tried first; DisplayMode is the one the gallery adds,
                // and an unknown mode throws.
                if (ReadRibbonControlAttribute(o)) { }
                else if (IsName(id177_DisplayMode)) o.DisplayMode = Read81_GalleryDisplayMode(Reader.Value);
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":UID, :Id, :Text, :MinWidth, :MaxWidth, :KeyTip, :SmallImage, :LargeImage, :DisplayMode");
            }
            return ReadRibbonItemContent(o);
        }

        private RibbonDataBoundDropDown Read48_RibbonDataBoundDropDown(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id169_RibbonDataBoundDropDown);
            if (isNullable && ReadNull()) return null;
            RibbonDataBoundDropDown o = new RibbonDataBoundDropDown();
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id36_UID)) o.ElementID = Reader.Value;
                else if (IsName(id146_Id)) o.Id = Reader.Value;
                else if (IsName(id147_Text)) o.Text = Reader.Value;
                else if (IsName(id49_SmallImage)) o.SmallImage = Reader.Value;
                else if (IsName(id50_LargeImage)) o.LargeImage = Reader.Value;
                else if (IsName(id174_ListStyle)) o.ListStyle = Read43_RibbonSplitButtonListStyle(Reader.Value);
                else if (IsName(id171_ButtonStyle)) o.ButtonStyle = Read37_RibbonButtonStyle(Reader.Value);
                else if (IsName(id151_KeyTip)) o.KeyTip = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":UID, :Id, :Text, :SmallImage, :LargeImage, :ListStyle, :ButtonStyle, :KeyTip");
            }
            return ReadRibbonItemContent(o);
        }

        private RibbonPanelBreak Read76_RibbonPanelBreak(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id160_RibbonPanelBreak);
            if (isNullable && ReadNull()) return null;
            RibbonPanelBreak o = new RibbonPanelBreak();
            while (Reader.MoveToNextAttribute()) {
                // A panel break carries only UID and Id, then its revisions.
                if (IsName(id36_UID)) o.ElementID = Reader.Value;
                else if (IsName(id146_Id)) o.Id = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":UID, :Id");
            }
            return ReadRibbonItemContent(o);
        }

        private RibbonRow Read83_RibbonRow(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id159_RibbonRow);
            if (isNullable && ReadNull()) return null;
            RibbonRow o = new RibbonRow();
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id36_UID)) o.ElementID = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":UID");
            }
            if (!ReadContentStart()) return o;
            // The collection is fetched once and each item child is appended to it, so the row
            // keeps the item order of the file.
            RibbonItemCollection items = o.Items;
            bool[] paramsRead = new bool[2];
            // The nine item kinds may appear mixed and repeated. RibbonRowPanel, command, split,
            // toggle and separator items are read by their own readers.
            ReadChildren(o, ":Revision, :ModifiedRev, :RibbonGalleryControl, :RibbonControl, :RibbonRowPanel, :RibbonDataBoundDropDown, :RibbonButton, :RibbonSeparator, :RibbonCommandButton, :RibbonSplitButton, :RibbonToggleButton", () => {
                if (ReadRevisions(o, paramsRead)) { }
                else if (IsName(id168_RibbonGalleryControl)) items.Add(Read82_RibbonGalleryControl(false, true));
                else if (IsName(id167_RibbonControl)) items.Add(Read47_RibbonControl(false, true));
                else if (IsName(id166_RibbonRowPanel)) items.Add(Read80_RibbonRowPanel(false, true));
                else if (IsName(id169_RibbonDataBoundDropDown)) items.Add(Read48_RibbonDataBoundDropDown(false, true));
                else if (IsName(id170_RibbonButton)) items.Add(Read40_RibbonButton(false, true));
                else if (IsName(id164_RibbonSeparator)) items.Add(Read45_RibbonSeparator(false, true));
                else if (IsName(id163_RibbonCommandButton)) items.Add(Read39_RibbonCommandButton(false, true));
                else if (IsName(id162_RibbonSplitButton)) items.Add(Read46_RibbonSplitButton(false, true));
                else if (IsName(id165_RibbonToggleButton)) items.Add(Read38_RibbonToggleButton(false, true));
                else return false;
                return true;
            });
            return o;
        }

        private RibbonPanelSource Read84_RibbonPanelSource(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id141_RibbonPanelSource);
            if (isNullable && ReadNull()) return null;
            RibbonPanelSource o = new RibbonPanelSource();
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id36_UID)) o.ElementID = Reader.Value;
                else if (IsName(id147_Text)) o.Text = Reader.Value;
                else if (IsName(id148_HiddenInEditor)) o.IsHiddenInEditor = XmlConvert.ToBoolean(Reader.Value);
                else if (IsName(id151_KeyTip)) o.KeyTip = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":UID, :Text, :HiddenInEditor, :KeyTip");
            }
            if (!ReadContentStart()) return o;
            RibbonItemCollection items = o.Items;
            bool[] paramsRead = new bool[2];
            // Panel breaks and rows share Items in file order. Name and DialogBoxLauncher are
            // single-valued, so a later one wins, while Aliases collects each Alias.
            ReadChildren(o, ":Revision, :ModifiedRev, :Name, :DialogBoxLauncher, :Alias, :RibbonPanelBreak, :RibbonRow", () => {
                if (ReadRevisions(o, paramsRead)) { }
                else if (IsName(id37_Name)) o.SerializedName = Read15_XlateString(false, true);
                else if (IsName(id158_DialogBoxLauncher)) o.DialogBoxLauncher = Read75_RibbonDialogBoxLauncher(false, true);
                else if (IsName(id155_Alias)) o.Aliases.Add(Reader.ReadElementString());
                else if (IsName(id160_RibbonPanelBreak)) items.Add(Read76_RibbonPanelBreak(false, true));
                else if (IsName(id159_RibbonRow)) items.Add(Read83_RibbonRow(false, true));
                else return false;
                return true;
            });
            return o;
        }

        private RibbonPanelSourceReference Read89_RibbonPanelSourceReference(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id156_RibbonPanelSourceReference);
            if (isNullable && ReadNull()) return null;
            RibbonPanelSourceReference o = new RibbonPanelSourceReference();
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id36_UID)) o.ElementID = Reader.Value;
                else if (IsName(id102_PanelId)) o.PanelId = Reader.Value;
                else if (IsName(id157_ResizeStyle)) o.ResizeStyle = Read88_RibbonPanelResizeStyle(Reader.Value);
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":UID, :PanelId, :ResizeStyle");
            }
            return ReadRibbonItemContent(o);
        }

        private RibbonTabSource Read90_RibbonTabSource(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id143_RibbonTabSource);
            if (isNullable && ReadNull()) return null;
            RibbonTabSource o = new RibbonTabSource();
            while (Reader.MoveToNextAttribute()) {
                if (IsName(id147_Text)) o.Text = Reader.Value;
                else if (IsName(id36_UID)) o.ElementID = Reader.Value;
                else if (IsName(id151_KeyTip)) o.KeyTip = Reader.Value;
                else if (IsName(id152_DefaultDisplay)) o.DefaultDisplay = Read85_DefaultDisplay(Reader.Value);
                else if (IsName(id153_WorkspaceBehavior)) o.WorkspaceBehavior = Read86_TabWorkspaceBehavior(Reader.Value);
                else if (IsName(id154_DisplayType)) o.DisplayType = Read87_ContextualTabDisplayType(Reader.Value);
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":Text, :UID, :KeyTip, :DefaultDisplay, :WorkspaceBehavior, :DisplayType");
            }
            if (!ReadContentStart()) return o;
            bool[] paramsRead = new bool[2];
            ReadChildren(o, ":Revision, :ModifiedRev, :Name, :Alias, :RibbonPanelSourceReference", () => {
                if (ReadRevisions(o, paramsRead)) { }
                else if (IsName(id37_Name)) o.SerializedName = Read15_XlateString(false, true);
                else if (IsName(id155_Alias)) o.Aliases.Add(Reader.ReadElementString());
                else if (IsName(id156_RibbonPanelSourceReference)) o.Items.Add(Read89_RibbonPanelSourceReference(false, true));
                else return false;
                return true;
            });
            return o;
        }

        private RibbonTabSelector Read91_RibbonTabSelector(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id145_RibbonTabSelector);
            if (isNullable && ReadNull()) return null;
            RibbonTabSelector o = new RibbonTabSelector();
            while (Reader.MoveToNextAttribute()) {
                // Rule and Tabs are stored as raw strings; neither is parsed here.
                if (IsName(id149_Rule)) o.Rule = Reader.Value;
                else if (IsName(id36_UID)) o.ElementID = Reader.Value;
                else if (IsName(id150_Tabs)) o.RibbonSelectorTabs = Reader.Value;
                else if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o, ":Rule, :UID, :Tabs");
            }
            return ReadRibbonItemContent(o);
        }

        private RibbonRoot Read92_RibbonRoot(bool isNullable, bool checkType) {
            CheckXsiType(checkType, id32_RibbonRoot);
            if (isNullable && ReadNull()) return null;
            RibbonRoot o = new RibbonRoot();
            while (Reader.MoveToNextAttribute()) {
                // RibbonRoot takes no attributes: any attribute other than a namespace declaration
                // is reported, with no expected list.
                if (!IsXmlnsAttribute(Reader.Name)) UnknownNode(o);
            }
            if (!ReadContentStart()) return o;
            ReadChildren(o, ":RibbonPanelSourceCollection, :RibbonTabSourceCollection, :RibbonTabSelectors", () => {
                if (IsName(id140_RibbonPanelSourceCollection)) {
                    // Each wrapper is read whole by ReadList with isNullable true, so an item
                    // marked xsi:nil yields null and is dropped. Items are appended to the
                    // existing collections, so two RibbonPanelSourceCollection wrappers add up
                    // instead of one replacing the other.
                    foreach (RibbonPanelSource item in ReadList(id141_RibbonPanelSource, () => Read84_RibbonPanelSource(true, true)))
                        o.RibbonPanelSources.Add(item);
                }
                else if (IsName(id142_RibbonTabSourceCollection)) {
                    foreach (RibbonTabSource item in ReadList(id143_RibbonTabSource, () => Read90_RibbonTabSource(true, true)))
                        o.RibbonTabSources.Add(item);
                }
                else if (IsName(id144_RibbonTabSelectors)) {
                    foreach (RibbonTabSelector item in ReadList(id145_RibbonTabSelector, () => Read91_RibbonTabSelector(true, true)))
                        o.RibbonTabSelectors.Add(item);
                }
                else return false;
                return true;
            });
            return o;
        }

        /// <summary>Reads a wrapper element whose children, named by id, each read through readItem.</summary>
        private System.Collections.Generic.List<T> ReadList<T>(string id, System.Func<T> readItem) where T : class {
            // A fresh list for each wrapper; an empty or self-closing wrapper returns it with no
            // items.
            var list = new System.Collections.Generic.List<T>();
            // The wrapper's attributes are walked past without being checked or reported, unlike
            // in the object readers.
            while (Reader.MoveToNextAttribute()) { }
            if (!ReadContentStart()) return list;
            // UnknownNode gets null as the object, since the wrapper has no object of its own, and
            // ":" + id as the expected name.
            ReadChildren(null, ":" + id, () => {
                // A child with another name returns false before readItem is called, leaving the
                // element for UnknownNode.
                if (!IsName(id)) return false;
                T item = readItem();
                // readItem may return null for a nil element when its reader is called as
                // nullable. Such entries are left out, so the list can hold fewer items than the
                // wrapper has children.
                if (item != null) list.Add(item);
                return true;
            });
            return list;
        }
    }
}
