using System.Collections;
namespace Solvania.Renvevel.Customization;

/// <summary>
///     20200919
///     ImageMenuItemCollection added to strongly support an ImageCollection (containing ImageMenuItems)
///     Define strongly typed collection class that inherits from
///     the CollectionBase class.
/// </summary>
public class ImageMenuItemCollection : CustomizationCollection
{
    internal ImageMenuItemCollection()
        : base(null)
    {
    }

    internal ImageMenuItemCollection(CustomizationElement parent)
        : base(parent)
    {
    }

    /// <summary>
    ///     Return the item at the requested position, interface method
    /// </summary>
    public ImageMenuItem this[int index]
    {
        get => List[index] as ImageMenuItem;
        set => List[index] = value;
    }

    /// <summary>
    ///     Adds an ImageMenuItem item to the collection.
    /// </summary>
    public void Add(ImageMenuItem item)
    {
        OnInsert(List.Count, item);
        List.Add(item);
    }

    /// <summary>
    ///     Returns a Boolean value indicating whether
    ///     an ImageMenuItem item is in the collection.
    /// </summary>
    public bool Contains(ImageMenuItem value)
    {
        return List.Contains(value);
    }

    /// <summary>
    ///     Copies the collection to an array.
    /// </summary>
    public void CopyTo(ImageMenuItem[] array, int index)
    {
        List.CopyTo(array, index);
    }

    /// <summary>
    ///     Returns the index in the collection of the
    ///     specified ImageMenuItem item.
    /// </summary>
    public int IndexOf(ImageMenuItem value)
    {
        return List.IndexOf(value);
    }

    /// <summary>
    ///     Inserts an ImageMenuItem item into the collection
    ///     at the specified index.
    /// </summary>
    public void Insert(int index, ImageMenuItem value)
    {
        List.Insert(index, value);
    }


    #region Operations

    #region Remove

    /// <summary>
    ///     Removes the ImageMenuItem at the given index.
    /// </summary>                                       
    /// <param name="index"></param>
    public void Remove(int index)
    {
        List.RemoveAt(index);
    }

    /// <summary>
    ///     Removes the ImageMenuItem item.
    /// </summary>
    public void Remove(ImageMenuItem element)
    {
        if (List.Contains(element))
        {
            List.Remove(element);
        }
    }

    #endregion

    #endregion

    /// <summary>
    ///     Validate items added to the collection
    /// </summary>
    protected override void OnValidate(object value)
    {
        base.OnValidate(value);
    }
}
