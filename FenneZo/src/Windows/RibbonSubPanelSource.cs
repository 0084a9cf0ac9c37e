/*
 * Holds the name, id, description, tag and item list of a sub-panel source, and raises
 * PropertyChanged only when one of the scalar properties actually changes value. Each setter
 * compares against the stored value first, so assigning the same value again is silent. CopyFrom
 * refills this object from another source: it takes that source's name and cloned items and leaves
 * the id empty.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Markup;

namespace Solvania.Windows;

#region Public API
/// <summary>
/// Defines the items in the RibbonSource.
/// </summary>
[ContentProperty("Items")]
[PublicApi]
public class RibbonSubPanelSource : INotifyPropertyChanged
{
    #region INotify implemenation

    /// <summary>
    /// Name Property enfironment
    /// </summary>
    [PublicApi]
    public static readonly string NamePropertyName = "Name";

    /// <summary>
    /// Raised when name property was changed
    /// </summary>
    [PrivateUseOnly]
    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "The delegate is owned by the Control.")]
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Protected internal notify...
    /// </summary>
    /// <param name="propertyName"></param>
    [PrivateUseOnly]
    protected internal void NotifyPropertyChanged(string propertyName)
        => OnPropertyChanged(propertyName);

    /// <summary>
    /// Both NotifyPropertyChanged and this method end here; with no subscribers the
    /// null-conditional invoke does nothing.
    /// </summary>
    private void OnPropertyChanged(string propertyName)
        => PropertyChanged?.Invoke(this, new(propertyName));

    #endregion

    #region datamodel

    private string? _name = default;
    /// <summary>
    /// Name of the ribbon item source
    /// </summary>
    [DefaultValue(null)]
    [PublicApi]
    public string? Name
    {
        get => _name;
        set
        {
            // string.Equals with two strings compares ordinally and accepts nulls, so null to null
            // is no change, while a difference only in letter case counts as a change.
            if (!string.Equals( _name, value))
            {
                _name = value;
                NotifyPropertyChanged(NamePropertyName);
            }
        }
    }

    /// <summary>
    /// Id Property enfironment
    /// </summary>
    [PublicApi]
    public static readonly string IdPropertyName = "Id";

    private string? _id = default;
    /// <summary>
    /// Id of the ribbon item source
    /// </summary>
    [DefaultValue(null)]
    [PublicApi]
    public string? Id
    {
        get => _id;
        set
        {
            if (!string.Equals(_id, value))
            {
                _id = value;
                NotifyPropertyChanged(IdPropertyName);
            }
        }
    }

    /// <summary>
    /// Description Property enfironment
    /// </summary>
    [PublicApi]
    public static readonly string DescriptionPropertyName = "Description";

    private string? _description = default;
    /// <summary>
    /// Description of the ribbon item source
    /// </summary>
    [DefaultValue(null)]
    [PublicApi]
    public string? Description
    {
        get => _description;
        set
        {
            if (!string.Equals(_description, value))
            {
                _description = value;
                NotifyPropertyChanged(DescriptionPropertyName);
            }
        }
    }

    /// <summary>
    /// Tag Property enfironment
    /// </summary>
    [PublicApi]
    public static readonly string TagPropertyName = "Tag";

    private object? _tag = default;
    /// <summary>
    /// Tag of the ribbon item source
    /// </summary>
    [DefaultValue(null)]
    [PublicApi]
    public object Tag
    {
        get => _tag!;
        set
        {
            // Objects are compared by reference, so an equal but distinct instance, such as a new
            // boxed copy of the same number, still counts as a change and notifies.
            if (_tag != value)
            {
                _tag = value;
                NotifyPropertyChanged(TagPropertyName);
            }
        }
    }

    /// <summary>
    /// Items of subpanel
    /// </summary>
    [PublicApi]
    public RibbonItemCollection Items => _items;
    /// <summary>
    /// Readonly, so the collection instance never changes; CopyFrom refills it in place and
    /// bindings to Items stay attached.
    /// </summary>
    private readonly RibbonItemCollection _items = new();

    /// <summary>
    /// Uid support
    /// </summary>
    [PrivateUseOnly]
    public string UID
    {
        get => throw new Exception("NotImplementedYet");
        set => throw new Exception("NotImplementedYet");
    }

    #endregion

    #region internal methods

    private void CopyItems(RibbonItemCollection items)
    {
        // Existing items are removed first, so the result mirrors the source rather than appending
        // to it.
        Items.Clear();
        foreach (RibbonItem item in items)
        {
            ICloneable? cloneable = item as ICloneable;
            // Items that do not implement ICloneable are skipped, so the copy can hold fewer items
            // than the source.
            if (cloneable != null)
            {
                Items.Add((RibbonItem)cloneable.Clone());
            }
        }
    }

    #endregion

    #region public methods

    /// <summary>
    /// Copes the input item to the current onject
    /// </summary>
    /// <param name="source">Derived source to be copied from</param>
    [PublicApi]
    public void CopyFrom(RibbonSubPanelSource source)
    {
        // Description and Tag are not copied; they keep this object's current values.
        Name = source.Name;
        Id = null; // Id is unique, don't copy it.
        CopyItems(source.Items);
    }

    #endregion
}
#endregion
