using System.Xml.Serialization;
namespace Solvania.Renvevel.Customization;

/// <summary>
///     20200402
///     new class created to support the new Header Container
/// </summary>
public class HeaderSection : CustomizationElement
{
    internal HeaderSection()
        : base(null)
    {
        CommonConfiguration = new CommonConfiguration(this);
        Workspaces = new WorkspaceCollection(this);
    }

    internal HeaderSection(CustomizationSection parent)
        : base(parent)
    {
        CommonConfiguration = new CommonConfiguration(this);
        Workspaces = new WorkspaceCollection(this);
    }

    #region

    /// <summary>
    ///     Owning SectionBase object
    /// </summary>
    [XmlIgnore]
    internal CustomizationSection Parent
    {
        get => base.Parent as CustomizationSection;
        set => base.Parent = value;
    }

    #endregion

    #region

    /// <summary>
    ///     Collection of workspace elements in this header section.
    /// </summary>
    internal WorkspaceCollection Workspaces { get; set; }

    #endregion

    #region

    /// <summary>
    ///     20200402
    ///     added for element FileReferences in the Header Container
    /// </summary>
    [XmlElement("FileReferences")]
    internal FileReferences FileReferences { get; set; }

    #endregion

    #region

    /// <summary>
    ///     20200402
    ///     added for element CommonConfiguration in the Header Container
    /// </summary>
    [XmlElement("CommonConfiguration")]
    internal CommonConfiguration CommonConfiguration { get; set; }

    #endregion

    /// <summary>
    ///     Notify the parent object that it has been modified
    /// </summary>
    public override void SetIsModified()
    {
        if (Parent is null)
        {
            return;
        }

        Parent.SetHeaderSectionIsModified();
    }

    internal override void PostProcess(ElementBase par)
    {
        #region

        base.PostProcess(par as CustomizationSection);

        CommonConfiguration = CommonConfiguration ?? new CommonConfiguration(this);

        CommonConfiguration.PostProcess(this);

        Workspaces = Workspaces ?? new WorkspaceCollection(this);

        Workspaces.PostProcessCollection(this);

        #endregion
    }
}
