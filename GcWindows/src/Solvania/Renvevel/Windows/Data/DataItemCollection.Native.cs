using System.Collections.Generic;
using System.ComponentModel;

namespace Solvania.Renvevel.Windows.Data;

public partial class DataItemCollection
{
  /// <summary>
  /// Wraps the native collection; its reactor reports the items the host adds and removes.
  /// </summary>
  internal unsafe DataItemCollection(global::GcDiObservableCollection* pImp)
  {
    this.mList = new List<NewDataItem>();
    this.mpDataItemCollection = pImp;
    this.mpDataItemCollectionReactor = Module1.AddCollectionReactor(pImp, this);
  }

  /// <summary>
  /// The managed collection for the named native collection: the selection, the colours, the
  /// layers, the layer filters and the plot styles get their own kinds; null when the host has
  /// no collection of that name.
  /// </summary>
  internal static unsafe DataItemCollection CreateCollection(string name)
  {
    global::GcDiObservableCollection* pImp = Module1.GetDataItemCollection(name);
    if (pImp == null)
    {
      return null;
    }
    switch (name.ToUpperInvariant())
    {
      case "SELECTION": return new Selection(pImp);
      case "COLOR": return new ColorCollection(pImp);
      case "LAYER": return new LayerRecordCollection(pImp);
      case "LAYERFILTERS": return new LayerFilterCollection(pImp);
      case "PLOTSTYLE": return new PlotStyleCollection(pImp);
      default: return new NamedObjectCollection(pImp);
    }
  }

  public IEnumerator<ICustomTypeDescriptor> GetEnumerator()
  {
    foreach (NewDataItem item in this.mList)
    {
      yield return item;
    }
  }

  /// <summary>
  /// The data item of a native item.
  /// </summary>
  private protected virtual unsafe NewDataItem GenerateDataItem(global::GcDiDynamicObject* item)
  {
    return item == null ? null : new NewDataItem(item);
  }

  /// <summary>
  /// Destructor body: detaches the collection reactor from the native collection.
  /// </summary>
  private unsafe void DetachCollectionReactor()
  {
    if (this.mpDataItemCollectionReactor != null)
    {
      Module1.RemoveCollectionReactor(this.mpDataItemCollectionReactor);
      this.mpDataItemCollectionReactor = null;
    }
  }
}
