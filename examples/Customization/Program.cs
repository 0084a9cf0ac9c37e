// Example for 004: creates a .cuix (or loads the one named on the command line), adds a macro, a toolbar
// with a button, a pull-down menu, a ribbon tab with a panel and a workspace, saves, loads the file again
// and prints what it holds.
using System;
using System.Collections.Specialized;
using System.IO;
using Solvania.Renvevel.Customization;

internal static class Program
{
    private static int Main(string[] args)
    {
        // Without an argument the file is Example.cuix in the temp folder, and a relative argument
        // is resolved against the current directory.
        string path = args.Length > 0 ? Path.GetFullPath(args[0]) : Path.Combine(Path.GetTempPath(), "Example.cuix");
        bool exists = File.Exists(path);
        // A new file gets EXAMPLE as the second argument and an existing one gets null; load
        // problems land in CUIParseError, which is checked next.
        CustomizationSection section = new CustomizationSection(path, exists ? null : "EXAMPLE", false, false, null);
        if (section.CUIParseError.Count > 0)
        {
            // Nothing is changed in a file that could not be read.
            Console.WriteLine("Could not load " + path + ": " + string.Join("; ", section.CUIParseError));
            return 1;
        }
        Console.WriteLine((exists ? "Loaded " : "Created ") + path);

        MenuGroup group = section.MenuGroup;
        string stamp = DateTime.Now.ToString("HHmmss");
        // The Example macro group is reused when an earlier run already created it.
        MacroGroup macros = group.FindMacroGroup("Example") ?? new MacroGroup("Example", group);
        MenuMacro macro = new MenuMacro(macros, "Line " + stamp, "^C^C_line", "ID_Line_" + stamp);

        Toolbar toolbar = new Toolbar("Draw " + stamp, group);
        // No Add call follows, because the toolbar is passed to the button's constructor, and the
        // button refers to the macro by ElementID.
        new ToolbarButton(macro.ElementID, null, toolbar, -1);

        PopMenu menu = new PopMenu("&Draw " + stamp, new StringCollection { group.PopMenus.NextAlias(false) }, "ID_Menu_" + stamp, group);
        new PopMenuItem(macro, null, menu, -1);

        RibbonRoot ribbon = group.RibbonRoot;
        // Unlike the toolbar and the menu, each ribbon panel, row, button and tab is added to its
        // parent collection explicitly after construction.
        RibbonPanelSource panel = new RibbonPanelSource(ribbon) { ElementID = "ID_Panel_" + stamp };
        panel.Name = panel.Text = "Lines";
        ribbon.RibbonPanelSources.Add(panel);
        RibbonRow row = new RibbonRow(panel);
        panel.Items.Add(row);
        row.Items.Add(new RibbonCommandButton(row) { MacroID = macro.ElementID, Text = macro.macro.Name });
        RibbonTabSource tab = new RibbonTabSource(ribbon) { ElementID = "ID_Tab_" + stamp };
        tab.Name = tab.Text = "Draw " + stamp;
        ribbon.RibbonTabSources.Add(tab);
        // The tab holds only the panel's ElementID, and Print resolves it back to a panel with
        // FindPanel.
        tab.Items.Add(new RibbonPanelSourceReference(tab) { PanelId = panel.ElementID });

        Workspace workspace = new Workspace(section, "Drafting " + stamp);
        new WorkspaceToolbar(workspace, toolbar);
        new WorkspacePopMenu(workspace, menu);

        // On failure the example prints CUIParseError as the cause and exits with 1.
        if (!section.SaveAs(path))
        {
            Console.WriteLine("Save failed: " + string.Join("; ", section.CUIParseError));
            return 1;
        }
        Console.WriteLine("Saved " + path);

        // Reloading the saved file shows what survived the round trip, and the exit code is 0 only
        // when the reload reports no parse errors.
        CustomizationSection loaded = new CustomizationSection(path);
        Print(loaded);
        return loaded.CUIParseError.Count == 0 ? 0 : 1;
    }

    private static void Print(CustomizationSection section)
    {
        MenuGroup group = section.MenuGroup;
        Console.WriteLine("Menu group " + section.MenuGroupName);
        foreach (MacroGroup macros in group.MacroGroups)
            foreach (MenuMacro macro in macros.MenuMacros)
                Console.WriteLine("  macro    " + macro.ElementID + ": " + macro.macro.Name + " = " + macro.macro.Command);
        foreach (Toolbar toolbar in group.Toolbars)
            Console.WriteLine("  toolbar  " + toolbar.Name + " (" + toolbar.ToolbarItems.Count + " button(s))");
        foreach (PopMenu menu in group.PopMenus)
            Console.WriteLine("  menu     " + menu.Name + " [" + menu.PopAlias + "] (" + menu.PopMenuItems.Count + " item(s))");
        foreach (RibbonTabSource tab in group.RibbonRoot.RibbonTabSources)
        {
            Console.WriteLine("  tab      " + tab.Name);
            // When FindPanel finds no panel, ?. yields null, which the string concatenation prints
            // as an empty name instead of throwing.
            foreach (RibbonPanelSourceReference reference in tab.Items)
                Console.WriteLine("    panel  " + group.RibbonRoot.FindPanel(reference.PanelId)?.Name);
        }
        foreach (Workspace workspace in section.Workspaces)
            Console.WriteLine("  workspace " + workspace.Name + " (" + workspace.WorkspaceToolbars.Count + " toolbar(s), " + workspace.WorkspacePopMenus.Count + " menu(s))");
        foreach (string error in section.CUIParseError)
            Console.WriteLine("  error    " + error);
    }
}
