/*
 * Holds the ID of a referenced menu macro in two places, a field and the XML-serialized MenuItem
 * element, and keeps both in step whichever side is set. The ID also resolves to a MenuMacro
 * through the section's UID table.
 */
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization;

public abstract class CustomizationReference : CustomizationElement, IReference
{
    private string _macroID;
    private MenuItem _menuItem;
    protected CustomizationReference(ElementBase parent)
        : base(parent) { }

    protected CustomizationReference(ElementBase parent, string macroID)
        : this(parent, macroID, Version.CurrentVersion) { }

    protected CustomizationReference(
                ElementBase parent,
                string macroID,
                Version revision)
        : base(parent, revision)
    {
        _macroID = macroID;
    }

    internal override void PostProcess(ElementBase obj)
    {
        base.PostProcess(obj);
    }

    [XmlElement("MenuItem")]
    internal MenuItem MenuItem
    {
        // The item is built on first read from the current ID, so a reference created with only an
        // ID still serializes a MenuItem carrying it.
        get => _menuItem ??= new MenuItem { MacroRef = { MenuMacroID = _macroID } };
        set
        {
            _menuItem = value;
            _macroID = value.MacroRef.MenuMacroID;
        }
    }

    public string MacroID
    {
        get => _macroID;
        set
        {
            // An equal ID returns early, so assigning the same value fires no revision-changed
            // event.
            if (_macroID == value) return;

            _macroID = value;
            if (MenuItem is not null && MenuItem.MacroRef is not null)
            {
                MenuItem.MacroRef.MenuMacroID = value;
            }
            FireRevisionChanged();
        }
    }

    public MenuMacro MenuMacroReference
    {
        get
        {
            if (!string.IsNullOrEmpty(MacroID))
                return CustomizationSection.UIDTable[MacroID] as MenuMacro;
            return null;
        }
    }
}
