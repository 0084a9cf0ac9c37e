/*
 * Specializes DataItemCollection for colors over a native color collection. AddIfNotContain
 * accepts a NewDataItem that wraps a Color, returns an existing item whose color is equal, and
 * otherwise registers the color with the native collection, appends the item to the managed list
 * and raises a CollectionChanged Add. Commands hands out gallery commands, with each lookup key
 * used as the name of the color property to set.
 */
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Runtime;
using Solvania.Windows;

namespace Solvania.Renvevel.Windows.Data
{
/// <summary>
/// Collection of color objects. Here to support commands.
/// </summary>
  [System.Reflection.DefaultMember("Item")]
public class ColorCollection : Solvania.Renvevel.Windows.Data.DataItemCollection
{
  /// <summary>
  /// One lookup instance per collection; it holds no state, and each indexer call builds a new
  /// command.
  /// </summary>
  private readonly ColorCommands mColorCommands = new ColorCommands();

  /// <summary>
  /// The native collection pointer is passed to the base class, which stores it for the native
  /// calls.
  /// </summary>
  internal unsafe ColorCollection(global::GcDiObservableCollection* pImp)
  : base(pImp)
  {
    return;
  }

  /// <summary>
  /// Need an explicit method for add item.
  /// </summary>
  /// <param name="value"></param>
  public unsafe object AddIfNotContain(object value)
  {
    Solvania.Renvevel.Windows.Data.NewDataItem dataItem = value as Solvania.Renvevel.Windows.Data.NewDataItem;
    // Any input that is not a NewDataItem wrapping a Color falls through and is returned
    // unchanged, without being added.
    if ((Solvania.Renvevel.Windows.Data.NewDataItem)null != dataItem)
    {
        {
          Solvania.Renvevel.Colors.Color color = dataItem.Value as Solvania.Renvevel.Colors.Color;
          if ((Solvania.Renvevel.Colors.Color)null != color)
          {
            // A linear scan over the current items: the first item whose color equals the new one
            // is returned in place of the input, so duplicates never enter the list.
            System.Collections.Generic.IEnumerator<System.ComponentModel.ICustomTypeDescriptor> enumerator = ((System.Collections.Generic.IEnumerable<System.ComponentModel.ICustomTypeDescriptor>)this).GetEnumerator();
            if (enumerator.MoveNext())
            {
              do
              {
                Solvania.Renvevel.Windows.Data.NewDataItem existing = (Solvania.Renvevel.Windows.Data.NewDataItem)enumerator.Current;
                Solvania.Renvevel.Colors.Color existingColor = existing.Value as Solvania.Renvevel.Colors.Color;
                if (existingColor.Equals(color))
                {
                  //already there
                  return (object)existing;
                }
                else
                {
                  continue;
                }
              }
              while (enumerator.MoveNext());
            }
            // Because color is typed as Color, this call resolves to the Color overload, not back
            // to this method; the native collection is updated before the managed list.
            this.AddIfNotContain(color);
            this.mList.Add(dataItem);
            System.Collections.Generic.List<Solvania.Renvevel.Windows.Data.NewDataItem> newItems = new System.Collections.Generic.List<Solvania.Renvevel.Windows.Data.NewDataItem>();
            newItems.Add(dataItem);
            // The Add notification carries a one-item list holding the new wrapper, and the method
            // returns the caller's original object.
            this.OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Add, (System.Collections.IList)newItems));
            return value;
          }
        }
    }
    return value;
  }

  public unsafe global::GcDiDynamicObject* AddIfNotContain(Solvania.Renvevel.Colors.Color value)
  {
    global::GcCmColor* colorPtr;
    // Reads the native pointer held by the color's wrapper, so a null value fails here before any
    // native call.
    System.IntPtr unmanagedObject = ((Solvania.Renvevel.Runtime.DisposableWrapper)value).UnmanagedObject;
    colorPtr = (global::GcCmColor*)unmanagedObject.ToPointer();
    global::GcDiDynamicObject* result = Module1.jws((global::GcDiColorCollection*)this.mpDataItemCollection, colorPtr);
    // Keeps this collection reachable until the native call has returned, so its native pointer
    // stays valid for the whole call.
    System.GC.KeepAlive(this);
    return result;
  }

  public Solvania.Renvevel.Windows.Data.ILookup<System.Windows.Input.ICommand> Commands
  {
    get
    {
      return this.mColorCommands;
    }
  }

}

  /// <summary>
  /// Every key lookup creates a fresh ColorCommand with that key as its color property name, so two
  /// lookups of the same key give distinct instances.
  /// </summary>
  internal class ColorCommands : Solvania.Renvevel.Windows.Data.ILookup<System.Windows.Input.ICommand>
  {
    public virtual System.Windows.Input.ICommand this[string key]
    {
      get
      {
        return new ColorCommand(key);
      }
    }
  }
}
