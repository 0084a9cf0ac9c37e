using System;
using System.Collections;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization;

/// <summary>
///     Implemenation of Macro Group in Customization
/// </summary>
[XmlType]
public class MacroGroup : ElementBase
{
    #region

    /// <summary>
    ///     20200915
    ///     collection of MenuMacros for a MacroGroup in a MenuGroup in a Customization
    /// </summary>
    /// 
    [XmlElement("MenuMacro", typeof(MenuMacro))]
    public MenuMacroCollection MenuMacros { get; } = new();

    #endregion

    #region

    /// <summary>
    ///     Name of the macro group
    /// </summary>
    [XmlAttribute(DataType = "ID")]
    public string Name { get; set; }

    #endregion

    #region

    /// <summary>
    ///     Flag designating underlying xml has Citizen set to A
    /// </summary>
    [XmlAttribute("Citizen")]
    internal string Citizen { get; set; }

    #endregion

    internal MacroGroup()
        : base(null)
    {
    }

    public MacroGroup(string name, MenuGroup parent)
        : this(name, false, parent)
    {
    }

    internal MacroGroup(string name, bool classA, MenuGroup parent)
        : base(parent)
    {
        Name = "User";

        if (name is not null)
        {
            Name = name;
        }

        if (classA)
        {
            Citizen = "A";
        }

        Parent.MacroGroups.Add(this);
    }

    /// <summary>
    ///     Added 09/26/2100
    ///     Adds an existing MenuMacro to this macro group.
    /// </summary>
    /// <param name="menuMac"></param>
    public void AddMacro(MenuMacro menuMac)
    {
        MenuMacros.Add(menuMac);

        menuMac.Parent = this;
        MenuGroupItemsCollection.SetElementIsModified(menuMac);
    }

    /// <summary>
    ///     Creates a new MenuMacro, adds it to this macro group.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="command"></param>
    /// <param name="tag"></param>
    /// <returns></returns>
    public MenuMacro CreateMenuMacro(string name, string command, string tag)
    {
        return CreateMenuMacro(name, command, tag, null, MacroType.Any, null, null, null);
    }

    /// <summary>
    ///     Added 09/26/2100
    ///     Create a new menu macro and add to MenuMacros collection.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="command"></param>
    /// <param name="tag"></param>
    /// <param name="help"></param>
    /// <param name="macroType"></param>
    /// <param name="smallImage"></param>
    /// <param name="largeImage"></param>
    /// <param name="labelId"></param>
    /// <returns></returns>
    public MenuMacro CreateMenuMacro(string name, string command, string tag,
                                                    string help, MacroType macroType,
                                                    string smallImage, string largeImage, string labelId)
    {
        return new MenuMacro(this, name, command, tag, help, macroType, smallImage, largeImage, labelId);
    }

    /// <summary>
    ///     Added 09/28/2100
    ///     This is to determine if an existing macro group is able to be modified.  Any modification
    ///     on a MacroGroup "A" should be disallowed, but the rest of the customization can be modified.
    ///     SYNOPSIS:   Called to get the immutable flag value off the MG only.
    /// </summary>
    /// <returns></returns>
    public bool IsClassA()
    {
        return Citizen is not null && Citizen == "A";
    }

    /// <summary>
    ///     Set IsModified on the appropriate collection
    /// </summary>
    public override void SetIsModified()
    {
        if (Parent is not null)
        { 
            Parent.SetModifiedItems(MenuGroup.ItemsCollection.MacroGroups);
        } 
    }

    /// <summary>
    ///     For parenting
    /// </summary>
    internal override void PostProcess(ElementBase mg)
    {
        base.PostProcess(mg as MenuGroup);

        //  Post-process the Macros in this MacroGroup
        foreach (MenuMacro menMac in MenuMacros)
        {
            menMac.PostProcess(this);
        }
    }

    /// <summary>
    ///     Owning MenuGroup object
    /// </summary>
    [XmlIgnore]
    public MenuGroup Parent
    {
        get => base.Parent as MenuGroup;
        set
        {
            base.Parent = value;
        }
    }
}

/// <summary>
///     Collection class of macros
/// </summary>
public class MacroCollection : CollectionBase
{
    /// <summary>
    ///     Macro collection constructor, implements the CollectionBase base class
    /// </summary>
    public MacroCollection()
    {
    }

    /// <summary>
    ///     Returns a macro at the specified row.
    /// </summary>
    public Macro this[int index]
    {
        get => List[index] as Macro;
    }


    /// <summary>
    ///     Adds a macro to the collection.
    /// </summary>
    public int Add(Macro macro)
    {
        int index = 0;

        foreach (Macro mac in List)
        {
            if (mac.Revision == macro.Revision)
            {
                List.RemoveAt(index);

                break;
            }
            else if (mac.Revision < macro.Revision)
            {
                break;
            }
            index++;
        }

        List.Insert(index, macro);

        return index;
    }

    /// <summary>
    ///     Determines if the macro is contained in the collection
    /// </summary>
    public bool Contains(Macro value)
    {
        return List.Contains(value);
    }

    /// <summary>
    ///     Copies the collection to an array at a certain index.
    /// </summary>  
    public void CopyTo(Array array, int index)
    {
        List.CopyTo(array, index);
    }

    /// <summary>
    ///     Returns the index in the collection of the macro specified
    /// </summary>                            
    public int IndexOf(Macro value)
    {
        return List.IndexOf(value);
    }

    /// <summary>
    ///     Removes the macro at the given index.
    /// </summary>
    public void Remove(int index)
    {
        List.RemoveAt(index);
    }

    public object SyncRoot
    {
        get => List.SyncRoot;
    }

    public bool IsSynchronized
    {
        get => List.IsSynchronized;
    }
}
