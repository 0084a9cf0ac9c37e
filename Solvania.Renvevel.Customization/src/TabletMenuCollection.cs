namespace Solvania.Renvevel.Customization;
using System.Xml.Serialization;

/// <summary>
/// Interface de elemento dos itens da tabletmenu
/// </summary>
[XmlRoot("TabletMenuRoot")]
public class TabletMenuCollection: MenuGroupItemsCollection
{
    /// <summary>
	/// COnstrutor
	/// </summary>
    internal TabletMenuCollection()
        : base(null)
	{
    }

    /// <summary>
	/// Construtor
	/// </summary>
    /// <param name="owner">Menu que contem essas TabletMenu.</param>
    internal TabletMenuCollection(MenuGroup owner)
		: base(owner)
	{
	}

	/// <summary>
	/// Indexador 
	/// </summary>
    /// <param name="index">posição do índex da TabletMenu</param>
	public TabletMenu this[int index]
	{
		get { return List[index] as TabletMenu; }
		set { List[index] = value; }
	}

	/// <summary>
	/// Adiciona outro TabletMenu à coleção atual
	/// </summary>
    /// <param name="item">TabletMenu a ser adicionada</param>
    public void Add(TabletMenu item)
	{
		OnInsert(List.Count, item);
		List.Add(item);
	}

	/// <summary>
	/// Determina se uma TabletMenu está na coleção.
	/// </summary>
    /// <param name="value">Contém</param>
    /// <returns></returns>
	public bool Contains(TabletMenu value)
	{
		return List.Contains(value);
	}

	/// <summary>
	/// Copia os itens da coleção startin a partir do array index.
	/// </summary>
    /// <param name="array">A matriz unidimensional que é o destino dos elementos copiados a partir de TabletMenu. A matriz deve ter indexação com zero.</param>
	/// <param name="index">O índice com base em zero array no qual a cópia começa.</param>
    public void CopyTo(TabletMenu[] array, int index)
	{
		List.CopyTo(array, index);
	}

	/// <summary>
	/// Localiza o índice de um valor.
	/// </summary>
    /// <param name="value">O valor para localizar. O valor pode ser null.</param>
    /// <returns>O índice de um valor.</returns>
	public int IndexOf(TabletMenu value)
	{
		return List.IndexOf(value);
	}

	/// <summary>
	/// Insere uma TabletMenu na coleção no índice especificado.
	/// </summary>
    /// <param name="index">O índice onde o item será inserido.</param>
    /// <param name="value">O TabletMenu a.</param>
    public void Insert(int index, TabletMenu value)
	{
		List.Insert(index, value);
	}

	/// <summary>
	/// Copia os itens da coleção de origem.
	/// </summary>
    /// <param name="obj">Representa as origens TabletMenuGroupItemsCollection. </param>
    private void CopyFrom(object obj)
	{
		if (obj.GetType().ToString() == this.GetType().ToString())
		{
			foreach (TabletMenu tabMenu in (obj as TabletMenuCollection).List)
			{
				Add(tabMenu);
			}
		}
	}

	/// <summary>
	/// Objetos de postagem na coleção.
	/// </summary>
    /// <param name="owner">Referência de objeto MenuGroup.</param>
    internal override void PostProcessCollection(MenuGroup owner)
	{
		base.PostProcessCollection(owner);
		foreach (TabletMenu tabMenu in List)
		{
            tabMenu?.PostProcess(owner);
		}
	}

	/// <summary>
	/// Clones a sourceMenu na coleção de destino.
	/// </summary>
    /// <param name="source"> TabletMenu de origem.</param>
    /// <param name="insertBefore">TabletMenu para qual clonar na tabletMenu.</param>
    /// <param name="action">TabletMenu com os itens clone.</param>
    /// <returns> clonado CustomizationElement.</returns>
    public override CustomizationElement Clone(CustomizationElement source, CustomizationElement insertBefore, ref ContainerCloneAction action)
	{
		return base.Clone(source, insertBefore, ref action);
	}

	/// <summary>
	/// Remove o item no índice especificado.
	/// </summary>
    /// <param name="index">O index do item a ser removido.</param>
    public void Remove(int index)
	{
		List.RemoveAt(index);
	}

	/// <summary>
	/// Remove a primeira ocorrência de um elemento específico da coleção.
	/// </summary>
    /// <param name="element">TabletMenu.</param>
    public void Remove(TabletMenu element)
	{
		if (!List.Contains(element))
		{
			return;
		}
		List.Remove(element);
	}
}
