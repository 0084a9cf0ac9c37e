using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization;

/// <summary>
/// Collection of the image menus of a menu group
/// </summary>
[XmlRoot("ImageMenuRoot")]
public class ImageMenuCollection : MenuGroupItemsCollection
{
    internal ImageMenuCollection()
        : base(null)
    {
    }

    internal ImageMenuCollection(MenuGroup owner)
        : base(owner)
    {
    }

    /// <summary>
    /// Return the ImageMenu at the requested position, interface method
    /// </summary>
    public ImageMenu this[int index]
    {
        get => List[index] as ImageMenu;
        set => List[index] = value;
    }

    /// <summary>
    ///     Adds an ImageMenu to the collection.
    /// </summary>
    public void Add(ImageMenu item)
    {
        OnInsert(List.Count, item);
        List.Add(item);
    }

    /// <summary>
    ///     Returns a Boolean value indicating whether
    ///     an ImageMenu item is in the collection.
    /// </summary>
    public bool Contains(ImageMenu value)
    {
        return List.Contains(value);
    }

    /// <summary>
    ///     Copies the collection to an array.
    /// </summary>  
    public void CopyTo(ImageMenu[] array, int index)
    {
        List.CopyTo(array, index);
    }

    /// <summary>
    ///     Returns the index in the collection of the
    ///     specified ImageMenu item.
    /// </summary>                            
    public int IndexOf(ImageMenu value)
    {
        return List.IndexOf(value);
    }

    /// <summary>
    ///     Inserts an ImageMenu item into the collection
    ///     at the specified index.
    /// </summary>
    public void Insert(int index, ImageMenu value)
    {
        List.Insert(index, value);
    }

    /// <summary>
    ///     Adds the image menus of another collection of the same type
    /// </summary>
    private void CopyFrom(object obj)
    {
        if (obj.GetType().ToString() != GetType().ToString())
        {
            return;
        }

        ImageMenuCollection imc = obj as ImageMenuCollection;

        foreach (ImageMenu image in imc.List)
        {
            Add(image);
        }
    }

    internal override void PostProcessCollection(MenuGroup owner)
    {
        base.PostProcessCollection(owner);

        foreach (ImageMenu image in List)
        {
            image.PostProcess(owner);
        }
    }

    //
    // methods to support IClonableContainer
    //
    public override CustomizationElement Clone(CustomizationElement source,
                                               CustomizationElement insertBefore, ref ContainerCloneAction action)
    {
        return base.Clone(source, insertBefore, ref action);
    }

    #region Operations

    #region Remove

    /// <summary>
    ///     Removes the ImageMenu at the given index.
    /// </summary>
    /// <param name="index"></param>
    public void Remove(int index)
    {
        List.RemoveAt(index);
    }

    /// <summary>
    ///     Removes the ImageMenu item.
    /// </summary>
    public void Remove(ImageMenu element)
    {
        if (List.Contains(element))
        {
            List.Remove(element);
        }
    }

    #endregion

    #endregion
}
