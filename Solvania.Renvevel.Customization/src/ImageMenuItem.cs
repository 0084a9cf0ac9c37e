using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization;

/// <summary>
///     20200929
///     class to support image menu items in a new capability
/// </summary>
public class ImageMenuItem : CustomizationReference
{
        #region fields

        XlateString _name; // ImageMenuItem.Name

        bool _blankLine;

        string _slideLibrary;

        string _slideName;

    #endregion

    /// <summary>
    /// Constructors
    /// </summary>
    internal ImageMenuItem()
        : base(null)
    {
    }

    public ImageMenuItem(ImageMenu parent)
        : this(parent, null)
    {
    }

    public ImageMenuItem(ImageMenu parent, MenuMacro menuMacro)
        : this(parent, menuMacro, null, null, null, -1)
    {
    }

    public ImageMenuItem(ImageMenu parent, MenuMacro menuMacro, int index)
        : this(parent, menuMacro, null, null, null, index)
    {
    }

    public ImageMenuItem(ImageMenu parent, ImageMenuItem imageMenuItem, int index)
        : this(parent, imageMenuItem?.MenuMacroReference, imageMenuItem?.Name, imageMenuItem?.SlideName, imageMenuItem?.SlideLibrary, index)
    {
    }

    public ImageMenuItem(ImageMenu parent, MenuMacro menuMacro, string slideName, string slideLibrary)
        : this(parent, menuMacro, null, slideName, slideLibrary, -1)
    {
    }

    public ImageMenuItem(ImageMenu parent, MenuMacro menuMacro, string slideName, string slideLibrary, int index)
        : this(parent, menuMacro, null, slideName, slideLibrary, index)
    {
    }

    public ImageMenuItem(ImageMenu parent, MenuMacro menuMacro, string name, string slideName, string slideLibrary, int index)
        : base(parent, menuMacro == null ? null : menuMacro.ElementID)
    {
        _name = XlateString.Assign(this, null, name);
        _slideName = slideName;
        _slideLibrary = slideLibrary;
        if (index > -1 && index < parent.ImageMenuItems.Count)
            parent.ImageMenuItems.Insert(index, this);
        else
            parent.ImageMenuItems.Add(this);
    }


    /// <summary>
    ///     20200929
    ///     Takes the name from the referenced macro when none is set
    /// </summary>
    internal override void PostProcess(ElementBase obj)
    {
        base.PostProcess(obj as ImageMenu);

        if (Name == null)
        {
            //  Get the name of the image menu and add to the item list collection
            if (MenuMacroReference != null)
            {
                Name = MenuMacroReference.macro.Name;
            }
        }
    }

    public override void Replace(CustomizationElement item)
    {
        base.Replace(item);
    }

    public override void FillPropertyBag(IPropertyBag bag)
    {
        base.FillPropertyBag(bag);
    }


    /// <summary>
    ///     20200929
    ///     "DisplayName" contains an ID to get to the xlate table for the value of the item
    /// </summary>   

    [XmlIgnore]
    public string Name
    {
        get => XlateString.ToString(_name);

        set
        {
            if (Name != value)
            {
                _name = XlateString.Assign(this, _name, value);
                FireRevisionChanged();
            }
        }
    }

    /// <summary>
    ///     20200929
    ///     SerializedName property of ImageMenuItem"DisplayName" is an ID to get to the translate table for the value of the item
    /// </summary>
    [XmlElement("DisplayName")]
    internal XlateString SerializedName
    {
        get => _name;
        set => _name = value;
    }


    /// <summary>
    ///     BlankLine attribute determines whether or not it is a separator
    ///     Valid values are TRUE/FALSE
    /// </summary>
    [XmlAttribute]
    public bool BlankLine   {
        get
        {
            //  If there is no macroTag, we look to see if this is a separator and return accordingly
            _blankLine =   MacroID == null;
            return _blankLine;
        }    
        
        internal set   {
            _blankLine = value;
        }    
    
    }

    [XmlAttribute]
    public string SlideLibrary
    {
        get => _slideLibrary;

        set
        {
            if (_slideLibrary != value)
            {
                _slideLibrary = value; 
                FireRevisionChanged();
            }
        }
    }

    [XmlAttribute]
    public string SlideName
    {
        get => _slideName;

        set
        {
            if (_slideName != value)
            {
                _slideName = value;
                FireRevisionChanged();
            }
        }
    }


    /// <summary>
    /// Owning image menu
    /// </summary>
    [XmlIgnore]
    public ImageMenu Parent
    {
        get => base.Parent as ImageMenu;

        set  {
			base.Parent = value ;
		}
    }
}
