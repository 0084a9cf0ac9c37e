namespace Solvania.Renvevel.Customization;


/// <summary>
/// Uma coleção de itens de barra de ferramentas.
/// </summary>
public class ToolbarItemCollection : CustomizationCollection
{
	/// <summary>
	/// Construtor.
	/// </summary>
	internal ToolbarItemCollection() : base(null)
	{
	}

	/// <summary>
	/// Construtor.
	/// </summary>
	/// <param name="owner">Menu que possui o item do menu atual.</param>
	public ToolbarItemCollection(CustomizationElement owner)
		: base(owner)
	{
	}

	/// <summary>
	/// Indexador.
	/// </summary>
	/// <param name="index">índice da coleção.</param>
	/// <returns>Um item de barra de ferramentas dentro da coleção.</returns>
	public ToolbarItemBase this[int index]
	{
		get { return List[index] as ToolbarItemBase; }
		set { List[index] = value; }
	}

	/// <summary>
	/// Adiciona um OR.ToolbarItemBase à coleção.
	/// </summary>
	/// <param name="item">O item da barra de ferramentas para adicionar à coleção.</param>
	public void Add(ToolbarItemBase item)
	{
		if (CustomizationSection.IsParsing || !Contains(item))
		{
			OnInsert(List.Count, item);
			List.Add(item);
		}
	}

	/// <summary>
	/// Determina se um item está na coleção.
	/// </summary>
	/// <param name="value">O item para verificar.</param>
	/// <returns>True caso contração o item esteja na coleção.</returns>
	public bool Contains(ToolbarItemBase value)
	{
		return List.Contains(value);
	}

	/// <summary>
	/// Copia os itens da lista para a matriz startin a partir do índice da matriz.
	/// </summary>
	/// <param name="array">Matriz a receber os itens da lista.</param>
	/// <param name="index">Índice baseado em zero para iniciar a cópia.</param>
	public void CopyTo(ToolbarItemBase[] array, int index)
	{
		List.CopyTo(array, index);
	}

	/// <summary>
	/// Localiza o índice da barra de ferramentas item.
	/// </summary>
	/// <param name="value">Barra de ferramentas para pesquisar.</param>
	/// <returns>O índice baseado em zero da primeira ocorrência do valor.</returns>
	public int IndexOf(ToolbarItemBase value)
	{
		return List.IndexOf(value);
	}

	/// <summary>
	/// Insere o item da barra de ferramentas na coleção no índice especificado.
	/// </summary>
	/// <param name="index">O índice com base em zero no qual o valor deve ser inserido.</param>
	/// <param name="value">Item da barra de ferramentas para inserir.</param>
	public void Insert(int index, ToolbarItemBase value)
	{
		List.Insert(index, value);
	}

	/// <summary>
	/// Remove o item da barra de ferramentas no index especificado.
	/// </summary>
	/// <param name="index">O index para remover</param>
	public void Remove(int index)
	{
		List.RemoveAt(index);
	}

	/// <summary>
	/// Remove a primeira ocorrência de um elemento específico da coleção.
	/// </summary>
	/// <param name="element">O item da barra de ferramentas para remover.</param>
	public void Remove(ToolbarItemBase element)
	{
		if (List.Contains(element))
		{
			List.Remove(element);
		}
	}

	/// <summary>
	/// Verifica se a coleção é válida.
	/// </summary>
	/// <param name="value">Item da barra de ferramentas para verificar.</param>
	protected override void OnValidate(object value)
	{
		base.OnValidate(value);
	}
}
