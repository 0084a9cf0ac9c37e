namespace Solvania.Renvevel.Customization;
using System.Xml.Serialization;

/// <summary>
/// Interface representa o  item do menu.
/// </summary>
public class TabletMenuItem : CustomizationReference
{
	private bool mBlankLine;

	/// <summary>
	/// Construtor.
	/// </summary>
    internal TabletMenuItem()
        : base(null)
	{
	}

	/// <summary>
	/// Construtor.
	/// </summary>
    /// <param name="parent">Tablet menu pai.</param>
    public TabletMenuItem(TabletMenu parent)
		: this(parent, null)
	{
	}

	/// <summary>
	/// Construtor.
	/// </summary>
    /// <param name="parent">Tablet menu pai.</param>
    /// <param name="menuMacro">Macro do menu.</param>
    public TabletMenuItem(TabletMenu parent, MenuMacro menuMacro)
		: this(parent, menuMacro, -1)
	{
	}

	/// <summary>
	/// Cria uma nova instância da classe.
	/// </summary>
    /// <param name="parent">TabletMenu que contém o TabletMenuItem.</param>
    /// <param name="menuMacro">Macro do menu.</param>
    /// <param name="index">índice da TabletMenu.</param>
    public TabletMenuItem(TabletMenu parent, MenuMacro menuMacro, int index)
		: base(parent, (menuMacro == null) ? null : (menuMacro.ElementID))
	{
		if (index > -1 && index < parent.TabletMenuItems.Count)
			parent.TabletMenuItems.Insert(index, this);
		else
			parent.TabletMenuItems.Add(this);
	}

	/// <summary>
	/// Cria o TabletMenuItem de acordo com o TabletMenuItem.
	/// </summary>
    /// <param name="parent">O pai TabletMenu.</param>
    /// <param name="tabletMenuItem">buttonMenu clone from.</param>
    /// <param name="index">índice do TabletMenuItem.</param>
    public TabletMenuItem(TabletMenu parent, TabletMenuItem tabletMenuItem, int index)
		: this(parent, tabletMenuItem?.MenuMacroReference, index)
	{
	}

	/// <summary>
	/// Para uso interno secundário apenas
	/// Captura o Pai..
	/// </summary>
    [XmlIgnore]
    public TabletMenu Parent
    {
        get => base.Parent as TabletMenu;
        set => base.Parent = value;
    }

    /// <summary>
    /// Indica se este item é uma linha em uma barra de ferramentas.
    /// </summary>
    [XmlAttribute]
    public bool BlankLine
    {
        get => MacroID == null ? mBlankLine = true : mBlankLine = false;
        internal set => mBlankLine = value;
    }

    /// <summary>
    /// Referência para o objeto IReference subjacente.
    /// </summary>
    /// <param name="item"></param>
    public override void Replace(CustomizationElement item)
	{
		base.Replace(item);
	}

	/// <summary>
	/// Completa o objeto IPropertyBag passado com informações sobre o objeto..
	/// </summary>
    /// <param name="bag">IPropertyBag a ser preenchido.</param>
    /// <exception cref="System.ArgumentException">Gerado quando null é enviado como parâmetro.</exception>
    /// <exception cref="System.ApplicationException">Gerado se a guia Menu não for inicializada corretamente.</exception>
    public override void FillPropertyBag(IPropertyBag bag)
	{
		base.FillPropertyBag(bag);
	}
}
