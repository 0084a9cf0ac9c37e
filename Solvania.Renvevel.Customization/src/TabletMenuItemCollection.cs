namespace Solvania.Renvevel.Customization;
using System;

using System.Collections;

/// <summary>
/// Fornece suporte para objetos de item de menu na barra de ferramentas.
/// </summary>
public class TabletMenuItemCollection : CustomizationCollection
{
	/// <summary>
	/// Construtor.
	/// </summary>
    /// <param name="owner">Menu que possui o item menu atual.</param>
    internal TabletMenuItemCollection(CustomizationElement owner)
		: base(owner)
	{
	}

	/// <summary>
	/// Construtor.
	/// </summary>
    /// <param name="owner">Menu que possui o item do menu atual.</param>
    /// <param name="nodes">Collection of child nodes contained on the Menu for each toolbar item.</param>
    internal TabletMenuItemCollection(CustomizationElement owner, CustomizationCollection nodes)
		: base(owner)
	{
	}

	/// <summary>
	/// Indexador.
	/// </summary>
    /// <param name="index">index da coleção.</param>
    /// <returns>Um menu dentro da coleção.</returns>
    public TabletMenuItem this[int index]
	{
		get { return List[index] as TabletMenuItem; }
		set { List[index] = value; }
	}

	/// <summary>
	/// Adiciona um TabletMenulItem à coleção.
	/// </summary>
    /// <param name="item"> menu a ser inserido.</param>
    public void Add(TabletMenuItem item)
	{
		OnInsert(List.Count, item);
		List.Add(item);
	}

	/// <summary>
	/// Determina se um item está na coleção.
	/// </summary>
    /// <param name="item">O item para verificar.</param>
    /// <returns></returns>
	public bool Contains(TabletMenuItem item)
	{
		return List.Contains(item);
	}

	/// <summary>
	/// Copia os itens da lista para a matriz startin a partir do índice da matriz.
	/// </summary>
    /// <param name="array">Matriz a receber os itens da lista.</param>
    /// <param name="index">Índice baseado em zero para iniciar a cópia.</param>
    public void CopyTo(TabletMenuItem[] array, int index)
	{
		List.CopyTo(array, index);
	}

	/// <summary>
	/// Localiza o índice de um item.
	/// </summary>
    /// <param name="item">TabletMenuItem que procurar.</param>
    /// <returns></returns>
	public int IndexOf(TabletMenuItem item)
	{
		return List.IndexOf(item);
	}

	/// <summary>
	/// Insere um item na coleção no índice especificado.
	/// </summary>
    /// <param name="index">Índice com base em zero.</param>
    /// <param name="item">Item a ser inserido.</param>
    public void Insert(int index, TabletMenuItem item)
	{
		if (index < 0 || index > List.Count)
		{
			index = List.Count;
		}
		List.Insert(index, item);
		item.Parent = Owner;
	}

	/// <summary>
	/// Insere uma variedade de itens do menu da posição initeger especificada no index.
	/// </summary>
    /// <param name="startIndex">Primeiro índice para inserir.</param>
    /// <param name="newItems">Array de itens do menu a serem inseridos na coleção.</param>
    public void InsertRange(int startIndex, ArrayList newItems)
	{
		int insertIndex = startIndex;
		for (int i = 0; i < newItems.Count; i++)
		{
			TabletMenuItem item = newItems[i] as TabletMenuItem;
			if (item != null)
			{
				Insert(insertIndex, item);
				insertIndex++;
			}
		}
	}

	/// <summary>
	/// Remove uma gama de itens do menu do index especificado.
	/// </summary>
    /// <param name="startIndex">O primeiro índice para remover dos itens do menu.</param>
    /// <param name="endIndex">O último índice para remover dos itens do menu.</param>
    public void RemoveRange(int startIndex, int endIndex)
	{
		for (int i = Math.Min(startIndex, endIndex), end = Math.Max(startIndex, endIndex); i <= end; end--)
		{
			List.RemoveAt(end);
		}
	}

	/// <summary>
	/// Verifica se um item pode ser inserido na coleção.
	/// </summary>
    /// <param name="value">ToolbarItemBase a ser adicionada.</param>
    protected override void OnValidate(object value)
	{
		base.OnValidate(value);
	}

	/// <summary>
	/// Pega o tablemenu atual.
	/// </summary>
    protected TabletMenu Owner
	{
		get { return base.Owner as TabletMenu; }
	}
}
