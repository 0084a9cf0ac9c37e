/*
 * Turns the root elements of a customization XML document into typed collections, with one public
 * entry point per kind of root. Each Read method moves the shared Reader to the first content node
 * and checks that it is the expected element in the id2_Item namespace. It then builds an empty
 * collection, walks the child elements, and adds each matching child as parsed by a per-item Read
 * method. Names are matched by comparing string references against the fields below, so the fields
 * and the Reader must share one name table. Each method leaves the Reader just past the element it
 * consumed, and unknown children are reported through UnknownNode rather than ending the read.
 */
using System;
using System.Reflection;

namespace Solvania.Renvevel.Customization.XmlSerialization {
	internal partial class XmlSerializationReader1 : System.Xml.Serialization.XmlSerializationReader {
		/// <summary>
		/// These fields hold the element and attribute names the readers match against. Matching
		/// uses reference equality on the strings, not value equality. It succeeds only when a
		/// field holds the same instance that Reader.LocalName or Reader.NamespaceURI returns, and
		/// a null field matches nothing.
		/// </summary>
		private string id199_PartialMenuFile;
		private string id69_UpdateType;
		private string id65_MajorVersion;
		private string id68_UpdateVersion;
		private string id18_ImageMenu;
		private string id120_dockxval;
		private string id12_Toolbar;
		private string id189_RibbonDialogBoxLauncher;
		private string id246_StartLine;
		private string id21_LSPFiles;
		private string id104_xval;
		private string id122_dockwidth;
		private string id7_ButtonGroup;
		private string id238_Rows;
		private string id192_HeaderRoot;
		private string id63_xlate;
		private string id147_Text;
		private string id149_Rule;
		private string id218_MenuItem;
		private string id268_bUseVirtual;
		private string id29_PanelSetRoot;
		private string id100_ToolPaletteGroup;
		private string id169_RibbonDataBoundDropDown;
		private string id171_ButtonStyle;
		private string id175_MinWidth;
		private string id44_Macro;
		private string id64_ImageName;
		private string id14_QuickAccessToolbar;
		private string id144_RibbonTabSelectors;
		private string id126_CommandPosition;
		private string id103_Orientation;
		private string id76_StatusBar;
		private string id231_Subtypes;
		private string id173_GroupName;
		private string id263_KeyCombo;
		private string id236_CompareByGuid;
		private string id190_RibbonControlBase;
		private string id180_TooltipTitle;
		private string id115_AutoHide;
		private string id48_HelpString;
		private string id16_ScreenMenu;
		private string id11_ToolbarRoot;
		private string id227_QuickClassName;
		private string id129_RevisionLabel;
		private string id45_type;
		private string id257_Key;
		private string id229_QuickObjectProperty;
		private string id137_Item;
		private string id222_FlyoutName;
		private string id200_ToolTipFileReferences;
		private string id66_MinorVersion;
		private string id32_RibbonRoot;
		private string id107_FloatingOrder;
		private string id85_WSToolbarRoot;
		private string id97_TabId;
		private string id239_Columns;
		private string id248_hasDiesel;
		private string id56_HelpTopic;
		private string id38_DisplayName;
		private string id155_Alias;
		private string id195_HeaderSection;
		private string id241_BlankLine;
		private string id134_dockrow;
		private string id26_DoubleClickAction;
		private string id111_Display;
		private string id250_PopMenuRef;
		private string id37_Name;
		private string id33_WorkspaceRoot;
		private string id123_dockheight;
		private string id95_Item;
		private string id139_myWorkspace;
		private string id165_RibbonToggleButton;
		private string id157_ResizeStyle;
		private string id133_rows;
		private string id31_CustSection;
		private string id132_ToolbarOrient;
		private string id163_RibbonCommandButton;
		private string id170_RibbonButton;
		private string id237_TabletArea;
		private string id50_LargeImage;
		private string id242_DialogTitle;
		private string id73_StartOn;
		private string id89_WSESWRoot;
		private string id75_ScreenMenus;
		private string id179_TopJustify;
		private string id253_mnemonicIndex;
		private string id135_dockcolumn;
		private string id5_Override;
		private string id74_ScrollBars;
		private string id1_AcceleratorRoot;
		private string id142_RibbonTabSourceCollection;
		private string id184_Behavior;
		private string id255_XlateStringRef;
		private string id213_Control;
		private string id42_Citizen;
		private string id54_EnableHelp;
		private string id127_WorkspaceQuickAccessToolbar;
		private string id8_DigitizerButtonRoot;
		private string id161_IsInSlideoutPanel;
		private string id91_WSRibbonRoot;
		private string id154_DisplayType;
		private string id141_RibbonPanelSource;
		private string id176_MaxWidth;
		private string id205_Panel;
		private string id9_PopMenuRoot;
		private string id221_pTargetAlias;
		private string id83_WSPopRoot;
		private string id217_DrawSeparator;
		private string id84_WSPop;
		private string id131_pUID;
		private string id109_PanelResizeOrder;
		private string id62_XlateString;
		private string id20_TabletMenu;
		private string id186_RibbonItem;
		private string id124_DefaultGroup;
		private string id197_CommonConfiguration;
		private string id15_ScreenMenuRoot;
		private string id27_ToolPanelRoot;
		private string id193_FileVersion;
		private string id234_Dispid;
		private string id41_MacroGroup;
		private string id112_DockFloat;
		private string id204_IncrementalVersion;
		private string id81_Script;
		private string id194_Header;
		private string id90_WSESW;
		private string id24_QuickObjectType;
		private string id164_RibbonSeparator;
		private string id152_DefaultDisplay;
		private string id226_CustomType;
		private string id72_Workspace;
		private string id114_AllowDock;
		private string id208_ToolPanelRef;
		private string id254_NameRef;
		private string id79_LayoutModelTabs;
		private string id55_HelpSource;
		private string id158_DialogBoxLauncher;
		private string id121_dockyval;
		private string id183_CommandType;
		private string id187_AbstractRibbonSubPanel;
		private string id23_QuickPropertiesRoot;
		private string id116_UseTransparency;
		private string id233_CategoryId;
		private string id96_WSRibbonTabSourceReference;
		private string id57_BasicContent;
		private string id267_VirtualChar;
		private string id22_string;
		private string id53_CommandName;
		private string id43_MenuMacro;
		private string id232_SubtypeGUID;
		private string id117_TransparencyAmount;
		private string id166_RibbonRowPanel;
		private string id86_WSToolbar;
		private string id151_KeyTip;
		private string id224_ObjectSubtype;
		private string id35_MenuGroupRoot;
		private string id223_DxfName;
		private string id17_ImageMenuRoot;
		private string id235_Guid;
		private string id130_WorkspaceToolbar;
		private string id77_NavigationBar;
		private string id118_Height;
		private string id52_ToolTip;
		private string id162_RibbonSplitButton;
		private string id36_UID;
		private string id60_UriSource;
		private string id216_IsSeparator;
		private string id25_DoubleClickRoot;
		private string id207_LowerPanel;
		private string id19_TabletMenuRoot;
		private string id211_ToolbarButton;
		private string id46_Tags;
		private string id258_OverrideItem;
		private string id150_Tabs;
		private string id256_ButtonItem;
		private string id128_ToolbarId;
		private string id188_RibbonCommandHolder;
		private string id252_mnemonic;
		private string id40_ModifiedRev;
		private string id202_ToolTipDefaultContentSources;
		private string id265_accKeys;
		private string id160_RibbonPanelBreak;
		private string id245_SlideName;
		private string id243_ImageMenuItem;
		private string id262_Accelerator;
		private string id145_RibbonTabSelector;
		private string id185_Grouping;
		private string id28_ToolPanel;
		private string id101_WSRibbonPanelSourceReference;
		private string id138_WorkspaceConfig;
		private string id98_Show;
		private string id49_SmallImage;
		private string id206_UpperPanel;
		private string id174_ListStyle;
		private string id10_PopMenu;
		private string id156_RibbonPanelSourceReference;
		private string id119_Width;
		private string id51_CLICommand;
		private string id106_FloatingGroup;
		private string id82_Description;
		private string id136_WorkspacePopMenu;
		private string id153_WorkspaceBehavior;
		private string id34_MenuGroup;
		private string id244_SlideLibrary;
		private string id30_PanelSet;
		private string id247_ScreenMenuItem;
		private string id125_ClassName;
		private string id249_PopMenuItem;
		private string id203_ContentSource;
		private string id140_RibbonPanelSourceCollection;
		private string id260_OverrideKey;
		private string id61_SourceKey;
		private string id58_ExtendedContent;
		private string id214_Loader;
		private string id110_WorkspaceDockableWindow;
		private string id39_Revision;
		private string id261_Code;
		private string id99_IsActive;
		private string id4_OverrideRoot;
		private string id259_KeyState;
		private string id181_SeparatorStyle;
		private string id167_RibbonControl;
		private string id143_RibbonTabSource;
		private string id215_IsRowBreak;
		private string id87_WSQuickAccessToolbarRoot;
		private string id264_AcceleratorKeyCombo;
		private string id59_ToolTipContent;
		private string id225_HasSubtypes;
		private string id230_QuickObjectPropertyCategory;
		private string id251_strDiesel;
		private string id182_CommandID;
		/// <summary>
		/// Every Read method in this file compares Reader.NamespaceURI against this field, for the
		/// root and for each child. An element is accepted only in this one namespace.
		/// </summary>
		private string id2_Item;
		private string id201_ContentSources;
		private string id78_MenuBar;
		private string id93_LockMode;
		private string id212_ToolbarControl;
		private string id198_CommonItems;
		private string id94_Item;
		private string id172_MenuMacroID;
		private string id6_MouseButtonRoot;
		private string id240_TabletMenuItem;
		private string id220_UseOwnIcon;
		private string id159_RibbonRow;
		private string id3_MenuAccelerator;
		private string id71_WorkspaceConfigRoot;
		private string id228_QuickProperties;
		private string id219_MacroRef;
		private string id70_UpdateSource;
		private string id168_RibbonGalleryControl;
		private string id13_QuickAccessToolbarRoot;
		private string id266_AccelChar;
		private string id108_FloatingOrientation;
		private string id196_FileReferences;
		private string id177_DisplayMode;
		private string id88_WSQuickAccessToolbarReference;
		private string id209_ToolbarVisible;
		private string id47_Command;
		private string id113_AnchorPosition;
		private string id80_DefaultWorkspace;
		private string id105_yval;
		private string id210_ToolbarFlyout;
		private string id148_HiddenInEditor;
		private string id178_ResizePriority;
		private string id146_Id;
		private string id102_PanelId;
		private string id67_UserVersion;
		private string id191_QuickAccessToolbarStandardItem;
		private string id92_AutoHideMode;

		/// <summary>
		/// Reads one AcceleratorRoot element into an AcceleratorCollection of MenuAccelerator items
		/// and returns it as object. For example, a root holding two MenuAccelerator children
		/// yields a collection of two entries in document order. A self-closing or nil root yields
		/// an empty collection, and null comes back only when the reader is not on an element at
		/// all.
		/// </summary>
		public object Read123_AcceleratorRoot() {
			object o = null;
			// MoveToContent skips whitespace, comments and processing instructions, so the check
			// below sees the first real node. At end of input NodeType is None, and control falls
			// to the UnknownNode branch.
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
				// Both the name and the namespace must match. Any other element at this position
				// is a hard error, thrown from CreateUnknownNodeException, whereas unknown
				// children further down are only reported.
				if (((object)Reader.LocalName == (object)id1_AcceleratorRoot) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
					// ReadNull returns true when the element carries xsi:nil. The else branch
					// below still creates an empty collection, so a nil root never produces null.
					if (!ReadNull()) {
						// AcceleratorCollection is created with its public parameterless
						// constructor. The other roots use Activator with NonPublic binding, so
						// their constructors need not be public.
						if (o == null) o = new AcceleratorCollection(); AcceleratorCollection a_0 = (AcceleratorCollection)o;

						// A self-closing root has no end tag. Skip moves past it, leaving the
						// reader where ReadEndElement would otherwise leave it, and the collection
						// stays empty.
						if (Reader.IsEmptyElement) {
							Reader.Skip();
						}
						else {
							// ReadStartElement consumes the opening tag, so the loop starts on the
							// first child node.
							Reader.ReadStartElement();
							Reader.MoveToContent();

							int whileIterations0 = 0;
							// whileIterations0 and readerCount0 are the progress state passed by
							// reference to CheckReaderCount on each pass.
							int readerCount0 = ReaderCount;
							// The loop stops at the root's end tag, or when the reader has no more
							// nodes.
							while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
								if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
									if (((object)Reader.LocalName == (object)id3_MenuAccelerator) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
										// Each MenuAccelerator child is parsed by
										// Read13_MenuAccelerator and appended, so the collection
										// keeps the children in document order.
										if (a_0 == null) Reader.Skip(); else a_0.Add(Read13_MenuAccelerator(true, true));
									}
									else {
										// A child element with another name or namespace goes to
										// UnknownNode along with the expected-name hint.
										// UnknownNode consumes it and raises the serializer's
										// unknown-node handling, and reading then continues with
										// the next sibling.
										UnknownNode(null, ":MenuAccelerator");
									}
								}
								else {
									// Non-element content between children, such as text or CDATA,
									// takes the same UnknownNode path, so stray text inside the
									// root does not stop the read.
									UnknownNode(null, ":MenuAccelerator");
								}
								// Skips whitespace and comments after each child so that the loop
								// condition tests the next real node.
								Reader.MoveToContent();
								// CheckReaderCount uses the reader's position counter to detect
								// passes that consume nothing. Without it, a child the reader
								// could not move past would keep the loop spinning on the same
								// node.
								CheckReaderCount(ref whileIterations0, ref readerCount0);
							}
							// Consumes the root's end tag, so the caller's reader sits after the
							// whole element.
							ReadEndElement();
						}
					}
					else {
						// The nil case: a fresh collection with no items is returned instead of
						// null.
						if (o == null) o = new AcceleratorCollection(); AcceleratorCollection a_1 = (AcceleratorCollection)o;
					}
				}
				else {
					// The reader is on an element, but not on AcceleratorRoot in the expected
					// namespace.
					throw CreateUnknownNodeException();
				}
			}
			else {
				// The first content node is not an element, for example text or end of input. It
				// is reported through UnknownNode, and the method returns null, the only path that
				// does so.
				UnknownNode(null, ":AcceleratorRoot");
			}
			return (object)o;
		}

		/// <summary>
		/// Follows the same steps as Read123_AcceleratorRoot, but for an OverrideRoot element. It
		/// collects Override children, each read by Read17_TemporaryOverride, into a
		/// TemporaryOverrideCollection, which is returned empty for a nil or self-closing root.
		/// </summary>
		public object Read124_OverrideRoot() {
			object o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
				if (((object)Reader.LocalName == (object)id4_OverrideRoot) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
					if (!ReadNull()) {
						// Activator.CreateInstance with Public, NonPublic and Instance binding and
						// an empty argument array calls the parameterless constructor whatever its
						// accessibility. It throws MissingMethodException if the type has no such
						// constructor.
						if (o == null) o = (TemporaryOverrideCollection)Activator.CreateInstance(typeof(TemporaryOverrideCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); TemporaryOverrideCollection a_0 = (TemporaryOverrideCollection)o;

						if (Reader.IsEmptyElement) {
							Reader.Skip();
						}
						else {
							Reader.ReadStartElement();
							Reader.MoveToContent();

							int whileIterations1 = 0;
							int readerCount1 = ReaderCount;
							while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
								if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
									if (((object)Reader.LocalName == (object)id5_Override) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
										// Override is the only child name accepted here, and each
										// one becomes one entry in order.
										if (a_0 == null) Reader.Skip(); else a_0.Add(Read17_TemporaryOverride(true, true));
									}
									else {
										UnknownNode(null, ":Override");
									}
								}
								else {
									UnknownNode(null, ":Override");
								}
								Reader.MoveToContent();
								// This is the same no-progress guard as in the accelerator loop,
								// with its own counters so that nested reads keep separate state.
								CheckReaderCount(ref whileIterations1, ref readerCount1);
							}
							ReadEndElement();
						}
					}
					else {
						// A nil OverrideRoot still yields an empty TemporaryOverrideCollection
						// built through the same reflective constructor call.
						if (o == null) o = (TemporaryOverrideCollection)Activator.CreateInstance(typeof(TemporaryOverrideCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); TemporaryOverrideCollection a_1 = (TemporaryOverrideCollection)o;
					}
				}
				else {
					throw CreateUnknownNodeException();
				}
			}
			else {
				UnknownNode(null, ":OverrideRoot");
			}
			return (object)o;
		}

		/// <summary>
		/// Reads a MouseButtonRoot of ButtonGroup children into a MouseButtonGroupCollection.
		/// Read19_ButtonGroup parses the children both here and in Read126_DigitizerButtonRoot, so
		/// the two roots differ only in element name, collection type and the _internalPrefix
		/// value.
		/// </summary>
		public object Read125_MouseButtonRoot() {
			object o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
				if (((object)Reader.LocalName == (object)id6_MouseButtonRoot) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
					if (!ReadNull()) {
						if (o == null) o = (MouseButtonGroupCollection)Activator.CreateInstance(typeof(MouseButtonGroupCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); MouseButtonGroupCollection a_0 = (MouseButtonGroupCollection)o;
						// _internalPrefix is set right after construction and before any
						// ButtonGroup is added, and only on the non-nil path. A nil root returns a
						// collection whose prefix is whatever its constructor left.
						a_0._internalPrefix = BUTTONPREFIX.AUX;

						if (Reader.IsEmptyElement) {
							Reader.Skip();
						}
						else {
							Reader.ReadStartElement();
							Reader.MoveToContent();

							int whileIterations2 = 0;
							int readerCount2 = ReaderCount;
							while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
								if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
									if (((object)Reader.LocalName == (object)id7_ButtonGroup) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
										// Each ButtonGroup child is read the same way as in the
										// digitizer root and added in order.
										if (a_0 == null) Reader.Skip(); else a_0.Add(Read19_ButtonGroup(true, true));
									}
									else {
										UnknownNode(null, ":ButtonGroup");
									}
								}
								else {
									UnknownNode(null, ":ButtonGroup");
								}
								Reader.MoveToContent();
								// Progress check for this loop; whileIterations2 and readerCount2
								// belong to this method alone.
								CheckReaderCount(ref whileIterations2, ref readerCount2);
							}
							ReadEndElement();
						}
					}
					else {
						// The nil branch skips the _internalPrefix assignment made on the non-nil
						// path.
						if (o == null) o = (MouseButtonGroupCollection)Activator.CreateInstance(typeof(MouseButtonGroupCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); MouseButtonGroupCollection a_1 = (MouseButtonGroupCollection)o;
					}
				}
				else {
					throw CreateUnknownNodeException();
				}
			}
			else {
				UnknownNode(null, ":MouseButtonRoot");
			}
			return (object)o;
		}

		/// <summary>
		/// Reads a DigitizerButtonRoot of ButtonGroup children into a
		/// DigitizerButtonGroupCollection, otherwise matching Read125_MouseButtonRoot step for
		/// step.
		/// </summary>
		public object Read126_DigitizerButtonRoot() {
			object o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
				if (((object)Reader.LocalName == (object)id8_DigitizerButtonRoot) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
					if (!ReadNull()) {
						if (o == null) o = (DigitizerButtonGroupCollection)Activator.CreateInstance(typeof(DigitizerButtonGroupCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); DigitizerButtonGroupCollection a_0 = (DigitizerButtonGroupCollection)o;
						// BUTTONPREFIX.BUTTONS here, against AUX in Read125_MouseButtonRoot, is
						// the only difference in how the two button roots set up their
						// collections. As there, it is applied only when the root is not nil.
						a_0._internalPrefix = BUTTONPREFIX.BUTTONS;

						if (Reader.IsEmptyElement) {
							Reader.Skip();
						}
						else {
							Reader.ReadStartElement();
							Reader.MoveToContent();

							int whileIterations3 = 0;
							int readerCount3 = ReaderCount;
							while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
								if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
									if (((object)Reader.LocalName == (object)id7_ButtonGroup) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
										// Children use the same ButtonGroup name and reader as the
										// mouse root. A given ButtonGroup element is therefore
										// parsed identically, and only the owning collection
										// differs.
										if (a_0 == null) Reader.Skip(); else a_0.Add(Read19_ButtonGroup(true, true));
									}
									else {
										UnknownNode(null, ":ButtonGroup");
									}
								}
								else {
									UnknownNode(null, ":ButtonGroup");
								}
								Reader.MoveToContent();
								CheckReaderCount(ref whileIterations3, ref readerCount3);
							}
							ReadEndElement();
						}
					}
					else {
						// A nil DigitizerButtonRoot returns an empty collection without the
						// BUTTONS prefix assignment.
						if (o == null) o = (DigitizerButtonGroupCollection)Activator.CreateInstance(typeof(DigitizerButtonGroupCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); DigitizerButtonGroupCollection a_1 = (DigitizerButtonGroupCollection)o;
					}
				}
				else {
					throw CreateUnknownNodeException();
				}
			}
			else {
				UnknownNode(null, ":DigitizerButtonRoot");
			}
			return (object)o;
		}

		/// <summary>
		/// Reads a pop-menu root into a PopMenuCollection of PopMenu items. Unlike the other roots,
		/// it accepts two element names and checks the name and the namespace in separate steps.
		/// </summary>
		public object Read127_PopMenuRoot() {
			object o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
				// The root may be named by id9_PopMenuRoot or by the literal ContextPopMenuRoot,
				// and both are reference comparisons like the rest. Either name produces the same
				// collection type with the same children.
				if (((object)Reader.LocalName == (object)id9_PopMenuRoot) || ((object)Reader.LocalName == (object)"ContextPopMenuRoot")) {
					// Once the name is accepted, a wrong namespace throws here. The outer else
					// throws for any other name, so both failures surface as the same unknown-node
					// exception.
					if ((object)Reader.NamespaceURI == (object)id2_Item) {
						if (!ReadNull()) {
							// The collection is created before the empty-element check, so a
							// self-closing root still returns an empty PopMenuCollection rather
							// than null.
							if (o == null) o = (PopMenuCollection)Activator.CreateInstance(typeof(PopMenuCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); PopMenuCollection a_0 = (PopMenuCollection)o;

							if (Reader.IsEmptyElement) {
								Reader.Skip();
							}
							else {
								Reader.ReadStartElement();
								Reader.MoveToContent();

								int whileIterations4 = 0;
								int readerCount4 = ReaderCount;
								while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
									if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
										if (((object)Reader.LocalName == (object)id10_PopMenu) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
											// Only PopMenu children in the id2_Item namespace are
											// parsed, by Read24_PopMenu. Anything else goes to
											// UnknownNode below.
											if (a_0 == null) Reader.Skip(); else a_0.Add(Read24_PopMenu(true, true));
										}
										else {
											UnknownNode(null, ":PopMenu");
										}
									}
									else {
										UnknownNode(null, ":PopMenu");
									}
									Reader.MoveToContent();
									// Progress check for the pop-menu loop, with counters separate
									// from the other methods.
									CheckReaderCount(ref whileIterations4, ref readerCount4);
								}
								ReadEndElement();
							}
						}
						else {
							// A nil pop-menu root under either accepted name yields an empty
							// PopMenuCollection.
							if (o == null) o = (PopMenuCollection)Activator.CreateInstance(typeof(PopMenuCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); PopMenuCollection a_1 = (PopMenuCollection)o;
						}
					}
					else {
						throw CreateUnknownNodeException();
					}
				}
				else {
					throw CreateUnknownNodeException();
				}
			}
			else {
				UnknownNode(null, ":PopMenuRoot");
			}
			return (object)o;
		}

		/// <summary>
		/// Reads a ToolbarRoot element into a ToolbarCollection of Toolbar items, using the same
		/// flow as Read123_AcceleratorRoot: a nil or self-closing root gives an empty collection, a
		/// wrong element throws, and a non-element node gives null.
		/// </summary>
		public object Read128_ToolbarRoot() {
			object o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
				if (((object)Reader.LocalName == (object)id11_ToolbarRoot) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
					if (!ReadNull()) {
						if (o == null) o = (ToolbarCollection)Activator.CreateInstance(typeof(ToolbarCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); ToolbarCollection a_0 = (ToolbarCollection)o;

						if (Reader.IsEmptyElement) {
							Reader.Skip();
						}
						else {
							Reader.ReadStartElement();
							Reader.MoveToContent();

							int whileIterations5 = 0;
							int readerCount5 = ReaderCount;
							while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
								if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
									if (((object)Reader.LocalName == (object)id12_Toolbar) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
										// Each Toolbar child is handed to Read33_Toolbar and
										// appended in document order. For example, three Toolbar
										// children with a comment between them yield three
										// entries, because MoveToContent skips the comment.
										if (a_0 == null) Reader.Skip(); else a_0.Add(Read33_Toolbar(true, true));
									}
									else {
										UnknownNode(null, ":Toolbar");
									}
								}
								else {
									UnknownNode(null, ":Toolbar");
								}
								Reader.MoveToContent();
								// This guard stops the toolbar loop from spinning if a pass leaves
								// the reader where it was.
								CheckReaderCount(ref whileIterations5, ref readerCount5);
							}
							ReadEndElement();
						}
					}
					else {
						// The nil branch returns an empty ToolbarCollection so that callers can
						// enumerate it without a null check.
						if (o == null) o = (ToolbarCollection)Activator.CreateInstance(typeof(ToolbarCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); ToolbarCollection a_1 = (ToolbarCollection)o;
					}
				}
				else {
					throw CreateUnknownNodeException();
				}
			}
			else {
				UnknownNode(null, ":ToolbarRoot");
			}
			return (object)o;
		}

		/// <summary>
		/// Reads a QuickAccessToolbarRoot element into a QuickAccessToolbarCollection, following
		/// the same accept, collect and end-tag steps as the other roots.
		/// </summary>
		public object Read129_QuickAccessToolbarRoot() {
			object o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
				if (((object)Reader.LocalName == (object)id13_QuickAccessToolbarRoot) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
					if (!ReadNull()) {
						if (o == null) o = (QuickAccessToolbarCollection)Activator.CreateInstance(typeof(QuickAccessToolbarCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); QuickAccessToolbarCollection a_0 = (QuickAccessToolbarCollection)o;

						if (Reader.IsEmptyElement) {
							Reader.Skip();
						}
						else {
							Reader.ReadStartElement();
							Reader.MoveToContent();

							int whileIterations6 = 0;
							int readerCount6 = ReaderCount;
							while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
								if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
									if (((object)Reader.LocalName == (object)id14_QuickAccessToolbar) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
										// QuickAccessToolbar children are parsed by
										// Read49_QuickAccessToolbar. A child with the right name
										// in another namespace is not parsed and is passed to
										// UnknownNode instead.
										if (a_0 == null) Reader.Skip(); else a_0.Add(Read49_QuickAccessToolbar(true, true));
									}
									else {
										UnknownNode(null, ":QuickAccessToolbar");
									}
								}
								else {
									UnknownNode(null, ":QuickAccessToolbar");
								}
								Reader.MoveToContent();
								// Progress check for this loop, as in the methods above.
								CheckReaderCount(ref whileIterations6, ref readerCount6);
							}
							ReadEndElement();
						}
					}
					else {
						// A nil QuickAccessToolbarRoot returns an empty collection, the same as a
						// self-closing one.
						if (o == null) o = (QuickAccessToolbarCollection)Activator.CreateInstance(typeof(QuickAccessToolbarCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); QuickAccessToolbarCollection a_1 = (QuickAccessToolbarCollection)o;
					}
				}
				else {
					throw CreateUnknownNodeException();
				}
			}
			else {
				UnknownNode(null, ":QuickAccessToolbarRoot");
			}
			return (object)o;
		}

		/// <summary>
		/// Reads a ScreenMenuRoot element into a ScreenMenuCollection of ScreenMenu items, one per
		/// matching child, in document order.
		/// </summary>
		public object Read130_ScreenMenuRoot() {
			object o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
				if (((object)Reader.LocalName == (object)id15_ScreenMenuRoot) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
					if (!ReadNull()) {
						if (o == null) o = (ScreenMenuCollection)Activator.CreateInstance(typeof(ScreenMenuCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); ScreenMenuCollection a_0 = (ScreenMenuCollection)o;

						if (Reader.IsEmptyElement) {
							Reader.Skip();
						}
						else {
							Reader.ReadStartElement();
							Reader.MoveToContent();

							int whileIterations7 = 0;
							int readerCount7 = ReaderCount;
							while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
								if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
									if (((object)Reader.LocalName == (object)id16_ScreenMenu) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
										// Read51_ScreenMenu parses each ScreenMenu child. Other
										// children are consumed by UnknownNode and do not appear
										// in the result.
										if (a_0 == null) Reader.Skip(); else a_0.Add(Read51_ScreenMenu(true, true));
									}
									else {
										UnknownNode(null, ":ScreenMenu");
									}
								}
								else {
									UnknownNode(null, ":ScreenMenu");
								}
								Reader.MoveToContent();
								CheckReaderCount(ref whileIterations7, ref readerCount7);
							}
							// Consuming the end tag here is what lets a caller read a following
							// sibling element with the same Reader.
							ReadEndElement();
						}
					}
					else {
						// A nil ScreenMenuRoot still produces an empty ScreenMenuCollection.
						if (o == null) o = (ScreenMenuCollection)Activator.CreateInstance(typeof(ScreenMenuCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); ScreenMenuCollection a_1 = (ScreenMenuCollection)o;
					}
				}
				else {
					throw CreateUnknownNodeException();
				}
			}
			else {
				UnknownNode(null, ":ScreenMenuRoot");
			}
			return (object)o;
		}

		/// <summary>
		/// Reads an ImageMenuRoot element into an ImageMenuCollection of ImageMenu items, following
		/// the same sequence and null rules as the other root readers in this file.
		/// </summary>
		public object Read131_ImageMenuRoot() {
			object o = null;
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
				if (((object)Reader.LocalName == (object)id17_ImageMenuRoot) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
					if (!ReadNull()) {
						if (o == null) o = (ImageMenuCollection)Activator.CreateInstance(typeof(ImageMenuCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); ImageMenuCollection a_0 = (ImageMenuCollection)o;

						if (Reader.IsEmptyElement) {
							Reader.Skip();
						}
						else {
							Reader.ReadStartElement();
							Reader.MoveToContent();

							int whileIterations8 = 0;
							int readerCount8 = ReaderCount;
							while (Reader.NodeType != System.Xml.XmlNodeType.EndElement && Reader.NodeType != System.Xml.XmlNodeType.None) {
								if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
									if (((object)Reader.LocalName == (object)id18_ImageMenu) && ((object)Reader.NamespaceURI == (object)id2_Item)) {
										// Each ImageMenu child is read by Read53_ImageMenu and
										// appended in order. A root holding an ImageMenu, a stray
										// text node and another ImageMenu yields two entries, with
										// the text passed to UnknownNode.
										if (a_0 == null) Reader.Skip(); else a_0.Add(Read53_ImageMenu(true, true));
									}
									else {
										UnknownNode(null, ":ImageMenu");
									}
								}
								else {
									UnknownNode(null, ":ImageMenu");
								}
								Reader.MoveToContent();
								// Progress check for the image-menu loop, with its own counters.
								CheckReaderCount(ref whileIterations8, ref readerCount8);
							}
							ReadEndElement();
						}
					}
					else {
						// A nil ImageMenuRoot returns an empty ImageMenuCollection rather than
						// null.
						if (o == null) o = (ImageMenuCollection)Activator.CreateInstance(typeof(ImageMenuCollection), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, (Binder)null, new object[0], null); ImageMenuCollection a_1 = (ImageMenuCollection)o;
					}
				}
				else {
					throw CreateUnknownNodeException();
				}
			}
			else {
				UnknownNode(null, ":ImageMenuRoot");
			}
			// The result is returned as object. The caller casts it to ImageMenuCollection, and it
			// is null only when the reader was not on an element.
			return (object)o;
		}
	}
}
