/*
 * Reads a workspace customization element from XML into a Workspace object, then works down
 * through its ribbon root, its tab references and their panel references. Each reader method first
 * checks an optional xsi:type and xsi:nil, then builds the object and fills it from its
 * attributes. It then loops over the child elements, passing nested ones to the next reader down
 * (Read114, Read113, Read112, Read111) or to element readers defined elsewhere in the class. A
 * per-method bool array records which single-valued members were already read, so a repeated one
 * is reported as unknown instead of overwriting the first. The Revision handling in all four
 * readers depends on the static MenuGroup.currentFileVersion being set before reading starts, and
 * the string-to-enum helpers at the end throw on any value they do not list.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization.XmlSerialization
{
    internal partial class XmlSerializationReader1 : System.Xml.Serialization.XmlSerializationReader
    {
        /// <summary>
        /// Expects the reader to be on the start of a workspace element and leaves it past that
        /// element's end tag, or past the element itself if it is self-closing. isNullable lets an
        /// xsi:nil element come back as null, and checkType turns on the xsi:type check.
        /// </summary>
        private Workspace Read114_Workspace(bool isNullable, bool checkType)
        {
            // With checkType false, xsi:type is never read, so any xsi:type on the element is
            // ignored rather than rejected.
            XmlQualifiedName at = checkType ? GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                // ReadNull is true only when the element carries xsi:nil="true". In that case it
                // also consumes the element, so the null return further down leaves the reader
                // already past it.
                flag = ReadNull();
            }
            if (checkType && !(at == null))
            {
                // The casts make this a reference comparison, so a name only matches when it is
                // the very string object held in the id field. Only id72_Workspace in the id2_Item
                // namespace is accepted: an xsi:type naming any other type throws before an object
                // is built.
                if ((object)at.Name != (object)id72_Workspace || (object)at.Namespace != (object)id2_Item)
                {
                    throw CreateUnknownTypeException(at);
                }
            }
            // The nil check comes after the type check, so a nil element whose xsi:type does not
            // match still throws instead of returning null.
            if (flag)
            {
                return null;
            }

            Workspace workspace;
            try
            {
                // Passing NonPublic lets a non-public parameterless constructor be used. If there
                // is no parameterless constructor, the MissingMethodException becomes the
                // inaccessible-constructor error below, which ends the whole read.
                workspace = (Workspace)Activator.CreateInstance(typeof(Workspace), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            catch (MissingMethodException)
            {
                throw CreateInaccessibleConstructorException("global::Solvania.Renvevel.Customization.Workspace");
            }
            catch (System.Security.SecurityException)
            {
                throw CreateCtorHasSecurityException("global::Solvania.Renvevel.Customization.Workspace");
            }
            // The values of these property reads are thrown away; only the getters run.
            _ = workspace.WorkspacePopMenus;
            _ = workspace.WorkspaceToolbars;
            // Of the four collections, only the quick access toolbar one is created here when
            // missing. The pop menu, toolbar and dockable window collections are used as the
            // object provides them, and if one is null its root element is later skipped whole.
            if (workspace.WorkspaceQuickAccessToolbars == null)
            {
                workspace.WorkspaceQuickAccessToolbars = (WorkspaceQuickAccessToolbarCollection)Activator.CreateInstance(typeof(WorkspaceQuickAccessToolbarCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            _ = workspace.WorkspaceQuickAccessToolbars;
            _ = workspace.DockableWindows;
            // Flag indexes are 0 Revision, 1 ModifiedRev, 2 to 11 the ten attributes in the order
            // tested below, 12 Name, 13 Description and 18 WSRibbonRoot. Once a flag is set, a
            // second occurrence falls through to UnknownNode. For example, with two Name elements
            // the first value is kept and the second is reported and skipped. The collection roots
            // have no flag, so several WSPopRoot elements all append to the same collection.
            bool[] array = new bool[19];
            // Attributes are matched by name rather than position, so their order in the XML does
            // not matter.
            while (Reader.MoveToNextAttribute())
            {
                if (!array[2] && (object)Reader.LocalName == (object)id36_UID && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    workspace.ElementID = Reader.Value;
                    array[2] = true;
                }
                else if (!array[3] && (object)Reader.LocalName == (object)id73_StartOn && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    // The three toggle readers are defined elsewhere in the class; each turns the
                    // raw attribute text into the property's value.
                    workspace.StartOn = Read95_ModelLayoutIgnoreToggle(Reader.Value);
                    array[3] = true;
                }
                else if (!array[4] && (object)Reader.LocalName == (object)id74_ScrollBars && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    workspace.ScrollBars = Read96_OnOffIgnoreToggle(Reader.Value);
                    array[4] = true;
                }
                else if (!array[5] && (object)Reader.LocalName == (object)id75_ScreenMenus && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    workspace.ScreenMenus = Read96_OnOffIgnoreToggle(Reader.Value);
                    array[5] = true;
                }
                else if (!array[6] && (object)Reader.LocalName == (object)id76_StatusBar && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    workspace.StatusBar = Read97_Item(Reader.Value);
                    array[6] = true;
                }
                else if (!array[7] && (object)Reader.LocalName == (object)id77_NavigationBar && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    workspace.NavigationBar = Read96_OnOffIgnoreToggle(Reader.Value);
                    array[7] = true;
                }
                else if (!array[8] && (object)Reader.LocalName == (object)id78_MenuBar && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    workspace.MenuBar = Read98_MenuBarToggle(Reader.Value);
                    array[8] = true;
                }
                else if (!array[9] && (object)Reader.LocalName == (object)id79_LayoutModelTabs && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    workspace.LayoutModelTabs = Read96_OnOffIgnoreToggle(Reader.Value);
                    array[9] = true;
                }
                else if (!array[10] && (object)Reader.LocalName == (object)id80_DefaultWorkspace && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    // XmlConvert.ToBoolean accepts true, false, 1 or 0 and throws FormatException
                    // for anything else, which aborts the whole workspace read.
                    workspace.SerializedDefaultWorkspace = XmlConvert.ToBoolean(Reader.Value);
                    array[10] = true;
                }
                else if (!array[11] && (object)Reader.LocalName == (object)id81_Script && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    workspace.Script = Reader.Value;
                    array[11] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(workspace, ":UID, :StartOn, :ScrollBars, :ScreenMenus, :StatusBar, :NavigationBar, :MenuBar, :LayoutModelTabs, :DefaultWorkspace, :Script");
                }
            }
            // Moves back from the last attribute to the element node, so that IsEmptyElement
            // describes the element itself.
            Reader.MoveToElement();
            // A self-closing element is skipped and returned with only its attribute values set;
            // its collections stay as construction left them.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return workspace;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // whileIterations and readerCount feed CheckReaderCount, which stops the loop with an
            // error if an iteration no longer moves the reader, instead of spinning forever.
            int whileIterations = 0;
            int readerCount = ReaderCount;
            // Testing for None ends the loop at the end of input, so a truncated document cannot
            // keep the loop running.
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!array[0] && (object)Reader.LocalName == (object)id39_Revision && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        // Where a Revision element goes depends on the file version. For files
                        // older than PostRioFileVer it goes to CompatibilityRevision, otherwise to
                        // Revision. ModifiedRev always writes Revision. So in an older file
                        // Revision and ModifiedRev fill separate properties, while in a newer file
                        // with both elements whichever comes later wins.
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                        {
                            workspace.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else
                        {
                            workspace.Revision = Read4_Revision(false, true);
                        }
                        array[0] = true;
                    }
                    else if (!array[1] && (object)Reader.LocalName == (object)id40_ModifiedRev && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        workspace.Revision = Read4_Revision(false, true);
                        array[1] = true;
                    }
                    else if (!array[12] && (object)Reader.LocalName == (object)id37_Name && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        // Name and Description go through Read15_XlateString as non-nullable, into
                        // the Serialized-prefixed properties rather than directly into the Name
                        // and Description values.
                        workspace.SerializedName = Read15_XlateString(false, true);
                        array[12] = true;
                    }
                    else if (!array[13] && (object)Reader.LocalName == (object)id82_Description && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        workspace.SerializedDescription = Read15_XlateString(false, true);
                        array[13] = true;
                    }
                    else if ((object)Reader.LocalName == (object)id83_WSPopRoot && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        // A root element marked xsi:nil is consumed and leaves the existing
                        // collection as it was; it does not clear it.
                        if (!ReadNull())
                        {
                            WorkspacePopMenuCollection wspoproot = workspace.WorkspacePopMenus;
                            // When there is no collection, or the root is self-closing, the whole
                            // subtree is skipped, so any children it has are dropped without being
                            // reported.
                            if (wspoproot == null || Reader.IsEmptyElement)
                            {
                                Reader.Skip();
                            }
                            else
                            {
                                // Steps inside the root; its children are read until the matching
                                // end tag, which ReadEndElement consumes after the loop.
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations2 = 0;
                                int readerCount2 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        if ((object)Reader.LocalName == (object)id84_WSPop && (object)Reader.NamespaceURI == (object)id2_Item)
                                        {
                                            if (wspoproot == null)
                                            {
                                                Reader.Skip();
                                            }
                                            else
                                            {
                                                // Read99_WorkspacePopMenu is called as nullable, so
                                                // a WSPop child marked xsi:nil yields null, and that
                                                // null is passed to Add.
                                                wspoproot.Add(Read99_WorkspacePopMenu(true, true));
                                            }
                                        }
                                        else
                                        {
                                            // A foreign element inside the root is reported and
                                            // skipped, and the loop carries on with the next
                                            // child.
                                            UnknownNode(null, ":WSPop");
                                        }
                                    }
                                    else
                                    {
                                        // Text, comments and other non-element nodes inside the
                                        // root are passed to UnknownNode too.
                                        UnknownNode(null, ":WSPop");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations2, ref readerCount2);
                                }
                                // Consumes the root's end tag so that the outer workspace loop
                                // resumes at the next sibling element.
                                ReadEndElement();
                            }
                        }
                    }
                    else if ((object)Reader.LocalName == (object)id85_WSToolbarRoot && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        if (!ReadNull())
                        {
                            // Toolbars follow the same pattern as pop menus: a null collection or
                            // an empty root skips the subtree, and each WSToolbar child is read as
                            // nullable and appended.
                            WorkspaceToolbarCollection wstoolbarroot = workspace.WorkspaceToolbars;
                            if (wstoolbarroot == null || Reader.IsEmptyElement)
                            {
                                Reader.Skip();
                            }
                            else
                            {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations3 = 0;
                                int readerCount3 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        if ((object)Reader.LocalName == (object)id86_WSToolbar && (object)Reader.NamespaceURI == (object)id2_Item)
                                        {
                                            if (wstoolbarroot == null)
                                            {
                                                Reader.Skip();
                                            }
                                            else
                                            {
                                                wstoolbarroot.Add(Read100_WorkspaceToolbar(true, true));
                                            }
                                        }
                                        else
                                        {
                                            UnknownNode(null, ":WSToolbar");
                                        }
                                    }
                                    else
                                    {
                                        UnknownNode(null, ":WSToolbar");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations3, ref readerCount3);
                                }
                                ReadEndElement();
                            }
                        }
                    }
                    else if ((object)Reader.LocalName == (object)id87_WSQuickAccessToolbarRoot && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        if (!ReadNull())
                        {
                            // Because the collection is created here whenever it is missing, this
                            // root, unlike the other three, is never skipped for lack of a
                            // collection; only a self-closing root is skipped.
                            if (workspace.WorkspaceQuickAccessToolbars == null)
                            {
                                workspace.WorkspaceQuickAccessToolbars = (WorkspaceQuickAccessToolbarCollection)Activator.CreateInstance(typeof(WorkspaceQuickAccessToolbarCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
                            }
                            WorkspaceQuickAccessToolbarCollection wsquickaccesstoobarroot = workspace.WorkspaceQuickAccessToolbars;
                            if (Reader.IsEmptyElement)
                            {
                                Reader.Skip();
                            }
                            else
                            {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations4 = 0;
                                int readerCount4 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        if ((object)Reader.LocalName == (object)id88_WSQuickAccessToolbarReference && (object)Reader.NamespaceURI == (object)id2_Item)
                                        {
                                            if (wsquickaccesstoobarroot == null)
                                            {
                                                Reader.Skip();
                                            }
                                            else
                                            {
                                                // Each child element is read as nullable and
                                                // appended in document order.
                                                wsquickaccesstoobarroot.Add(Read102_WorkspaceQuickAccessToolbar(true, true));
                                            }
                                        }
                                        else
                                        {
                                            UnknownNode(null, ":WSQuickAccessToolbarReference");
                                        }
                                    }
                                    else
                                    {
                                        UnknownNode(null, ":WSQuickAccessToolbarReference");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations4, ref readerCount4);
                                }
                                ReadEndElement();
                            }
                        }
                    }
                    else if ((object)Reader.LocalName == (object)id89_WSESWRoot && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        if (!ReadNull())
                        {
                            // Dockable windows use the same pattern, with a null collection or an
                            // empty root skipping all the WSESW children.
                            WorkspaceDockableWindowCollection wsdockablewindowroot = workspace.DockableWindows;
                            if (wsdockablewindowroot == null || Reader.IsEmptyElement)
                            {
                                Reader.Skip();
                            }
                            else
                            {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations5 = 0;
                                int readerCount5 = ReaderCount;
                                while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
                                {
                                    if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                                    {
                                        if ((object)Reader.LocalName == (object)id90_WSESW && (object)Reader.NamespaceURI == (object)id2_Item)
                                        {
                                            if (wsdockablewindowroot == null)
                                            {
                                                Reader.Skip();
                                            }
                                            else
                                            {
                                                wsdockablewindowroot.Add(Read106_WorkspaceDockableWindow(true, true));
                                            }
                                        }
                                        else
                                        {
                                            UnknownNode(null, ":WSESW");
                                        }
                                    }
                                    else
                                    {
                                        UnknownNode(null, ":WSESW");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations5, ref readerCount5);
                                }
                                ReadEndElement();
                            }
                        }
                    }
                    else if (!array[18] && (object)Reader.LocalName == (object)id91_WSRibbonRoot && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        // The ribbon root is single-valued and read as non-nullable.
                        // Read113_WSRibbonRoot consumes the whole element, including its end tag,
                        // and a second WSRibbonRoot is reported as unknown.
                        workspace.WorkspaceRibbonRoot = Read113_WSRibbonRoot(false, true);
                        array[18] = true;
                    }
                    else
                    {
                        // Unexpected child elements are reported through UnknownNode with the list
                        // of expected element names and skipped, without stopping the read.
                        UnknownNode(workspace, ":Revision, :ModifiedRev, :Name, :Description, :WSPopRoot, :WSToolbarRoot, :WSQuickAccessToolbarRoot, :WSESWRoot, :WSRibbonRoot");
                    }
                }
                else
                {
                    UnknownNode(workspace, ":Revision, :ModifiedRev, :Name, :Description, :WSPopRoot, :WSToolbarRoot, :WSQuickAccessToolbarRoot, :WSESWRoot, :WSRibbonRoot");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // Consumes the workspace end tag, so that the caller continues at whatever follows the
            // workspace element.
            ReadEndElement();
            return workspace;
        }

        /// <summary>
        /// Reads the ribbon root in the same order of steps as the workspace reader: xsi:type and
        /// xsi:nil checks, then attributes, then child elements. Its only repeated children are tab
        /// references, collected into WorkspaceTabs in document order.
        /// </summary>
        private WSRibbonRoot Read113_WSRibbonRoot(bool isNullable, bool checkType)
        {
            XmlQualifiedName at = checkType ? GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = ReadNull();
            }
            if (checkType && !(at == null))
            {
                if ((object)at.Name != (object)id91_WSRibbonRoot || (object)at.Namespace != (object)id2_Item)
                {
                    throw CreateUnknownTypeException(at);
                }
            }
            if (flag)
            {
                return null;
            }
            // It is built with new, so this type needs an accessible parameterless constructor;
            // unlike Workspace, there is no reflection path and no special error wrapping.
            WSRibbonRoot wSRibbonRoot = new WSRibbonRoot();
            // The tab collection is created when the constructor leaves it null, so tab references
            // always have a list to go into.
            if (wSRibbonRoot.WorkspaceTabs == null)
            {
                wSRibbonRoot.WorkspaceTabs = (WorkspaceRibbonTabCollection)Activator.CreateInstance(typeof(WorkspaceRibbonTabCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            // Flags 0 and 1 are the two revision elements, and 2 to 6 are the five attributes in
            // the order tested below.
            bool[] array = new bool[8];
            while (Reader.MoveToNextAttribute())
            {
                if (!array[2] && (object)Reader.LocalName == (object)id36_UID && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    wSRibbonRoot.ElementID = Reader.Value;
                    array[2] = true;
                }
                else if (!array[3] && (object)Reader.LocalName == (object)id92_AutoHideMode && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    // An AutoHideMode value not listed in Read107_RibbonAutoHideMode throws and
                    // aborts the read.
                    wSRibbonRoot.AutoHideMode = Read107_RibbonAutoHideMode(Reader.Value);
                    array[3] = true;
                }
                else if (!array[4] && (object)Reader.LocalName == (object)id93_LockMode && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    wSRibbonRoot.LockMode = Read108_RibbonLockModes(Reader.Value);
                    array[4] = true;
                }
                else if (!array[5] && (object)Reader.LocalName == (object)id94_Item && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    // The attribute names held in id94_Item and id95_Item set the horizontal and
                    // vertical panel-title flags, both parsed as XML booleans.
                    wSRibbonRoot.ShowPanelTitleInHorizontalOrientation = XmlConvert.ToBoolean(Reader.Value);
                    array[5] = true;
                }
                else if (!array[6] && (object)Reader.LocalName == (object)id95_Item && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    wSRibbonRoot.ShowPanelTitleInVerticalOrientation = XmlConvert.ToBoolean(Reader.Value);
                    array[6] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(wSRibbonRoot, ":UID, :AutoHideMode, :LockMode, :ShowPanelTitleInHorizontalOrientation, :ShowPanelTitleInVerticalOrientation");
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return wSRibbonRoot;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!array[0] && (object)Reader.LocalName == (object)id39_Revision && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        // Uses the same file-version rule for Revision and ModifiedRev as the
                        // workspace reader.
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                        {
                            wSRibbonRoot.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else
                        {
                            wSRibbonRoot.Revision = Read4_Revision(false, true);
                        }
                        array[0] = true;
                    }
                    else if (!array[1] && (object)Reader.LocalName == (object)id40_ModifiedRev && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        wSRibbonRoot.Revision = Read4_Revision(false, true);
                        array[1] = true;
                    }
                    else if ((object)Reader.LocalName == (object)id96_WSRibbonTabSourceReference && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        // Every tab reference element is appended, with no flag, so tab references
                        // can repeat any number of times.
                        if (wSRibbonRoot.WorkspaceTabs == null)
                        {
                            Reader.Skip();
                        }
                        else
                        {
                            // Read as non-nullable, and the reader then sits on the next sibling
                            // after the tab element has been fully consumed.
                            wSRibbonRoot.WorkspaceTabs.Add(Read112_WSRibbonTabSourceReference(false, true));
                        }
                    }
                    else
                    {
                        // Any child other than the revisions and tab references is reported and
                        // skipped.
                        UnknownNode(wSRibbonRoot, ":Revision, :ModifiedRev, :WSRibbonTabSourceReference");
                    }
                }
                else
                {
                    UnknownNode(wSRibbonRoot, ":Revision, :ModifiedRev, :WSRibbonTabSourceReference");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return wSRibbonRoot;
        }

        /// <summary>
        /// Reads one ribbon tab reference: its identifying attributes, its revisions, an optional
        /// ToolPaletteGroup name, and any number of panel references collected into Panels.
        /// </summary>
        private WSRibbonTabSourceReference Read112_WSRibbonTabSourceReference(bool isNullable, bool checkType)
        {
            XmlQualifiedName at = checkType ? GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = ReadNull();
            }
            if (checkType && !(at == null))
            {
                if ((object)at.Name != (object)id96_WSRibbonTabSourceReference || (object)at.Namespace != (object)id2_Item)
                {
                    throw CreateUnknownTypeException(at);
                }
            }
            if (flag)
            {
                return null;
            }
            WSRibbonTabSourceReference wSRibbonTabSourceReference = new WSRibbonTabSourceReference();
            // Creates the panel collection when the constructor leaves it null, so the Add further
            // down always has a target.
            if (wSRibbonTabSourceReference.Panels == null)
            {
                wSRibbonTabSourceReference.Panels = (WorkspaceRibbonPanelCollection)Activator.CreateInstance(typeof(WorkspaceRibbonPanelCollection), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, new object[0], null);
            }
            // Flags 0 and 1 are the revisions, 2 to 6 the attributes, and 7 the single
            // ToolPaletteGroup element.
            bool[] array = new bool[9];
            while (Reader.MoveToNextAttribute())
            {
                if (!array[2] && (object)Reader.LocalName == (object)id36_UID && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    wSRibbonTabSourceReference.ElementID = Reader.Value;
                    array[2] = true;
                }
                else if (!array[3] && (object)Reader.LocalName == (object)id34_MenuGroup && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    // The MenuGroup and TabId attributes are stored as raw strings, with no check
                    // here that they refer to anything.
                    wSRibbonTabSourceReference.MenuGroup = Reader.Value;
                    array[3] = true;
                }
                else if (!array[4] && (object)Reader.LocalName == (object)id97_TabId && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    wSRibbonTabSourceReference.TabId = Reader.Value;
                    array[4] = true;
                }
                else if (!array[5] && (object)Reader.LocalName == (object)id98_Show && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    // Show and IsActive use XmlConvert.ToBoolean, so a value outside true, false,
                    // 1 or 0 throws FormatException.
                    wSRibbonTabSourceReference.Show = XmlConvert.ToBoolean(Reader.Value);
                    array[5] = true;
                }
                else if (!array[6] && (object)Reader.LocalName == (object)id99_IsActive && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    wSRibbonTabSourceReference.IsActive = XmlConvert.ToBoolean(Reader.Value);
                    array[6] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(wSRibbonTabSourceReference, ":UID, :MenuGroup, :TabId, :Show, :IsActive");
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return wSRibbonTabSourceReference;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!array[0] && (object)Reader.LocalName == (object)id39_Revision && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                        {
                            wSRibbonTabSourceReference.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else
                        {
                            wSRibbonTabSourceReference.Revision = Read4_Revision(false, true);
                        }
                        array[0] = true;
                    }
                    else if (!array[1] && (object)Reader.LocalName == (object)id40_ModifiedRev && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        wSRibbonTabSourceReference.Revision = Read4_Revision(false, true);
                        array[1] = true;
                    }
                    else if (!array[7] && (object)Reader.LocalName == (object)id100_ToolPaletteGroup && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        // Only the first ToolPaletteGroup element is read; a later one goes to
                        // UnknownNode.
                        wSRibbonTabSourceReference.SerializedToolPaletteGroupName = Read15_XlateString(false, true);
                        array[7] = true;
                    }
                    else if ((object)Reader.LocalName == (object)id101_WSRibbonPanelSourceReference && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        if (wSRibbonTabSourceReference.Panels == null)
                        {
                            Reader.Skip();
                        }
                        else
                        {
                            // Panel references are appended in document order, each read as
                            // non-nullable.
                            wSRibbonTabSourceReference.Panels.Add(Read111_WSRibbonPanelSourceReference(false, true));
                        }
                    }
                    else
                    {
                        UnknownNode(wSRibbonTabSourceReference, ":Revision, :ModifiedRev, :ToolPaletteGroup, :WSRibbonPanelSourceReference");
                    }
                }
                else
                {
                    UnknownNode(wSRibbonTabSourceReference, ":Revision, :ModifiedRev, :ToolPaletteGroup, :WSRibbonPanelSourceReference");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return wSRibbonTabSourceReference;
        }

        /// <summary>
        /// Reads one ribbon panel reference. Everything except the revisions comes from attributes,
        /// and it has no collections, so its child loop only accepts Revision and ModifiedRev.
        /// </summary>
        private WSRibbonPanelSourceReference Read111_WSRibbonPanelSourceReference(bool isNullable, bool checkType)
        {
            XmlQualifiedName at = checkType ? GetXsiType() : null;
            bool flag = false;
            if (isNullable)
            {
                flag = ReadNull();
            }
            if (checkType && !(at == null))
            {
                if ((object)at.Name != (object)id101_WSRibbonPanelSourceReference || (object)at.Namespace != (object)id2_Item)
                {
                    throw CreateUnknownTypeException(at);
                }
            }
            if (flag)
            {
                return null;
            }
            WSRibbonPanelSourceReference wSRibbonPanelSourceReference = new WSRibbonPanelSourceReference();
            // Flags 0 and 1 are the revisions, and 2 to 11 the ten attributes in the order tested
            // below.
            bool[] array = new bool[12];
            while (Reader.MoveToNextAttribute())
            {
                if (!array[2] && (object)Reader.LocalName == (object)id36_UID && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    wSRibbonPanelSourceReference.ElementID = Reader.Value;
                    array[2] = true;
                }
                else if (!array[3] && (object)Reader.LocalName == (object)id102_PanelId && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    wSRibbonPanelSourceReference.PanelId = Reader.Value;
                    array[3] = true;
                }
                else if (!array[4] && (object)Reader.LocalName == (object)id103_Orientation && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    // Orientation is the docked-or-floating state from Read109_RibbonPanelOrient.
                    // It is a different attribute from FloatingOrientation, which uses the
                    // horizontal-or-vertical Read110_Orientation.
                    wSRibbonPanelSourceReference.Orientation = Read109_RibbonPanelOrient(Reader.Value);
                    array[4] = true;
                }
                else if (!array[5] && (object)Reader.LocalName == (object)id98_Show && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    wSRibbonPanelSourceReference.Show = XmlConvert.ToBoolean(Reader.Value);
                    array[5] = true;
                }
                else if (!array[6] && (object)Reader.LocalName == (object)id104_xval && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    // xval and yval are parsed with XmlConvert.ToInt32: "12" becomes 12, while a
                    // non-numeric or empty value throws FormatException and a value beyond the
                    // Int32 range throws OverflowException.
                    wSRibbonPanelSourceReference.XCoordinate = XmlConvert.ToInt32(Reader.Value);
                    array[6] = true;
                }
                else if (!array[7] && (object)Reader.LocalName == (object)id105_yval && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    wSRibbonPanelSourceReference.YCoordinate = XmlConvert.ToInt32(Reader.Value);
                    array[7] = true;
                }
                else if (!array[8] && (object)Reader.LocalName == (object)id106_FloatingGroup && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    // An empty FloatingGroup leaves the property at the value construction gave
                    // it, but still sets the flag, so a repeat of the attribute is reported as
                    // unknown. For example, FloatingGroup="" keeps the initial value, while
                    // FloatingGroup="2" sets 2.
                    if (!string.IsNullOrEmpty(Reader.Value))
                    {
                        wSRibbonPanelSourceReference.FloatingGroup = XmlConvert.ToInt32(Reader.Value);
                    }
                    array[8] = true;
                }
                else if (!array[9] && (object)Reader.LocalName == (object)id107_FloatingOrder && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    // FloatingOrder handles an empty value the same way as FloatingGroup: it is
                    // skipped rather than parsed.
                    if (!string.IsNullOrEmpty(Reader.Value))
                    {
                        wSRibbonPanelSourceReference.FloatingOrder = XmlConvert.ToInt32(Reader.Value);
                    }
                    array[9] = true;
                }
                else if (!array[10] && (object)Reader.LocalName == (object)id108_FloatingOrientation && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    wSRibbonPanelSourceReference.FloatingOrientation = Read110_Orientation(Reader.Value);
                    array[10] = true;
                }
                else if (!array[11] && (object)Reader.LocalName == (object)id109_PanelResizeOrder && (object)Reader.NamespaceURI == (object)id2_Item)
                {
                    // PanelResizeOrder has no empty-value check, so PanelResizeOrder="" throws
                    // FormatException, unlike the two floating attributes above.
                    wSRibbonPanelSourceReference.PanelResizeOrder = XmlConvert.ToInt32(Reader.Value);
                    array[11] = true;
                }
                else if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(wSRibbonPanelSourceReference, ":UID, :PanelId, :Orientation, :Show, :xval, :yval, :FloatingGroup, :FloatingOrder, :FloatingOrientation, :PanelResizeOrder");
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return wSRibbonPanelSourceReference;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None)
            {
                if (Reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (!array[0] && (object)Reader.LocalName == (object)id39_Revision && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        if (MenuGroup.currentFileVersion < PostRioFileVer)
                        {
                            wSRibbonPanelSourceReference.CompatibilityRevision = Read4_Revision(false, true);
                        }
                        else
                        {
                            wSRibbonPanelSourceReference.Revision = Read4_Revision(false, true);
                        }
                        array[0] = true;
                    }
                    else if (!array[1] && (object)Reader.LocalName == (object)id40_ModifiedRev && (object)Reader.NamespaceURI == (object)id2_Item)
                    {
                        wSRibbonPanelSourceReference.Revision = Read4_Revision(false, true);
                        array[1] = true;
                    }
                    else
                    {
                        // Any child element other than the two revisions is reported and skipped,
                        // since a panel reference keeps all its other data in attributes.
                        UnknownNode(wSRibbonPanelSourceReference, ":Revision, :ModifiedRev");
                    }
                }
                else
                {
                    UnknownNode(wSRibbonPanelSourceReference, ":Revision, :ModifiedRev");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return wSRibbonPanelSourceReference;
        }

        /// <summary>
        /// Maps the FloatingOrientation text onto Orientation. Matching is exact and
        /// case-sensitive, so "horizontal" in lower case throws.
        /// </summary>
        private Orientation Read110_Orientation(string s)
        {
            switch (s)
            {
                case "Horizontal":
                    return Orientation.Horizontal;
                case "Vertical":
                    return Orientation.Vertical;
                default:
                    // CreateUnknownConstantException builds an error naming both the bad text and
                    // the enum type; throwing it stops the whole read.
                    throw CreateUnknownConstantException(s, typeof(Orientation));
            }
        }

        /// <summary>
        /// Maps the panel Orientation attribute onto RibbonPanelOrient; only "Docked" and
        /// "Floating" are accepted.
        /// </summary>
        private RibbonPanelOrient Read109_RibbonPanelOrient(string s)
        {
            switch (s)
            {
                case "Docked":
                    return RibbonPanelOrient.Docked;
                case "Floating":
                    return RibbonPanelOrient.Floating;
                default:
                    throw CreateUnknownConstantException(s, typeof(RibbonPanelOrient));
            }
        }

        /// <summary>
        /// Accepts exactly the five names listed, each on its own. A value that combines names in
        /// one string, such as "LockTabs LockDockedPanels", falls to the default case and throws.
        /// </summary>
        private RibbonLockModes Read108_RibbonLockModes(string s)
        {
            switch (s)
            {
                case "None":
                    return RibbonLockModes.None;
                case "LockDockedPanels":
                    return RibbonLockModes.LockDockedPanels;
                case "LockFloatingPanels":
                    return RibbonLockModes.LockFloatingPanels;
                case "LockTabs":
                    return RibbonLockModes.LockTabs;
                case "LockAll":
                    return RibbonLockModes.LockAll;
                default:
                    throw CreateUnknownConstantException(s, typeof(RibbonLockModes));
            }
        }

        /// <summary>
        /// Maps AutoHideMode text onto RibbonAutoHideMode. It accepts only the four exact names, so
        /// an empty attribute value also throws.
        /// </summary>
        private RibbonAutoHideMode Read107_RibbonAutoHideMode(string s)
        {
            switch (s)
            {
                case "None":
                    return RibbonAutoHideMode.None;
                case "HidePanelBar":
                    return RibbonAutoHideMode.HidePanelBar;
                case "HidePanel":
                    return RibbonAutoHideMode.HidePanel;
                case "TruncatePanelBar":
                    return RibbonAutoHideMode.TruncatePanelBar;
                default:
                    throw CreateUnknownConstantException(s, typeof(RibbonAutoHideMode));
            }
        }
    }
}
