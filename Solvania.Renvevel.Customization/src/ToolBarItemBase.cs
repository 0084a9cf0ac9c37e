namespace Solvania.Renvevel.Customization;
using System.Xml.Serialization;

/// <summary>
/// Uma base para itens de barra de ferramentas
/// </summary>
public class ToolbarItemBase : CustomizationElement
{
	/// <summary>
	/// Construtor.
	/// </summary>
	internal ToolbarItemBase()
	{
	}

	/// <summary>
	/// Construtor.
	/// </summary>
	/// <param name="parent">the ToolbarItemBase parent.</param>
	internal ToolbarItemBase(Toolbar parent)
		: base(parent)
	{ }

	/// <summary>
	/// Para uso interno secundário apenas
    /// Recupera o Pai.
	/// </summary>
    [XmlIgnore]
    public Toolbar Parent
    {
        get => base.Parent as Toolbar;
        set => base.Parent = value;
    }
}
