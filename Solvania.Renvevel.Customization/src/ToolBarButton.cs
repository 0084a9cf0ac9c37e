namespace Solvania.Renvevel.Customization;
using System.Xml.Serialization;

/// <summary>
/// Uma barra de ferramentas botão.
/// </summary>
public class ToolbarButton : ToolbarItemBase, IReference
{
	private string msMacroID;

	private MenuItem mMenuItem;

	/// <summary>
	/// Gets or sets the value indicating whether a separator should be drawn at the
	/// before the button or not.
	/// </summary>
    public bool DrawSeparator { get; set; } = true;

    /// <summary>
	/// Construtor.
	/// </summary>
    internal ToolbarButton()
        : base(null)
	{
		msMacroID = null;
	}

	/// <summary>
	/// Cria uma nova barra de ferramentas.
	/// </summary>
	/// <param name="parent">pai do ToolbarButton.</param>
	public ToolbarButton(Toolbar parent)
		: base(parent)
	{
		msMacroID = null;
		InsertParentToolbarItems(-1);
		parent.FireModifiedEvent();
	}

	/// <summary>
	/// Cria uma nova barra de ferramentas.
	/// </summary>
	/// <param name="parent">O pai ToolbarButton.</param>
	/// <param name="index">O índice de ToolbarButton.</param>
	public ToolbarButton(Toolbar parent, int index)
		: base(parent)
	{
		msMacroID = null;
		InsertParentToolbarItems(index);
		parent.FireModifiedEvent();
	}

	/// <summary>
	/// Insere itens da barra de ferramentas.
	/// </summary>
    /// <param name="index">índice da barra de ferramentas.</param>
    private void InsertParentToolbarItems(int index)
	{
		if (index <= -1 || index >= Parent.ToolbarItems.Count)
		{
			Parent.ToolbarItems.Add(this);
			return;
		}
		Parent.ToolbarItems.Insert(index, this);
	}

    /// <summary>
    /// Pega o Nome pelo Id.
    /// </summary>
    /// <param name="macroId">Id da macro.</param>
    /// <returns></returns>
    private string GetNameById(string macroId)
	{
		if (string.IsNullOrEmpty(macroId))
		{
			return null;
		}
		string result = null;
        if (this.CustomizationSection.UIDTable[macroId] is MenuMacro menuMacro)
			result = menuMacro.macro.Name;
		return result;
	}

	/// <summary>
	/// Cria um novo ToolbarButton.
	/// </summary>
	/// <param name="macroId">O ID da macro para este botão de barra de ferramentas.</param>
	/// <param name="name">O nome do botão da barra de ferramentas.</param>
	/// <param name="parent">Barra de ferramentas pai que contém o botão.</param>
	/// <param name="index">O índice do ToolbarButton.</param>
	public ToolbarButton(string macroId, string name, Toolbar parent, int index)
		: base(parent)
	{
		MacroID = macroId;
		if (name == null)
		{
			name = GetNameById(macroId);
		}
		Name = name;
		InsertParentToolbarItems(index);
		parent.FireModifiedEvent();
	}

    /// <summary>
    /// Cria um novo ToolbarButton.
    /// </summary>
    /// <param name="source">O ToolbarButton para copiar.</param>
    /// <param name="parent">A barra de ferramentas pai que o ToolbarButton será inserido em.</param>
    /// <param name="index">O índice na barra de ferramentas para inserir o ToolbarButton.</param>
    public ToolbarButton(ToolbarButton source, Toolbar parent, int index)
		: base(parent)
	{
		if (source != null)
		{
			if (!source.IsSeparator)
			{
				MenuMacro macro = this.CustomizationSection.CloneMenuMacro(source.MenuMacroReference, false);
				MacroID = macro.ElementID;
			}
			Name = source.Name;
			IsRowBreak = source.IsRowBreak;
			InsertParentToolbarItems(index);
			parent.FireModifiedEvent();
		}
	}

	/// <summary>
	/// Recupera / define se este botão tem uma quebra de linha após ele.
	/// </summary>
    public bool IsRowBreak { get; set; }

    /// <summary>
	/// Recupera ou define um valor indicando se este botão na barra de ferramentas
	/// é realmente um separador.
	/// </summary>
    [XmlAttribute]
    public bool IsSeparator
    {
        get => MacroID == null;
        internal set { }
    }

    /// <summary>
	/// Recupera ou define um valor que indica qual SCR executar quando esse botão
	/// inclui um LSP sem uma macro.
	/// </summary>
    public string Loader { get; set; }

    /// <summary>
	/// Recupera ou define o ID da macro para este botão da barra de ferramentas, conforme representado
	/// no arquivo BTN.
	/// </summary>
    public virtual string MacroID
    {
        get => msMacroID;
        set
        {
            if (msMacroID == value) return;

            if (this.MenuItem == null)
            {
                this.MenuItem = new MenuItem();
            }
            msMacroID = value;
            this.MenuItem.MacroRef.MenuMacroID = msMacroID;
            FireRevisionChanged();
        }
    }

    /// <summary>
	/// Recupera a referência para a macro de menu para este botão da barra de ferramentas.
	/// <value>Null é retornado se a secção de customização estiver no limite, se esta barra
	/// ferramentas não tem macro, ou se a macro não tiver sido carregada ainda.</value>
    /// </summary>
    public MenuMacro MenuMacroReference
    {
        get
        {
            if (string.IsNullOrEmpty(MacroID))
            {
                return null;
            }
            return this.CustomizationSection.UIDTable[MacroID] as MenuMacro;
        }
    }

    /// <summary>
	/// Recupera ou define o nome deste botão.
	/// </summary>
    [XmlIgnore]
    public string Name
    {
        get => XlateString.ToString(SerializedName);
        set
        {
            if (Name == value) return;
            SerializedName = XlateString.Assign(this, SerializedName, value);
            FireRevisionChanged();
        }
    }

    /// <summary>
	/// Recupera ou define o nome deste botão.
	/// </summary>
    [XmlElement("Name")]
    internal XlateString SerializedName { get; set; }

    /// <summary>
	/// Obtém ou define o item de menu para compatibilidade com versões anteriores.
	/// </summary>
    [XmlElement("MenuItem")]
    internal MenuItem MenuItem
    {
        get => mMenuItem;
        set
        {
            if (ReferenceEquals(mMenuItem, value)) return;

            mMenuItem = value;
            MacroID = mMenuItem.MacroRef.MenuMacroID;
        }
    }

    /// <summary>
	/// Referência para o objeto de referência subjacente.
	/// </summary>
    /// <param name="item"></param>
    public override void Replace(CustomizationElement item)
	{
		base.Replace(item);
	}

	/// <summary>
	/// Completa o objeto IPropertyBag passado com informações sobre o objeto.
	/// </summary>
	/// <param name="bag">O objeto IPropertyBag.</param>
	public override void FillPropertyBag(IPropertyBag bag)
	{
		base.FillPropertyBag(bag);
	}
}
