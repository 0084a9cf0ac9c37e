namespace Solvania.Renvevel.Customization
{
    /// <summary>
    /// An event handler called when the DXF name of a double click action has changed.
    /// </summary>
    public delegate void DoubleClickDxfNameChangedEventHandler(object sender, DoubleClickDxfNameChangedEventArgs e);

    /// <summary>
    /// An event handler called when a macro name has changed.
    /// </summary>
    public delegate void MacroNameChangedEventHandler(object sender, MacroNameChangedEventArgs e);

    /// <summary>
    /// An event handler called when a menu group name has changed.
    /// </summary>
    public delegate void MenuGroupNameChangedEventHandler(object sender, MenuGroupNameChangedEventArgs e);

    /// <summary>
    /// An event handler called when a shortcut key has changed.
    /// </summary>
    public delegate void ShortcutKeyChangedEventHandler(object sender, ShortcutKeyChangedEventArgs e);

    /// <summary>
    /// An event handler called when a toolbar name has changed.
    /// </summary>
    public delegate void ToolbarNameChangedEventHandler(object sender, ToolbarNameChangedEventArgs e);

    /// <summary>
    /// An event handler called when a workspace toolbar has changed.
    /// </summary>
    public delegate void WSToolbarChangedEventHandler(object sender, WSToolbarChangedEventArgs e);
}
