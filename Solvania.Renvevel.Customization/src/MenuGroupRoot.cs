using System;
using System.Xml.Serialization;

namespace Solvania.Renvevel.Customization;

/// <summary>
///     Class that defines all the declaration options for template declarations
/// </summary>
[XmlRoot("MenuGroup")]
internal class MenuGroupRoot : CustomizationElement
{
    //
    // Set up constructors
    internal MenuGroupRoot()
        : base(null)
    {
    }

    internal MenuGroupRoot(MenuGroup menuGroup)
        : base(menuGroup)
    {
    }


    /// <summary>
    /// Specialized fields
    /// </summary>
    private string m_strName;          // MenuGroupRoot.Name

    #region

    /// <summary>
    ///     Name of the Menu
    /// </summary>
    [XmlAttribute("Name")]
    public string Name
    {
        get
        {
            if (m_strName != null)
            {
                return m_strName.ToUpper();
            }

            return null;
        }
        set
        {
            //  Names with spaces are refused, because the loader does not handle them
            if (!string.Equals(m_strName, value))
            {
                if (Parent is not null && !CustomizationSection.IsParsing)
                {
                    if (value.IndexOf(" ", StringComparison.InvariantCulture) != -1)
                    {
                        throw new ArgumentOutOfRangeException("Name", value, "EXCEPTION_PROPERTY_Name_CannotContainSpaces");
                    }
                }
                else if (CustomizationSection.IsParsing && !string.IsNullOrEmpty(value))
                {
                    m_strName = value.Replace(" ", "_");
                    return;
                }

                m_strName = value;
            }
        }
    }

    #endregion

    #region

    /// <summary>
    ///     Caption or heading string for menu display
    /// </summary>
    [XmlAttribute("DisplayName")]
    public string DisplayName { get; set; }

    #endregion

    #region

    /// <summary>
    ///     Collection of MacroGroup items
    /// </summary>
    [XmlElement("MacroGroup")]
    public MacroGroupCollection MacroGroupCollection
    {
        get
        {
            _macroGroupCollection = _macroGroupCollection ?? new MacroGroupCollection();
            return _macroGroupCollection;
        }
        set => _macroGroupCollection = value;
    }

    private MacroGroupCollection _macroGroupCollection;

    #endregion


    public void CopyFrom(object obj)
    {
        if (obj.GetType().ToString() != GetType().ToString())
        {
            return;
        }

        MenuGroupRoot mgr = obj as MenuGroupRoot;
        Name = mgr.Name;
        DisplayName = mgr.DisplayName;
        MacroGroupCollection = mgr.MacroGroupCollection;
    }
}
