using System;
using System.Xml.Serialization;
namespace Solvania.Renvevel.Customization;

/// <summary>
///     20200402
///     Class CommonItems supports the one child container being added to this Common Configuration
/// </summary>
internal class CommonItems : CustomizationElement
{
    public CommonItems()
        : base(null)
    {
        PartialMenuCollection = new PartialCuiFileCollection(this);
    }

    public CommonItems(CommonConfiguration par)
        : base(par)
    {
        PartialMenuCollection = new PartialCuiFileCollection(this);
    }

    #region

    /// <summary>
    ///     Owning datasource object
    /// </summary>
    [XmlIgnore]
    public CommonConfiguration Parent
    {
        get => base.Parent as CommonConfiguration;
        set => base.Parent = value;
    }

    #endregion

    #region

    //  Specialized properties
    //  _______________________________________________________________
    //

    /// <summary>
    ///     20200402
    ///     Element PartialMenuFile item points to lists of fileNames in the PartialCuiFile collection
    /// </summary>
    [XmlElement("PartialMenuFile", typeof(string))]
    public PartialCuiFileCollection PartialMenuCollection { get; set; }

    #endregion

    #region

    /// <summary>
    ///     20200604
    ///     method added to sort on add and to fire revision changed to alert the application
    /// </summary>
    public void AddPartialMenuToCollection(string fileName, object insertBefore)
    {
        PartialMenuCollection.Add(fileName, insertBefore);
    }

    #endregion

    #region

    /// <summary>
    ///     20200720
    ///     added to support customer being able to remove a partial CUIx
    ///     This properly fires a revision change for the customizer to be able to post Undo
    /// </summary>
    public void RemovePartialMenuFromCollection(string fileName)
    {
        PartialMenuCollection.Remove(fileName);
    }

    #endregion

    #region

    /// <summary>
    ///     20200720
    ///     added to support customer being able to replace a partial CUIx in place
    /// </summary>
    public void ReplacePartialMenu(string newFile, string oldFile)
    {
        PartialMenuCollection.Replace(newFile, oldFile);
    }

    #endregion

    internal override void PostProcess(ElementBase cc)
    {
        base.PostProcess(cc);

        PartialMenuCollection = PartialMenuCollection ?? new PartialCuiFileCollection(this);

        PartialMenuCollection.PostProcessCollection(this);
    }
}
