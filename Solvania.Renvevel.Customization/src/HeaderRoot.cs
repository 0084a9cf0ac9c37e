using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization;

/// <summary>
///     Class that defines all the declaration options for template declarations
/// </summary>
[XmlRoot("CustSection")] 
internal class HeaderRoot : CustomizationElement
{
    //
    // Set up constructors
    internal HeaderRoot()
        : base(null)
    {
    }

    internal HeaderRoot(MenuGroup menuGroup)
        : base(menuGroup)
    {
    }

    //
    // Specialized properties
    //

    #region

    /// <summary>
    ///     Object that owns this action node
    /// </summary>
    [XmlIgnore]

    public MenuGroup Parent
    {
        get => base.Parent as MenuGroup;
        set => base.Parent = value;
    }

    #endregion

    #region

    /// <summary>
    ///     File version
    /// </summary>
    [XmlElement("FileVersion")]
    public FileVersion Version
    {
        get
        {
            _fileVersion ??= new FileVersion();
            
            return _fileVersion;
        }
        
        set
        {
            _fileVersion = value;
            MenuGroup.currentFileVersion = value;
        }
    }

    private FileVersion _fileVersion;
    #endregion

    #region

    /// <summary>
    ///     Collection that contains parameter declarations
    /// </summary>
    [XmlElement("Header")]
    public HeaderSection Section
    {
        get
        {
            _headerSection ??= new HeaderSection();
            
            return _headerSection;
        }
        
        set => _headerSection = value;
    }
    private HeaderSection _headerSection;

    #endregion


    public void CopyFrom(object obj)
    {
        if (obj is null)
        {
            return;
        }

        if (obj.GetType().ToString() != GetType().ToString())
        {
            return;
        }
        HeaderRoot menuGroupObj = obj as HeaderRoot;
        _fileVersion = menuGroupObj._fileVersion;
        _headerSection = menuGroupObj._headerSection;
    }
}
