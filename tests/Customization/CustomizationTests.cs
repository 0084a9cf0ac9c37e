/*
 * Tests the customization package end to end: a section is built in memory, saved as a .cuix
 * package in a temporary folder, reopened with the path constructor, and compared with what was
 * built. Some tests edit the saved zip directly to produce a malformed part, a damaged package or
 * extra XML. NewSection gives a section with one macro, SaveAndLoad saves it and requires the
 * reopened copy to have no parse errors, and Rewrite swaps an entry's text. xUnit creates a new
 * instance for each test, so each test gets its own folder, which Dispose deletes with its
 * contents.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Solvania.Renvevel.Customization;
using Xunit;

namespace Solvania.Tests.Customization
{
    /// <summary>
    /// The customization package, through CustomizationSection as a caller uses it.
    /// </summary>
    public class CustomizationTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form keeps the folders of different test instances apart.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "cuix-tests-" + Guid.NewGuid().ToString("N"));

        public CustomizationTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // The delete is recursive because packages and backup files are left inside the
            // folder.
            Directory.Delete(_folder, true);
        }

        private string PathOf(string name) => Path.Combine(_folder, name);

        /// <summary>
        /// Every section starts with group name TESTS and a macro group "Tests" holding macro
        /// "Line", with command ^C^C_line and ID ID_Line. The macro is returned for tests that
        /// refer to it.
        /// </summary>
        private static CustomizationSection NewSection(out MenuMacro macro)
        {
            var section = new CustomizationSection { MenuGroupName = "TESTS" };
            var macros = new MacroGroup("Tests", section.MenuGroup);
            macro = new MenuMacro(macros, "Line", "^C^C_line", "ID_Line");
            return section;
        }

        /// <summary>
        /// Saves a section with the macro and one toolbar "Draw" and returns its path, so the
        /// caller can alter the zip afterwards.
        /// </summary>
        private string SaveWithAToolbar(string name)
        {
            CustomizationSection section = NewSection(out _);
            new Toolbar("Draw", section.MenuGroup);
            Assert.True(section.SaveAs(PathOf(name)));
            return PathOf(name);
        }

        private CustomizationSection SaveAndLoad(CustomizationSection section, string name = "test.cuix")
        {
            // If SaveAs fails, the assertion message lists the section's parse errors, and the
            // reloaded section must report none.
            Assert.True(section.SaveAs(PathOf(name)), string.Join("; ", section.CUIParseError));
            var loaded = new CustomizationSection(PathOf(name));
            Assert.Empty(loaded.CUIParseError);
            return loaded;
        }

        [Fact]
        public void CreateSaveLoadSaveWithBackupAndSaveAs()
        {
            CustomizationSection section = NewSection(out _);
            section.MenuGroupDisplayName = "Tests menu";
            CustomizationSection loaded = SaveAndLoad(section);
            Assert.Equal("TESTS", loaded.MenuGroupName);
            Assert.Equal("Tests menu", loaded.MenuGroupDisplayName);

            new Toolbar("Added", loaded.MenuGroup);
            // Save(true) keeps the previous file as test.bak.cuix: the backup has no toolbars,
            // while test.cuix has the new toolbar "Added".
            Assert.True(loaded.Save(true));
            Assert.True(File.Exists(PathOf("test.bak.cuix")));
            Assert.Empty(new CustomizationSection(PathOf("test.bak.cuix")).MenuGroup.Toolbars.Cast<Toolbar>());
            Assert.Equal("Added", new CustomizationSection(PathOf("test.cuix")).MenuGroup.Toolbars[0].Name);

            // SaveAs is given no extension, and the check below reads copy.cuix, so ".cuix" is
            // expected to be appended.
            Assert.True(loaded.SaveAs(PathOf("copy")));
            Assert.Equal("Added", new CustomizationSection(PathOf("copy.cuix")).MenuGroup.Toolbars[0].Name);
        }

        [Fact]
        public void MacrosToolbarsMenusKeysOverridesButtonsDoubleClicksPropertiesTooltipsAndLegacyMenusLoadBack()
        {
            // Creates one element of every kind that refers to macro Line, reloads, and checks
            // that each element's macro ID or key field survived the round trip.
            CustomizationSection section = NewSection(out MenuMacro macro);
            MenuGroup group = section.MenuGroup;
            macro.macro.HelpString = "Draws a line";
            Toolbar toolbar = new Toolbar("Draw", group);
            new ToolbarButton(macro.ElementID, null, toolbar, -1);
            // The pop menu gets the alias POP1 and the ID ID_Draw, and its name "&Draw" must load
            // back unchanged, ampersand included.
            PopMenu menu = new PopMenu("&Draw", new StringCollection { "POP1" }, "ID_Draw", group);
            new PopMenuItem(macro, null, menu, -1);
            new MenuAccelerator(macro, "Ctrl+L", group);
            new TemporaryOverride(group, null, macro);
            new ButtonItem(new ButtonGroup(group, null, BUTTONPREFIX.AUX), macro);
            new ButtonItem(new ButtonGroup(group, null, BUTTONPREFIX.BUTTONS), macro);
            new DoubleClickAction(group, "Line", "Edits a line", "LINE", macro);
            // The Line type with false should load into QuickPropertiesObjectTypes and the Circle
            // type with true into RolloverTooltipObjectTypes with IsTooltip set, as the assertions
            // below read them.
            new ObjectProperty(new ObjectType(group, "AcDbLine", "Line", false), "Color") { state = 1 };
            new ObjectProperty(new ObjectType(group, "AcDbCircle", "Circle", true), "Radius") { state = 1 };
            new ScreenMenuItem(new ScreenMenu(group, "S", null, 1, false), macro);
            new ImageMenuItem(new ImageMenu(group, "Images"), macro, "line", "slides");
            new TabletMenuItem(new TabletMenu(group, new StringCollection { "TABLET1" }), macro);

            MenuGroup loaded = SaveAndLoad(section).MenuGroup;
            Macro readMacro = loaded.MacroGroups[0].MenuMacros[0].macro;
            Assert.Equal(new[] { "Line", "^C^C_line", "Draws a line" }, new[] { readMacro.Name, readMacro.Command, readMacro.HelpString });
            Assert.Equal("ID_Line", ((ToolbarButton)loaded.Toolbars[0].ToolbarItems[0]).MacroID);
            Assert.Equal("&Draw", loaded.PopMenus[0].Name);
            Assert.Equal("ID_Line", ((PopMenuItem)loaded.PopMenus[0].PopMenuItems[0]).MacroID);
            // The key written as "Ctrl+L" reads back as just "L".
            Assert.Equal("L", loaded.Accelerators[0].AcceleratorShortcutKey);
            Assert.Equal("ID_Line", loaded.Accelerators[0].MacroID);
            Assert.Equal("ID_Line", loaded.TemporaryOverrides[0].UpOverride.MacroID);
            Assert.Equal("ID_Line", loaded.MouseButtons[0].ButtonItems[0].MacroID);
            Assert.Equal("ID_Line", loaded.DigitizerButtons[0].ButtonItems[0].MacroID);
            Assert.Equal("LINE", loaded.DoubleClickActions[0].DxfName);
            Assert.Equal("ID_Line", loaded.DoubleClickActions[0].DoubleClickCmd.MacroID);
            Assert.Equal("Color", loaded.QuickPropertiesObjectTypes[0].PropCollection[0].Name);
            Assert.Equal("AcDbCircle", loaded.RolloverTooltipObjectTypes[0].ClassName);
            Assert.True(loaded.RolloverTooltipObjectTypes[0].IsTooltip);
            Assert.Equal("ID_Line", loaded.ScreenMenus[0].ScreenMenuItems[0].MacroID);
            Assert.Equal("line", loaded.ImageMenus[0].ImageMenuItems[0].SlideName);
            Assert.Equal("ID_Line", loaded.TabletMenus[0].TabletMenuItems[0].MacroID);
        }

        [Fact]
        public void AnAcceleratorKeyCanBeChangedAndACopyKeepsItsMacro()
        {
            CustomizationSection section = NewSection(out MenuMacro macro);
            var accelerator = new MenuAccelerator(macro, "Ctrl+L", section.MenuGroup);
            accelerator.AcceleratorShortcutKey = "Ctrl+K";
            // This constructor takes an existing accelerator and adds a copy to the group. After
            // reload both hold the changed key K, and the copy keeps ID_Line.
            new MenuAccelerator(accelerator, section.MenuGroup);

            MenuGroup loaded = SaveAndLoad(section).MenuGroup;
            Assert.Equal("K", loaded.Accelerators[0].AcceleratorShortcutKey);
            Assert.Equal("K", loaded.Accelerators[1].AcceleratorShortcutKey);
            Assert.Equal("ID_Line", loaded.Accelerators[1].MacroID);
        }

        [Fact]
        public void ATemporaryOverrideReadFromAFileGivesItsScanCodeAsShortcutKey()
        {
            CustomizationSection section = NewSection(out MenuMacro macro);
            // The override is saved first, then a Key element with Code 0x2A is inserted before
            // OverrideItem in the zip's OverrideRoot.cui. ShortcutKey() must return that code text
            // exactly as written.
            new TemporaryOverride(section.MenuGroup, macro);
            Assert.True(section.SaveAs(PathOf("key.cuix")));
            using (ZipArchive zip = ZipFile.Open(PathOf("key.cuix"), ZipArchiveMode.Update))
                Rewrite(zip, "OverrideRoot.cui", xml => xml.Replace("<OverrideItem", "<Key Code=\"0x2A\" /><OverrideItem"));

            Assert.Equal("0x2A", new CustomizationSection(PathOf("key.cuix")).MenuGroup.TemporaryOverrides[0].ShortcutKey());
        }

        [Fact]
        public void RibbonTabsPanelsRowsItemsAndQuickAccessToolbarsLoadBack()
        {
            CustomizationSection section = NewSection(out MenuMacro macro);
            RibbonRoot ribbon = section.MenuGroup.RibbonRoot;
            // The panel and the tab are created with the ribbon as parent and also added to its
            // collections by hand. The tab refers to the panel only through its ElementID,
            // ID_Panel.
            var panel = new RibbonPanelSource(ribbon) { ElementID = "ID_Panel" };
            panel.Name = "Lines";
            ribbon.RibbonPanelSources.Add(panel);
            var row = new RibbonRow(panel);
            panel.Items.Add(row);
            row.Items.Add(new RibbonCommandButton(row) { MacroID = macro.ElementID });
            // The break is the panel's second item, which the test later expects at Items[1].
            panel.Items.Add(new RibbonPanelBreak(panel));
            var tab = new RibbonTabSource(ribbon) { ElementID = "ID_Tab", DisplayType = ContextualTabDisplayType.Merged };
            tab.Name = "Home";
            ribbon.RibbonTabSources.Add(tab);
            tab.Items.Add(new RibbonPanelSourceReference(tab) { PanelId = "ID_Panel", ResizeStyle = RibbonPanelResizeStyle.NoCollapse });
            new QuickAccessToolbar(section.MenuGroup) { Name = "Quick" };

            MenuGroup loaded = SaveAndLoad(section).MenuGroup;
            // The tab is found by its ID, and its panel reference is resolved through FindPanel,
            // which shows that the reference survived the save.
            RibbonTabSource readTab = loaded.RibbonRoot.FindTab("ID_Tab");
            Assert.Equal("Home", readTab.Name);
            Assert.Equal(ContextualTabDisplayType.Merged, readTab.DisplayType);
            Assert.Equal(RibbonPanelResizeStyle.NoCollapse, readTab.Items[0].ResizeStyle);
            RibbonPanelSource readPanel = loaded.RibbonRoot.FindPanel(readTab.Items[0].PanelId);
            Assert.Equal("Lines", readPanel.Name);
            Assert.IsType<RibbonPanelBreak>(readPanel.Items[1]);
            Assert.Equal("ID_Line", ((RibbonCommandButton)((RibbonRow)readPanel.Items[0]).Items[0]).MacroID);
            Assert.Equal("Quick", loaded.QuickAccessToolbars[0].Name);
        }

        [Fact]
        public void AFoldPanelTakesADefaultSizeWithinItsSizeRange()
        {
            CustomizationSection section = NewSection(out _);
            // A fold panel inside a row of a panel. Its size range defaults to Small through
            // Large, and a DefaultSize inside that range is kept.
            var fold = new RibbonFoldPanel(new RibbonRow(new RibbonPanelSource(section.MenuGroup.RibbonRoot)));
            Assert.Equal(RibbonFoldPanelItemSize.Small, fold.MinimumSize);
            Assert.Equal(RibbonFoldPanelItemSize.Large, fold.MaximumSize);

            fold.DefaultSize = RibbonFoldPanelItemSize.Small;
            Assert.Equal(RibbonFoldPanelItemSize.Small, fold.DefaultSize);
        }

        [Fact]
        public void WorkspacesOfANewSectionAreSavedAndEnumerateAsWorkspace()
        {
            CustomizationSection section = NewSection(out _);
            Toolbar toolbar = new Toolbar("Draw", section.MenuGroup);
            var workspace = new Workspace(section, "Drafting");
            new WorkspaceToolbar(workspace, toolbar);
            new Workspace(section, "Modeling");
            // This returns true because a workspace named Modeling exists, and after reload only
            // that workspace is the default.
            Assert.True(section.Workspaces.SetDefaultWorkspaceByName("Modeling"));

            CustomizationSection loaded = SaveAndLoad(section);
            // Workspaces enumerates as Workspace, so ToArray gives the workspaces in their saved
            // order, Drafting then Modeling.
            Workspace[] workspaces = loaded.Workspaces.ToArray();
            Assert.Equal(new[] { "Drafting", "Modeling" }, workspaces.Select(w => w.Name));
            Assert.Equal(toolbar.ElementID, workspaces[0].WorkspaceToolbars[0].ToolbarId);
            Assert.True(workspaces[1].DefaultWorkspace);
        }

        [Fact]
        public void PartialFileAndLspListsLoadBack()
        {
            CustomizationSection section = NewSection(out _);
            section.PartialCuiFiles.Add("second.cuix");
            // The second argument names the entry to insert before, so first.cuix ends up ahead of
            // second.cuix.
            section.PartialCuiFiles.Add("first.cuix", "second.cuix");
            section.MenuGroup.LspFiles.Add("tests.lsp");

            CustomizationSection loaded = SaveAndLoad(section);
            Assert.Equal(new[] { "first.cuix", "second.cuix" }, loaded.PartialCuiFiles.Cast<string>());
            Assert.Equal(new[] { "tests.lsp" }, loaded.MenuGroup.LspFiles.Cast<string>());
        }

        [Fact]
        public void AShortenedScreenMenuKeepsItsFirstLines()
        {
            CustomizationSection section = NewSection(out MenuMacro macro);
            var screen = new ScreenMenu(section.MenuGroup, "S", null, 1, false);
            for (int i = 0; i < 5; i++)
                new ScreenMenuItem(screen, macro);
            ScreenMenuItem second = screen.ScreenMenuItems[1];
            // Five items are cut to three lines, and the item at index 1 is still the same object,
            // so the cut keeps the first lines in place.
            screen.NumLines = 3;
            Assert.Equal(3, screen.NumLines);
            Assert.Same(second, screen.ScreenMenuItems[1]);
        }

        [Fact]
        public void SaveWritesThePartsOfAddedAndRemovedElements()
        {
            // Saves a varied section and reloads it clean, makes one change of each kind, saves
            // again, and checks each change in a new open of the file.
            CustomizationSection section = NewSection(out MenuMacro macro);
            new MenuMacro(macro.Parent, "Circle", "^C^C_circle", "ID_Circle");
            new ToolbarButton(macro.ElementID, null, new Toolbar("Draw", section.MenuGroup), -1);
            new PopMenu("&Draw", new StringCollection { "POP1" }, "ID_Draw", section.MenuGroup);
            new ButtonItem(new ButtonGroup(section.MenuGroup, null, BUTTONPREFIX.AUX), macro);
            new ButtonItem(new ButtonGroup(section.MenuGroup, null, BUTTONPREFIX.BUTTONS), macro);
            new QuickAccessToolbar(section.MenuGroup);
            MenuGroup group = SaveAndLoad(section).MenuGroup;
            Assert.False(group.CustomizationSection.IsModified);

            var line = (MenuMacro)group.CustomizationSection.LookupElement("ID_Line");
            new MenuAccelerator(line, "Ctrl+L", group);
            // Index 0 puts the new item in front of the existing one, so the mouse group then has
            // two items.
            new ButtonItem(group.MouseButtons[0], line, 0);
            group.DigitizerButtons[0].ButtonItems.Clear();
            group.QuickAccessToolbars.Clear();
            // Index 1 is the second macro, Circle, so ID_Circle can no longer be looked up after
            // the save.
            group.MacroGroups[0].MenuMacros.Remove(1);
            group.LspFiles.Add("tests.lsp");
            group.PopMenus.Remove(group.PopMenus[0]);
            group.Toolbars[0].ToolbarItems.Remove(group.Toolbars[0].ToolbarItems[0]);
            Assert.True(group.CustomizationSection.IsModified);
            Assert.True(group.CustomizationSection.Save());
            // Save clears IsModified.
            Assert.False(group.CustomizationSection.IsModified);

            MenuGroup saved = new CustomizationSection(PathOf("test.cuix")).MenuGroup;
            Assert.Equal("ID_Line", saved.Accelerators[0].MacroID);
            Assert.Equal(2, saved.MouseButtons[0].ButtonItems.Count);
            Assert.Empty(saved.DigitizerButtons[0].ButtonItems.Cast<ButtonItem>());
            Assert.Empty(saved.QuickAccessToolbars.Cast<QuickAccessToolbar>());
            Assert.Null(saved.CustomizationSection.LookupElement("ID_Circle"));
            Assert.Equal(new[] { "tests.lsp" }, saved.LspFiles.Cast<string>());
            Assert.Empty(saved.PopMenus.Cast<PopMenu>());
            Assert.Empty(saved.Toolbars[0].ToolbarItems.Cast<ToolbarItemBase>());

            // A macro built without a parent and added through AddMacro also marks the section
            // modified, and the next save writes it.
            saved.MacroGroups[0].AddMacro(new MenuMacro("ID_Added", "Added", "^C^C_added", null, null, null));
            Assert.True(saved.CustomizationSection.IsModified);
            Assert.True(saved.CustomizationSection.Save());
            Assert.NotNull(new CustomizationSection(PathOf("test.cuix")).LookupElement("ID_Added"));
        }

        [Fact]
        public void AToolPanelWithoutAliasesKeepsItsNameOnLoad()
        {
            CustomizationSection section = NewSection(out _);
            // Even with its aliases cleared, the tool panel must load back under its name.
            new ToolPanel("Tools", section.MenuGroup).Aliases.Clear();

            Assert.Equal("Tools", SaveAndLoad(section).MenuGroup.ToolPanels[0].Name);
        }

        [Fact]
        public void AMalformedPartIsRecordedAndTheOtherPartsLoad()
        {
            // ToolbarRoot.cui is replaced with truncated XML. Loading records a parse error and
            // reads no toolbars, but the macro in its own part still loads.
            using (ZipArchive zip = ZipFile.Open(SaveWithAToolbar("malformed.cuix"), ZipArchiveMode.Update))
            {
                zip.GetEntry("ToolbarRoot.cui").Delete();
                using (var writer = new StreamWriter(zip.CreateEntry("ToolbarRoot.cui").Open()))
                    writer.Write("<ToolbarRoot><Toolbar");
            }

            var loaded = new CustomizationSection(PathOf("malformed.cuix"));
            Assert.NotEmpty(loaded.CUIParseError);
            Assert.Empty(loaded.MenuGroup.Toolbars.Cast<Toolbar>());
            Assert.Equal("Line", ((MenuMacro)loaded.LookupElement("ID_Line")).macro.Name);
        }

        [Fact]
        public void IdsLookUpTheirElementsAndChangesAreTracked()
        {
            CustomizationSection section = NewSection(out MenuMacro macro);
            Assert.Same(macro, section.LookupElement("ID_Line"));
            int modified = 0;
            section.Modified += (s, e) => modified++;
            Toolbar toolbar = new Toolbar("Draw", section.MenuGroup);
            Assert.Same(toolbar, section.LookupElement(toolbar.ElementID));
            toolbar.Name = "Drawing";
            Assert.True(section.MenuGroup.IsModified(MenuGroup.ItemsCollection.Toolbars));
            Assert.True(modified > 0);

            section.MenuGroup.Toolbars.Remove(toolbar);
            Assert.Null(section.LookupElement(toolbar.ElementID));
            Assert.Equal("Line", (SaveAndLoad(section).LookupElement("ID_Line") as MenuMacro)?.macro.Name);
        }

        [Fact]
        public void ContainerCloneCopiesBeforeAnElementAndResolvesASameIdAsAsked()
        {
            CustomizationSection section = NewSection(out _);
            ToolbarCollection toolbars = section.MenuGroup.Toolbars;
            Toolbar first = new Toolbar("First", section.MenuGroup);
            Toolbar second = new Toolbar("Second", section.MenuGroup);

            // With Check, cloning second before first throws, because an element with second's ID
            // is already in the collection.
            var action = ContainerCloneAction.Check;
            Assert.Throws<DuplicateContainerException>(() => toolbars.Clone(second, first, ref action));
            action = ContainerCloneAction.Rename;
            // Rename gives the copy a new ID and puts it before first, at index 0 of [copy, First,
            // Second].
            CustomizationElement renamed = toolbars.Clone(second, first, ref action);
            Assert.Same(renamed, toolbars[0]);
            Assert.NotEqual(second.ElementID, renamed.ElementID);
            action = ContainerCloneAction.Replace;
            // Replace keeps the count at 3 and puts the copy at index 1, where First was, even
            // though no position was given.
            CustomizationElement replacing = toolbars.Clone(first, null, ref action);
            Assert.Equal(3, toolbars.Count);
            Assert.Same(replacing, toolbars[1]);
        }

        [Fact]
        public void AFileThePathConstructorCreatesOpensAndSaves()
        {
            // A path and a group name make a new package there with no parse errors, and Save
            // writes it so that it opens again under NEWGROUP.
            var created = new CustomizationSection(PathOf("new.cuix"), "NEWGROUP");
            Assert.Empty(created.CUIParseError);
            new Toolbar("Draw", created.MenuGroup);
            Assert.True(created.Save());

            var loaded = new CustomizationSection(PathOf("new.cuix"));
            Assert.Empty(loaded.CUIParseError);
            Assert.Equal("NEWGROUP", loaded.MenuGroupName);
            Assert.Equal("Draw", loaded.MenuGroup.Toolbars[0].Name);
        }

        [Fact]
        public void ADamagedPackageIsRepairedOnOpen()
        {
            using (ZipArchive zip = ZipFile.Open(SaveWithAToolbar("damaged.cuix"), ZipArchiveMode.Update))
            {
                // Element names written as their namespace, the damage the repair undoes.
                Damage(zip, "[Content_Types].xml", "http://schemas.openxmlformats.org/package/2006/content-types", "Types", "Default");
                Damage(zip, "_rels/.rels", "http://schemas.openxmlformats.org/package/2006/relationships", "Relationships", "Relationship");
            }

            // The repair builds Windows paths; MONO_IOMAP=all (set by CI) maps them here.
            var loaded = new CustomizationSection(PathOf("damaged.cuix").Replace('/', '\\'));
            Assert.Empty(loaded.CUIParseError);
            Assert.Equal("TESTS", loaded.MenuGroupName);
            Assert.Equal("Draw", loaded.MenuGroup.Toolbars[0].Name);
        }

        /// <summary>
        /// Makes the damage the repair undoes. For Types in the content-types namespace, the
        /// opening root tag with its xmlns attribute becomes a tag named by the namespace, the
        /// closing tag likewise, and every "&lt;Default " opening becomes that namespace tag too.
        /// </summary>
        private static void Damage(ZipArchive zip, string entryName, string ns, string root, string item)
        {
            Rewrite(zip, entryName, text => text.Replace("<" + root + " xmlns=\"" + ns + "\">", "<" + ns + ">").Replace("</" + root + ">", "</" + ns + ">").Replace("<" + item + " ", "<" + ns + " "));
        }

        /// <summary>
        /// Reads the whole entry, deletes it, and creates a new entry with the same name and the
        /// changed text. The archive must be open in Update mode and the entry must exist.
        /// </summary>
        private static void Rewrite(ZipArchive zip, string entryName, Func<string, string> change)
        {
            ZipArchiveEntry entry = zip.GetEntry(entryName);
            string text;
            using (var reader = new StreamReader(entry.Open()))
                text = reader.ReadToEnd();
            entry.Delete();
            using (var writer = new StreamWriter(zip.CreateEntry(entryName).Open()))
                writer.Write(change(text));
        }
    }
}
