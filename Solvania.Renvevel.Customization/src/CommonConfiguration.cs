using System.Xml.Serialization;
namespace Solvania.Renvevel.Customization;

/// <summary>
///     20200402
///     Class CommonConfiguration supports the child container being added to the Header Container
/// </summary>
internal class CommonConfiguration : ElementBase
{
    CommonItems _commonItems;

    public CommonConfiguration()
        : base(null)
    {
    }

    public CommonConfiguration(HeaderSection par)
        : base(par)
    {
        _commonItems = new CommonItems(this);
    }

    #region

    /// <summary>
    ///     Owning datasource object
    /// </summary>
    [XmlIgnore]
    public HeaderSection Parent
    {
        get => base.Parent as HeaderSection;
        set => base.Parent = value;
    }

    #endregion

    //  Specialized properties

    #region

    /// <summary>
    ///     20200402
    ///     Class CommonItems supports the one child container being added to this Common Configuration
    /// </summary>
    [XmlElement("CommonItems")]
    public CommonItems CommonItems
    {
        get => _commonItems;
        set => _commonItems = value;
    }

    #endregion

    internal override void PostProcess(ElementBase hd)
    {
        base.PostProcess(hd as HeaderSection);

        CommonItems?.PostProcess(this);
    }
}
