using System;
using System.Collections;

namespace Solvania.Renvevel.Customization;

/// <summary>
///     Collection of MacroGroup items
/// </summary>
public class MacroGroupCollection : MenuGroupItemsCollection
{
    internal MacroGroupCollection()
        : base(null)
    {
    }

    internal MacroGroupCollection(MenuGroup owner)
        : base(owner)
    {
    }

    /// <summary>
    ///     Return the MacroGroup at the requested position
    /// </summary>
    public MacroGroup this[int index]
    {
        get => List[index] as MacroGroup;
        set => List[index] = value;
    }

    /// <summary>
    ///     Append a MacroGroup to the collection.
    /// </summary>
    /// <remarks>
    ///     This is to be phased out.
    /// </remarks>
    public void Add(MacroGroup macroGroup)
    {
        if (CustomizationSection.IsParsing || !Contains(macroGroup.Name))
        {
            List.Add(macroGroup);
            return;
        }
        else if (Contains(macroGroup.Name))
        {
            throw new ArgumentException();
        }
    }

    /// <summary>
    ///     Check the collection to see if it contains a MacroGroup with the specified name.  If not found,
    ///     returns false
    /// </summary>
    public bool Contains(string name)
    {
        foreach (MacroGroup mg in List)
        {
            if (string.Equals(mg.Name, name, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    ///     Determine if the MacroGroup object (SEARCHES throught ANYWHERE IN THE COLLECTION)
    ///     exists in the collection.
    /// </summary>
    public bool Contains(MacroGroup value)
    {
        return List.Contains(value);
    }

    /// <summary>
    ///     Copies the collection to an array.
    /// </summary>
    public void CopyTo(MacroGroup[] array, int index)
    {
        List.CopyTo(array, index);
    }

    /// <summary>
    ///     Determine the numarical index (integer) of the specified MacroGroup collection.  Returns
    ///     -1 if the item was not found in the Collection list.
    /// </summary>
    public int IndexOf(MacroGroup value)
    {
        return List.IndexOf(value);
    }

    /// <summary>
    ///     Insert a MacroGroup at a specified location in the list
    /// </summary>
    public void Insert(int index, MacroGroup value)
    {
        List.Insert(index, value);
    }

    /// <summary>
    ///     Find a MenuMacro anywhere in the collection (kind of expensive, but the customizer can't really query regularly
    ///     enough to always be up to date with the contents of the collection!
    /// </summary>
    /// <param name="macroId">
    ///     ElementID of the MenuMacro to find in the MenuGroup.  The first MenuMacro with this ElementID is returned.
    /// </param>
    /// <returns>
    ///     Returns null if the MenuMacro with the ElementID specified is not found anywhere in any MacroGroup in
    ///     the MenuGroup specified.
    /// </returns>
    internal MenuMacro FindMenuMacro(string macroId)
    {
        MenuMacro mm = null;

        foreach (MacroGroup mg in List)
        {
            int index = mg.MenuMacros.IndexOf(macroId);

            if (index > -1)
            {
                mm = mg.MenuMacros[index];

                break;
            }
        }

        return mm;
    }
    
    

    /// <summary>
    ///     Remove a macro group by index
    /// </summary>
    public void Remove(int index)
    {
        if (index < Count)
        {
            if (this[index].IsClassA())
            {
                throw new InvalidOperationException("EXCEPTION_API_CannotDeleteClassA");
            }
        }

        List.RemoveAt(index);
    }
}

/// <summary>
///     A macro group is a collection of MenuMacros
/// </summary>
public class MenuMacroCollection : CollectionBase
{
    /// <summary>
    ///     Collection constructor, implements the CollectionBase base class
    /// </summary>
    public MenuMacroCollection()
    {
    }

    /// <summary>
    ///     Returns a MenuMacro at the specified row.
    /// </summary>
    public MenuMacro this[int index]
    {
        get => List[index] as MenuMacro;
        set => List[index] = value;
    }

    /// <summary>
    ///     Adds a menu macro to the collection.
    /// </summary>
    public void Add(MenuMacro menuMacro)
    {
        if (CustomizationSection.IsParsing || !Contains(menuMacro))
        {
            List.Add(menuMacro);
        }
    }

    /// <summary>
    ///     Determines if the menu macro is contained in the collection
    /// </summary>
    public bool Contains(MenuMacro value)
    {
        return List.Contains(value);
    }

    /// <summary>
    ///     Copies the collection to an array at a certain index.
    /// </summary>  
    public void CopyTo(MenuMacro[] array, int index)
    {
        List.CopyTo(array, index);
    }

    /// <summary>
    ///     Returns the index in the collection of the menu macro specified
    /// </summary>                            
    public int IndexOf(MenuMacro item)
    {
        return List.IndexOf(item);
    }

    /// <summary>
    ///     Returns the index in the collection of the menu macro with the specified ElementID
    /// </summary>                            
    public int IndexOf(string macroID)
    {
        int i = 0;

        foreach (MenuMacro mm in List)
        {
            if (mm is not null && Util.IsEqualNoCase(mm.ElementID, macroID))
            {
                return i;
            }

            i++;
        }

        return -1;
    }

    /// <summary>
    ///     Inserts a menu macro at the specified index.
    /// </summary>
    public void Insert(int index, MenuMacro value)
    {
        List.Insert(index, value);
    }


    /// <summary>
    ///     Removes the MenuMacro at the given index.
    /// </summary>
    /// <param name="index"></param>
    public void Remove(int index)
    {
        List.RemoveAt(index);
    }

    /// <summary>
    ///     Removes the MenuMacro specified.
    /// </summary>
    public void Remove(MenuMacro element)
    {
        if (List.Contains(element))
        {
            List.Remove(element);
        }
    }

    // The collection has no owner: an inserted or removed macro marks its macro group's part.
    protected override void OnClear()
    {
        base.OnClear();
        foreach (object o in List)
            MenuGroupItemsCollection.SetElementIsModified(o);
    }

    protected override void OnRemoveComplete(int idx, object o)
    {
        base.OnRemoveComplete(idx, o);
        MenuGroupItemsCollection.SetElementIsModified(o);
    }

    protected override void OnInsertComplete(int idx, object o)
    {
        base.OnInsertComplete(idx, o);
        MenuGroupItemsCollection.SetElementIsModified(o);
    }

    /// <summary>
    ///     20200915
    ///     Propertyonal collecdtion of all tags in all of the MenuMacro items within (all)
    ///     MacroGroup items
    /// </summary>
    public ArrayList AllTags
    {
        get
        {
            ArrayList allTags = new ArrayList();

            for (int i = 0; i < List.Count; i++)
            {
                if (List[i] is MenuMacro menuMac)
                {
                    foreach (string tag in menuMac.macro.Tags)
                    {
                        if (!allTags.Contains(tag))
                        {
                            allTags.Add(tag);
                        }
                    }
                }
            }

            allTags.Sort();

            return allTags;
        }
    }
}
