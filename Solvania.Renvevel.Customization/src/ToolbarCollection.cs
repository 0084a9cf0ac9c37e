namespace Solvania.Renvevel.Customization;
using System;
using System.Xml.Serialization;

using System.Collections.Specialized;

/// <summary>
/// Uma coleção de toolbars.
/// </summary>
[XmlRoot("ToolbarRoot")]
public class ToolbarCollection: MenuGroupItemsCollection
{
	/// <summary>
	/// Construtor.
	/// </summary>
    internal ToolbarCollection()
        : base(null)
	{
    }

    /// <summary>
	/// Construtor.
	/// </summary>
    /// <param name="owner">menu do proprietário.</param>

    internal ToolbarCollection(MenuGroup owner)
		: base(owner)
	{
	}

	/// <summary>
	/// Recupera o indexador do indice
	/// </summary>
    /// <param name="index">índice onde a barra de ferramentas está.</param>
    public Toolbar this[int index]
	{
        get => List[index] as Toolbar;
        set => List[index] = value;
    }

	/// <summary>
    /// Adiciona uma barra de ferramentas a coleção.
    /// </summary>
	/// <param name="item">A barra de ferramentas a ser adicionada ao final da coleção.</param>
	public void Add(Toolbar item)
    {
        if (CustomizationSection.IsParsing || !Contains(item))
            List.Add(item);
    }

    /// <summary>
	/// Adiciona uma barra de ferramentas antes do objeto na coleção.
	/// </summary>
	/// <param name="toolbar">barra de ferramentas para adicionar.</param>
	/// <param name="obj">O Objeto antes do qual deve ser inserido.</param>
	/// <returns>Verdadeiro CASO a barra de ferramentas seja adicionada, caso contrário falso.</returns>
	public bool AddToolbar(Toolbar toolbar, object obj)
	{
		int index = -1;
		if (obj != null)
		{
			index = List.IndexOf(obj);
		}
		if (obj != null && index != -1)
		{
			List.Insert(index, toolbar);
			return true;
		}
		List.Add(toolbar);
		return true;
	}

	/// <summary>
	/// Determina se um item está na coleção.
	/// </summary>
	/// <param name="value">O item para verificar.</param>
	/// <returns>bool dependendo se a barra de ferramentas é true ou não a barra.</returns>
	public bool Contains(Toolbar value)
	{
		return List.Contains(value);
	}

	/// <summary>
	/// Copia os itens da lista para a matriz startin a partir do índice da matriz.
	/// </summary>
	/// <param name="array">Matriz a receber os itens da lista.</param>
	/// <param name="index">Índice baseado em zero para iniciar a cópia.</param>
	public void CopyTo(Toolbar[] array, int index)
	{
		List.CopyTo(array, index);
	}

	/// <summary>
	/// Encontra a barra de ferramentas com o alias especificado.
	/// </summary>
	/// <param name="toolbarAlias">O alias de barra de ferramentas.</param>
	/// <returns>Retorna a barra de ferramentas ou null.</returns>
	public Toolbar FindToolbarWithAlias(string toolbarAlias)
	{
		if (toolbarAlias != null)
		{
			for (int i = 0; i < List.Count; i++)
			{
				Toolbar toolbar = List[i] as Toolbar;
				if (toolbar != null)
				{
					foreach (string alias in toolbar.Aliases)
					{
						if (string.Equals(alias, toolbarAlias, StringComparison.InvariantCultureIgnoreCase))
						{
							return toolbar;
						}
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Encontra a barra de ferramentas com o nome da barra de ferramentas especificado.
	/// </summary>
	/// <param name="toolbarName">O nome da barra de ferramentas.</param>
	/// <returns>A barra de ferramentas.</returns>
	public Toolbar FindToolbarWithName(string toolbarName)
	{
		if (toolbarName != null)
		{
			return FindFormName(toolbarName);
		}
		return null;
	}

	/// <summary>
	/// Localiza o índice de um item.
	/// </summary>
	/// <param name="value">A barra de ferramentas para localizar.</param>
	/// <returns>O índice de um item.</returns>
	public int IndexOf(Toolbar value)
	{
		return List.IndexOf(value);
	}

	/// <summary>
	/// Insere um item na coleção no índice especificado.
	/// </summary>
	/// <param name="index">O índice com base em zero no qual o valor deve ser inserido.</param>
	/// <param name="value">A Barra de ferramentas a ser inserida na coleção.</param>
	public void Insert(int index, Toolbar value)
		{
		List.Insert(index, value);
	}

	/// <summary>
	/// Acha o nome do formulário.
	/// </summary>
	/// <param name="toolbarName">nome do formulário da barra de ferramentas.</param>
	/// <returns>A barra de ferramentas.</returns>
	private Toolbar FindFormName(string toolbarName)
	{
		foreach (Toolbar toolbar in List)
		{
			if (toolbar.Name != null && Util.IsEqualNoCase(toolbar.Name, toolbarName))
			{
				return toolbar;
			}
		}
		return null;
	}

	/// <summary>
	/// Determina se o nome do item está ou não na coleção.
	/// </summary>
	/// <param name="toolbarName">Nome do item da barra de ferramentas.</param>
	/// <returns>true se o nome do item estiver na coleção de contrário false.</returns>
	public bool IsNameFree(string toolbarName)
	{
		if (toolbarName == null)
		{
			return false;
		}
		return FindFormName(toolbarName) == null;
	}

	/// <summary>
	/// Remove o item no índice especificado.
	/// </summary>
	/// <param name="index">O índice do item a ser removido.</param>
	public void Remove(int index)
	{
		List.RemoveAt(index);
	}

	/// <summary>
	/// Remove a primeira ocorrência de um elemento específico da coleção.
	/// </summary>
	/// <param name="toolbar">A barra de ferramentas para remover.</param>
	public void Remove(Toolbar toolbar)
	{
		if (List.Contains(toolbar))
		{
			List.Remove(toolbar);
		}
	}

	/// <summary>
	/// Copia os itens da coleção de origem.
	/// </summary>
	/// <param name="obj">Representa o ToolbarCollections de origem.</param>
	private void CopyFrom(object obj)
	{
		if (obj.GetType().ToString() != this.GetType().ToString())
		{
			return;
		}
		foreach (Toolbar toolbar in (obj as ToolbarCollection).List)
		{
			Add(toolbar);
		}
	}

	/// <summary>
	/// Objetos de postagem na coleção.
	/// </summary>
	/// <param name="owner">Referência do objeto de menu.</param>
	internal override void PostProcessCollection(MenuGroup owner)
	{
		base.PostProcessCollection(owner);
		foreach (object obj in List)
		{
			((Toolbar)obj).PostProcess(owner);
		}
	}

	/// <summary>
	/// Clones a fonte na coleção de destino.
	/// </summary>
	/// <param name="source">Barra de ferramentas de origem.</param>
	/// <param name="insertBefore">Barra de ferramentas para qual clonar na barra de ferramentas.</param>
	/// <param name="action">Barra de ferramentas com os itens clone.</param>
	/// <returns>Barra de ferramentas clonada.</returns>
	public override CustomizationElement Clone(CustomizationElement source, CustomizationElement insertBefore, ref ContainerCloneAction action)
	{
		return base.Clone(source, insertBefore, ref action);
	}

	/// <summary>
	/// Recupera todos os aliases de todas as barras de ferramentas.
	/// </summary>
	public StringCollection AllAliases
	{
		get
		{
			StringCollection sc = new StringCollection();
			for (int i = 0; i < List.Count; i++)
			{
				Toolbar toolbar = List[i] as Toolbar;
				if (toolbar != null)
				{
					foreach (string alias in toolbar.Aliases)
					{
						string aliasUpper = alias.ToUpper();
						if (sc.IndexOf(aliasUpper) < 0)
						{
							sc.Add(aliasUpper);
						}
					}
				}
			}
			return sc;
		}
	}
}
