namespace Solvania.Renvevel.Customization;
using System.Xml.Serialization;

using System.Windows;

/// <summary>
/// Um item de barra de ferramentas para controlar a instanciação.
/// </summary>
public class ToolbarControl : ToolbarItemBase
{
	private ControlType mControlType = ControlType.CustomControl;

    /// <summary>
	/// Construtor.
    /// </summary>
    internal ToolbarControl()
        : base(null)
	{
	}

	/// <summary>
	/// Cria uma nova instância da classe.
	/// </summary>
	/// <param name="ct">Tipo.</param>
	public ToolbarControl(ControlType ct)
		: base(null)
	{
		mControlType = ct;
	}

	/// <summary>
	/// Cria uma nova instância da classe.
	/// </summary>
	/// <param name="ct">Tipo.</param>
	/// <param name="parent">ToolbarControl pai.</param>
	public ToolbarControl(ControlType ct, Toolbar parent)
		: base(parent)
	{
		mControlType = ct;
		if (ControlType.CustomControl == ct)
		{
			CustomControlName = "CustomControl";
		}
		ParentTooolbarItemAddOrInsert(-1);
		parent.FireModifiedEvent();
	}

	/// <summary>
	/// Determina se o índice está em ToolbarItems.
	/// </summary>
	/// <param name="index">Valor do índice para verificar.</param>
	/// <returns>Bool representando se o índice é válido para esta coleção.</returns>
	private bool IsInsert(int index)
	{
		if (index > -1 && index < Parent.ToolbarItems.Count)
		{
			return true;
		}
		return false;
	}

    /// <summary>
    /// Adiciona ou insere na barra de ferramentas.
    /// </summary>
    /// <param name="index">índice da barra de ferramentas.</param>
    private void ParentTooolbarItemAddOrInsert(int index)
	{
		if (!IsInsert(index))
		{
			Parent.ToolbarItems.Add(this);
			return;
		}
		Parent.ToolbarItems.Insert(index, this);
	}

	/// <summary>
	/// Cria uma nova instância da classe.
	/// </summary>
	/// <param name="ct">Tipo.</param>
	/// <param name="parent">ToolbarControl pai.</param>
	/// <param name="index">índice da barra de ferramentas.</param>
	public ToolbarControl(ControlType ct, Toolbar parent, int index)
		: base(parent)
	{
		mControlType = ct;
		if (ct == ControlType.CustomControl)
		{
			CustomControlName = "CustomControl";
		}
		ParentTooolbarItemAddOrInsert(index);
		parent.FireModifiedEvent();
	}

	/// <summary>
	/// Cria uma nova instância da classe.
	/// </summary>
	/// <param name="source">Origem do controle clonar.</param>
	/// <param name="parent">ToolbarControl pai.</param>
	/// <param name="index">índice da barra de ferramentas.</param>
	public ToolbarControl(ToolbarControl source, Toolbar parent, int index)
		: base(parent)
	{
		mControlType = source.ControlType;
		if (mControlType == ControlType.CustomControl)
		{
			CustomControlName = source.CustomControlName;
		}
		ParentTooolbarItemAddOrInsert(index);
		parent.FireModifiedEvent();
	}

	/// <summary>
	/// Recupera ou define o nome do controle personalizado.
	/// </summary>
    internal string CustomControlName { get; set; }

    /// <summary>
	/// Recupera ou define o tipo do controle.
	/// </summary>
    [XmlAttribute]
    public ControlType ControlType
    {
        get => mControlType;
        set
    {
        if (mControlType == value) return;

        mControlType = value;
        FireRevisionChanged();
    }
    }

    /// <summary>
	/// Recupera ou define o SCR associado a este controle.
    /// </summary>
    public string Loader { get; set; }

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
