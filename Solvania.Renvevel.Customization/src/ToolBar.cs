namespace Solvania.Renvevel.Customization;
using System;
using System.Xml.Serialization;

using System.Collections.Specialized;

/// <summary>
/// Uma representação de uma barra de ferramentas.
/// </summary>
public class Toolbar : CustomizationElement, ICustomizationContainer
{
	private ToolbarVisible _toolbarVisible;

    #region eventos
    /// <summary>
	/// Postado quando o nome da barra de ferramentas foi alterado.
	/// </summary>
	public event ToolbarNameChangedEventHandler ToolbarNameChanged;
    #endregion

    #region Atributos privados
    private int _nRows = -1;

	private int _nXCoordinate = -1;

	private int _nYCoordinate = -1;

	private ToolbarOrient _toolbarOrient = ToolbarOrient.floating;
    #endregion

    /// <summary>
	/// Recupera ou define os itens da barra de ferramentas.
	/// </summary>
    [XmlElement("ToolbarFlyout", typeof(ToolbarFlyout)), XmlElement("ToolbarButton", typeof(ToolbarButton)), XmlElement("ToolbarControl", typeof(ToolbarControl))]
    public ToolbarItemCollection ToolbarItems { get; private set; } = new ToolbarItemCollection();

    /// <summary>
	/// Construtor.
    /// </summary>
    internal Toolbar()
        : base(null)
	{
		Aliases = new AliasCollection(this);
        ToolbarItems = new ToolbarItemCollection(this);
    }

	/// <summary>
	/// Construtor.
	/// </summary>
	/// <param name="isToolPanel">Valor booleano que indica se esta barra de ferramentas é para o painel de ferramentas.</param>
	internal Toolbar(bool isToolPanel) : this()
	{
		IsToolPanel = true;
	}

	/// <summary>
	/// Cria uma nova instância da classe.
	/// </summary>
	/// <param name="parent">O pai MenuGroup que irá conter o Toolbar.</param>
	public Toolbar(MenuGroup parent)
		: base(parent)
	{
		string defaultName = null;
		string label = "Toolbar";
		int i = 1;
		while (true)
		{
			defaultName = label + i.ToString();
			if (Parent.Toolbars.IsNameFree(defaultName) && (Parent.Toolbars.FindToolbarWithAlias(defaultName) == null))
			{
				break;
			}
			i++;
		}
		Name = defaultName;
        BuildInternals(defaultName, null, null, new AliasCollection(this) {defaultName}, ToolbarVisible.show, ToolbarOrient.floating, 200, 200, 1, parent, -1);
    }

	/// <summary>
	/// Cria uma nova instância da classe, que será inserida na coleção de barras de ferramentas do MenuGroup pai.
	/// </summary>
	/// <param name="name">O nome da barra de ferramentas.</param>
	/// <param name="parent">O pai MenuGroup que irá conter o Toolbar.</param>
	public Toolbar(string name, MenuGroup parent)
		: base(parent)
	{
        BuildInternals(name, null, null, new AliasCollection(this) {name}, ToolbarVisible.show, ToolbarOrient.floating, 200, 200, 1, parent, -1);
    }

	/// <summary>
	/// Determina se o índice está em toolbars.
	/// </summary>
	/// <param name="toolbars">toolbars para verificar.</param>
	/// <param name="index">Valor do índice para verificar.</param>
	/// <returns>Bool representando se o índice é válido para esta coleção.</returns>
	private bool IsInsert(ToolbarCollection toolbars, int index)
	{
		if (index > -1 && index < toolbars.Count)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Cria uma nova instância da classe.
	/// </summary>
	/// <param name="toolbarIn">A barra de ferramentas para copiar.</param>
	/// <param name="parent">O pai MenuGroup que irá conter o Toolbar.</param>
	/// <param name="index">O índice para a nova barra de ferramentas.</param>
	public Toolbar(Toolbar toolbarIn, MenuGroup parent, int index)
		: base(parent)
	{
		string uid = null;
		if (!string.Equals(ElementID, toolbarIn.ElementID, StringComparison.OrdinalIgnoreCase))
		{
			uid = toolbarIn.ElementID;
		}
		BuildInternals(toolbarIn.Name, toolbarIn.Description, uid, null, ToolbarVisible.hide, ToolbarOrient.floating, toolbarIn.XCoordinate, toolbarIn.YCoordinate, toolbarIn.Rows, parent, index);
	}

	/// <summary>
	/// Cria uma nova instância da classe.
	/// </summary>
	/// <param name="name">O nome da barra de ferramentas.</param>
	/// <param name="parent">O pai MenuGroup que irá conter o Toolbar.</param>
	/// <param name="index">índice da barra de ferramentas.</param>
	internal Toolbar(string name, MenuGroup parent, int index)
		: base(parent)
	{
		BuildInternals(name, null, null, new AliasCollection(this) {name}, ToolbarVisible.show, ToolbarOrient.floating, 200, 200, 1, parent, index);
	}

    /// <summary>
    /// Cria uma nova instância da classe.
    /// </summary>
    /// <param name="name">Nome da barra de ferramentas no menu.</param>
    /// <param name="description">A descrição da barra de ferramentas.</param>
    /// <param name="UID">O UID desta barra de ferramentas.</param>
    /// <param name="aliasList">A lista de aliases para a barra de ferramentas.</param>
    /// <param name="bToolbarOn">Se a barra de ferramentas está ligada no momento.</param>
    /// <param name="orient">A orientação da barra de ferramentas.</param>
    /// <param name="xval">A posição X da barra de ferramentas.</param>
    /// <param name="yval">A posição Y da barra de ferramentas.</param>
    /// <param name="rows">O número de linhas na barra de ferramentas.</param>
    /// <param name="parent">O pai MenuGroup que irá conter o Toolbar.</param>
    public Toolbar(string name, string description, string UID, StringCollection aliasList, bool bToolbarOn, ToolbarOrient orient, int xval, int yval, int rows, MenuGroup parent)
		: base(parent)
	{
	}

	/// <summary>
	/// Cria uma nova instância da classe.
	/// </summary>
	/// <param name="isToolPanel">Booleano indicando se esta barra de ferramentas é para o painel de ferramentas.</param>
	/// <param name="parent">O menu pai do qual estes toolbars fazem parte.</param>
	internal Toolbar(bool isToolPanel, MenuGroup parent)
		: base(parent)
	{
		IsToolPanel = true;
		ToolbarItems = new ToolbarItemCollection(this);
		Aliases = new AliasCollection(this);
	}

	/// <summary>
	/// Construtor interno base.
	/// </summary>
	/// <param name="name">Nome da barra de ferramentas no menu.</param>
	/// <param name="description">A descrição da barra de ferramentas.</param>
	/// <param name="UID">O UID desta barra de ferramentas.</param>
	/// <param name="aliasList">A lista de aliases para a barra de ferramentas.</param>
	/// <param name="toolbarVisible">ToolbarVisible identificando o estado da barra de ferramentas.</param>
	/// <param name="orient">A orientação da barra de ferramentas.</param>
	/// <param name="xval">A posição X da barra de ferramentas.</param>
	/// <param name="yval">A posição Y da barra de ferramentas.</param>
	/// <param name="rows">O número de linhas na barra de ferramentas.</param>
	/// <param name="parent">Referência do MenuGroup que criou essas barras de ferramentas</param>
	/// <param name="index">índice das barras de ferramentas</param>
	private void BuildInternals(string name, string description, string UID, AliasCollection aliasList, ToolbarVisible toolbarVisible, ToolbarOrient orient, int xval, int yval, int rows, MenuGroup parent, int index)
	{
		Description = description;
		Name = name;
		if (UID != null)
		{
			ElementID = UID;
		}
		Aliases = new AliasCollection(this, aliasList);
        ToolbarItems = new ToolbarItemCollection(this);
		ToolbarOrient = orient;
		ToolbarVisible = toolbarVisible;
		XCoordinate = xval;
		YCoordinate = yval;
		Rows = rows;
		if (!IsInsert(Parent.Toolbars, index))
		{
			Parent.Toolbars.Add(this);
			return;
		}
		Parent.Toolbars.Insert(index, this);
	}

	/// <summary>
	/// Recupera e define os aliases desta barra de ferramentas.
	/// </summary>
    [XmlElement("Alias", typeof(string))]
    public AliasCollection Aliases { get; private set; }

    /// <summary>
	/// Obsoleto.
	/// </summary>
    public override void SetIsModified()
	{
        if (Parent == null) return;
        
        Parent.SetModifiedItems(MenuGroup.ItemsCollection.Toolbars);
    }

    /// <summary>
    /// Armazena os itens da barra de ferramentas.
    /// </summary>
    public CustomizationCollection ContainerCollection
    {
        get { return ToolbarItems; }
    }

    /// <summary>
	/// Recupera ou define a descrição desta barra de ferramentas.
	/// </summary>
    [XmlIgnore]
    public string Description
    {
        get => XlateString.ToString(SerializedDescription);
        set
    {
        if (Description == value) return;

        SerializedDescription = XlateString.Assign(this, SerializedDescription, value);
		FireRevisionChanged();
	}
    }

    /// <summary>
	/// Recupera ou define a descrição desta barra de ferramentas.
	/// </summary>
    [XmlElement("Description")]
    internal XlateString SerializedDescription { get; set; }

    /// <summary>
	/// Recupera ou define o nome (disponível) desta barra de ferramentas.
	/// </summary>
    [XmlIgnore]
    public string Name
    {
        get => XlateString.ToString(SerializedName);
        set
    {
        if (string.IsNullOrEmpty(value))
        {
            throw new ArgumentOutOfRangeException(string.Format("EXCEPTION_PROPERTY_Value_CannotBeBlank", "Name"));
        }
        if (string.Equals(Name, value))
        {
            return;
        }
        string oldValue = Name;
        SerializedName = XlateString.Assign(this, SerializedName, value);
		FireRevisionChanged();
		FireToolbarNameChanged(this, oldValue);
	}
    }

    /// <summary>
	/// Recupera ou define o nome desta barra de ferramentas.
	/// </summary>
    [XmlElement("Name")]
    internal XlateString SerializedName { get; set; }

    /// <summary>
	/// Recupera o menu pai, ou MenuGroup, deste Toolbar. 
	/// </summary>
    [XmlIgnore]
    public MenuGroup Parent
    {
        get => base.Parent as MenuGroup;
        set => base.Parent = value;
    }

    /// <summary>
	/// obtém / define a orientação da barra de ferramentas.
	/// </summary>
    [XmlAttribute]
    public ToolbarOrient ToolbarOrient
    {
		get
		{
			return _toolbarOrient;
		}
		set
		{
			if (value == _toolbarOrient)
			{
				return;
			}
			_toolbarOrient = value;
			FireRevisionChanged();
		}
	}

	/// <summary>
	/// recupera / define o estado visível da barra de ferramentas.
	/// </summary>
    [XmlAttribute]
    public ToolbarVisible ToolbarVisible
    {
        get
        {
            return _toolbarVisible;
        }
        set
        {
            if (value == _toolbarVisible)
            {
                return;
            }
            _toolbarVisible = value;
            FireRevisionChanged();
        }
    }


    /// <summary>
    /// recupera / define a coordenada X da barra de ferramentas.
    /// </summary>
    [XmlAttribute]
    public int XCoordinate
    {
        get => _nXCoordinate;
        set
        {
            if (value == _nXCoordinate) return;
            _nXCoordinate = value;
            FireRevisionChanged();
        }
    }

    /// <summary>
    /// recupera / define a coordenada Y da barra de ferramentas.
    /// </summary>
    [XmlAttribute]
    public int YCoordinate
    {
        get => _nYCoordinate;
        set
        {
            if (value == _nYCoordinate) return;
            _nYCoordinate = value;
            FireRevisionChanged();
        }
    }

    /// <summary>
    /// recupera / define a quantidade de linhas na barra de ferramentas.
    /// </summary>
    [XmlAttribute]
    public int Rows
    {
        get => _nRows;
        set
        {
            if (value == _nRows) return;
            _nRows = value;
            FireRevisionChanged();
        }
    }

    /// <summary>
    /// Indica se esta é uma barra de ferramentas de painel de ferramentas.
    /// </summary>
    internal bool IsToolPanel { get; private set; }

	/// <summary>
	/// Executa o processo para referenciar a barra de ferramentas adequada usando o caminho para obtê-la.
	/// </summary>
	/// <param name="grpBase">O grupo pai deste.</param>
	internal override void PostProcess(ElementBase grpBase)
	{
		base.PostProcess(grpBase);
		foreach (object obj in ToolbarItems)
		{
			((CustomizationElement)obj).PostProcess(this);
		}
		this.CustomizationSection.UIDTable.PostProcessXlateString(SerializedDescription);
		this.CustomizationSection.UIDTable.PostProcessXlateString(SerializedName);
	}

	/// <summary>
	/// Referência para o objeto IReference subjacente.
	/// </summary>
	/// <param name="element"></param>
	public override void Replace(CustomizationElement element)
	{
		base.Replace(element);
	}

	/// <summary>
	/// Completa o objeto IPropertyBag passado com informações sobre o objeto.
	/// </summary>
	/// <param name="bag">IPropertyBag a ser preenchido.</param>
	public override void FillPropertyBag(IPropertyBag bag)
	{
		base.FillPropertyBag(bag);
	}

	/// <summary>
	/// Postado quando o nome da barra de ferramentas é alterado.
	/// </summary>
	/// <param name="toolbar">Barra de ferramentas que levantou o evento.</param>
	/// <param name="oldToolbarName">O nome da barra de ferramentas antes da alteração.</param>
	private void FireToolbarNameChanged(Toolbar toolbar, string oldToolbarName)
	{
		if (ToolbarNameChanged == null)
		{
			return;
		}
		ToolbarNameChanged(this, new ToolbarNameChangedEventArgs(toolbar, oldToolbarName));
	}
}
