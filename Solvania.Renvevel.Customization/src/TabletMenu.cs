namespace Solvania.Renvevel.Customization;
using System.Xml.Serialization;

using System.Collections.Specialized;

/// <summary>
/// Interface representa a visão em mesa do menu. 
/// </summary>
public class TabletMenu : CustomizationElement, ICustomizationContainer
{
	private int mRows;
	private int mColumns;

	private AliasCollection mAiasCollection;
	private TabletMenuItemCollection mTabletMenuItemCollection;

	/// <summary>
	/// Construtor
	/// </summary>
    internal TabletMenu()
        : base(null)
	{
	}

	/// <summary>
	/// Construtor
	/// </summary>
    /// <param name="parent">MenuGroup a qual a TabletMenu pertence.</param>
    public TabletMenu(MenuGroup parent)
		: this(parent, null)
	{
	}

	/// <summary>
	/// Construtor
	/// </summary>
    /// <param name="parent"> MenuGroup a qual a TabletMenu pertence.</param>
    /// <param name="aliases">Aliases.</param>
    public TabletMenu(MenuGroup parent, StringCollection aliases)
		: this(parent, aliases, 25, 25)
	{
	}

	/// <summary>Constructs a new TabletMenu.</summary>
    /// <param name="sourceMenu">TabletMenu to copy.</param>
    /// <param name="parent">MenuGroup that represents the parent that will contain the TabletMenu.</param>
    public TabletMenu(TabletMenu sourceMenu, MenuGroup parent)
		: this(sourceMenu, parent, -1)
	{
	}

	/// <summary>
	/// Cria uma nova TabletMenu.
	/// </summary>
    /// <param name="sourceMenu">TabletMenu que copiar.</param>
    /// <param name="parent">MenuGroup que representa o pai que conterá o TabletMenu.</param>
    /// <param name="index">Current TabletMenu item.</param>
    public TabletMenu(TabletMenu sourceMenu, MenuGroup parent, int index)
		: base(parent)
	{
		mAiasCollection = new AliasCollection(this, sourceMenu.Aliases);
		mRows = sourceMenu.Rows;
		mColumns = sourceMenu.Columns;
		if (index > -1 && index < parent.TabletMenus.Count)
			parent.TabletMenus.Insert(index, this);
		else
			parent.TabletMenus.Add(this);
	}

	/// <summary>
	/// Construtor
	/// </summary>
    /// <param name="parent">The parent MenuGroup.</param>
    /// <param name="aliases">The aliases.</param>
    /// <param name="rows">The number of rows that this TabletMenu displays.</param>
	/// <param name="columns">The number of cells in a row.</param>
	public TabletMenu(MenuGroup parent, StringCollection aliases, int rows, int columns)
		: base(parent)
	{
		mAiasCollection = new AliasCollection(this, aliases);
		mRows = rows;
		mColumns = columns;
		parent.TabletMenus.Add(this);
	}

	/// <summary>
	/// Os aliases desta barra de ferramentas.
	/// </summary>
    [XmlElement("Alias", typeof(string))]
    public AliasCollection Aliases
    {
        get
        {
            mAiasCollection = mAiasCollection ?? new AliasCollection();
            return mAiasCollection;
        }
    }

    /// <summary>
    /// Obtém ou define o número de linhas que este TabletMenu exibe.
    /// </summary>
    [XmlAttribute]
	public int Rows
	{
		get
		{
			return mRows;
		}
		set
		{
			if (mRows == value)
			{
				return;
			}
			mRows = value;
			FireRevisionChanged();
		}
	}

	/// <summary>
	/// Obtém ou define o número de células em uma linha.
	/// </summary>
    [XmlAttribute]
	public int Columns
	{
		get
		{
			return mColumns;
		}
		set
		{
			if (mColumns == value)
			{
				return;
			}
			mColumns = value;
			FireRevisionChanged();
		}
	}

	/// <summary>
	/// Obtém o número de células exibidas nesta coleta de TabletMenu.
	/// </summary>
    [XmlAttribute]
	public int TabletArea
	{
		get
		{
			return mRows * mColumns;
		}
		internal set { }
	}

	/// <summary>
	/// Destina-se ao uso interno .NET apenas.
	/// Capta o Pai .
	/// </summary>
    [XmlIgnore]
    public MenuGroup Parent
    {
        get => base.Parent as MenuGroup;
        set => base.Parent = value;
    }

    /// <summary>
    /// Para uso interno secundário apenas
    /// Recupera a Coleção Contêiner.
    /// </summary>
    [XmlIgnore]
    public CustomizationCollection ContainerCollection
    {
        get { return TabletMenuItems; }
    }

    /// <summary>
    /// Gets the collection of tool palette items that constitute this tool palette. Only for .NET internal use.
    /// </summary>
    [XmlElement("TabletMenuItem", typeof(TabletMenuItem))]
    public TabletMenuItemCollection TabletMenuItems
    {
        get
        {
            mTabletMenuItemCollection = mTabletMenuItemCollection ?? new TabletMenuItemCollection(this);
            return mTabletMenuItemCollection;
        }
    }

    /// <summary>
    /// Adiciona uma linha em branco no final do TabletMenu.
    /// </summary>
    public void AddBlankLine()
	{
		_ = new TabletMenuItem(this);
	}

	/// <summary>
	/// Obsoleto.
	/// </summary>
    public override void SetIsModified()
	{
        if (Parent == null) return;
        
        Parent.SetModifiedItems(MenuGroup.ItemsCollection.TabletMenus);
    }

    /// <summary>
	/// Executa o processo para referenciar o TabletMenu adequado usando o Ponteiro para obtê-lo.
	/// </summary>
    /// <param name="elementBase">MenuGroup que contém a TabletMenu.</param>
    internal override void PostProcess(ElementBase elementBase)
	{
		base.PostProcess(elementBase);
		foreach (TabletMenuItem tabMenuItem in TabletMenuItems)
		{
			tabMenuItem?.PostProcess(this);
		}
	}

	/// <summary>
	/// Completa o objeto IPropertyBag passado com informações sobre propriedades comuns a Menu e Menu *.
	/// </summary>
    /// <param name="bag">O objeto IPropertyBag para preencher.</param>
    /// <exception cref="System.ArgumentException">Gerado se o IPropertyBag for nulo.</exception>
    public override void FillPropertyBag(IPropertyBag bag)
	{
		base.FillPropertyBag(bag);
	}
}
