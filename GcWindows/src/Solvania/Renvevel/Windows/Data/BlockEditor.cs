/*
 * Exposes the block editor's visibility states to UI bindings through INotifyPropertyChanged. The
 * constructor subscribes to document activation and to the application Idle event. On each Idle
 * tick, Refresh asks GetVisibilitySets to update the cached list and current state name in place,
 * and it raises change notifications only when that call returns true. Reading VisibilitySets or
 * CurrentVisibilityStateName fills the cache on first use through InitData, and setting a new
 * state name runs a BVSTATE command before caching the name. Both event subscriptions keep this
 * instance referenced from application-level events until Dispose removes them.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Solvania.Renvevel.ApplicationServices.Core;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Exception = System.Exception;

namespace Solvania.Renvevel.Windows.Data;

/// <summary>
/// .NET wrapper to do block parameter dialog API. This wrapper does NOT support paramters the dialog doesn't support.
/// </summary>
public partial class BlockEditor : System.ComponentModel.INotifyPropertyChanged, System.IDisposable
{
  /// <summary>
  /// Backing delegate for PropertyChanged, combined and removed by the custom add and remove
  /// accessors below.
  /// </summary>
  private System.ComponentModel.PropertyChangedEventHandler mPropertyChanged;
  private System.Collections.ObjectModel.ObservableCollection<string> mVisibilitySets;
  /// <summary>
  /// Cached name of the current visibility state, written by GetVisibilitySets through ref and by
  /// the setter; InitData treats null as not fetched yet.
  /// </summary>
  private System.String mCurrentVisibilityStateName;

  public BlockEditor()
  {
    // These subscriptions are the only route by which this object learns of outside changes, and
    // Dispose(true) removes both of them.
    Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager.DocumentActivated +=
        new Solvania.Renvevel.ApplicationServices.DocumentCollectionEventHandler(
            OnDocumentActivated);
    Solvania.Renvevel.ApplicationServices.Core.Application.Idle += new System.EventHandler(Refresh);
    System.GC.KeepAlive(this);
  }

  private void DetachIdleHandler()
  {
    // Removing a freshly created delegate still works, because delegate equality compares the
    // target object and the method, not the delegate instance.
    Solvania.Renvevel.ApplicationServices.Core.Application.Idle -= new System.EventHandler(Refresh);
    System.GC.KeepAlive(this);
  }

  /// <summary>
  /// Additional method for handling of some internal changed from outside like BLOCKEDITOR variable changed
  /// </summary>
  /// <param name="sender"></param>
  /// <param name="e"></param>
  public void OnSystemVariableChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
  {
    // The third argument makes the match case-insensitive, so "blockeditor" also matches; nothing
    // is raised unless the editor is currently active.
    if (string.Compare(e.PropertyName, "BLOCKEDITOR", true) == 0 &&
        IsInBlockEditor)
    {
      OnPropertyChanged();
    }
  }

  public void OnDocumentActivated(object sender,
                                  Solvania.Renvevel.ApplicationServices.DocumentCollectionEventArgs e)
  {
    if (IsInBlockEditor)
    {
      OnPropertyChanged();
    }
  }

  public System.Collections.ObjectModel.ObservableCollection<string> VisibilitySets
  {
    get
    {
      // InitData runs first, so the first read returns a filled collection rather than an empty or
      // null one.
      InitData();
      return mVisibilitySets;
    }
  }

  public string CurrentVisibilityStateName
  {
    get
    {
      InitData();
      return mCurrentVisibilityStateName;
    }
    set
    {
      // A null or empty name is ignored silently, and no command is sent.
      if (!string.IsNullOrEmpty(value))
      {
        InitData();
        // Ordinal comparison: if the cache holds "Open" and "Closed" is assigned, the command runs
        // with "Closed" and the cache updates; assigning "Open" again does nothing.
        if (System.String.CompareOrdinal(mCurrentVisibilityStateName, value) != 0)
        {
          Solvania.Renvevel.Internal.Utils.Do_Cmd(System.String.Format("_-BVSTATE _s \"{0}\"", value), false, true, false, false);
          mCurrentVisibilityStateName = value;
        }
      }
    }
  }

  public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
  {
    add
    {
      mPropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate
                          .Combine(mPropertyChanged, value);
      System.GC.KeepAlive(this);
    }
    remove
    {
      mPropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(
                          mPropertyChanged, value);
      System.GC.KeepAlive(this);
    }
  }

  [System.Runtime.CompilerServices.SpecialName]
  protected virtual unsafe void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
  {
    if (mPropertyChanged != null)
    {
      mPropertyChanged.Invoke(value0, value1);
    }

    System.GC.KeepAlive(this);
  }

  #region Internal methods

  /// <summary>
  /// Parameter changes are routed to UpdateVisibilitySets, which refetches the states and notifies
  /// listeners around the refetch.
  /// </summary>
  internal unsafe void OnParameterChanged()
  {
    UpdateVisibilitySets();
  }

  internal unsafe void Notify()
  {
    string visibilityState;
    System.String previousState = mCurrentVisibilityStateName;
    visibilityState = previousState;
    if (System.String.Compare(previousState, visibilityState) != 0)
    {
      mCurrentVisibilityStateName = visibilityState;
      raise_PropertyChanged(this,
                            new System.ComponentModel.PropertyChangedEventArgs(nameof(CurrentVisibilityStateName)));
    }
  }

  internal void Refresh(object sender, System.EventArgs args)
  {
    // Both fields are replaced in place through ref, and listeners are notified only when the call
    // reports a change, which keeps Idle ticks without changes quiet.
    if (GetVisibilitySets(ref mVisibilitySets, ref mCurrentVisibilityStateName))
    {
      OnPropertyChanged();
    }
  }

  #endregion

  #region Implementation

  /// <summary>
  /// Raises a notification for every property the UI binds to, so that WPF re-reads all of them
  /// after a document switch, a variable change or a refresh.
  /// </summary>
  private void OnPropertyChanged()
  {
    raise_PropertyChanged(this,
                          new System.ComponentModel.PropertyChangedEventArgs(nameof(IsInBlockEditor)));
    raise_PropertyChanged(this,
                          new System.ComponentModel.PropertyChangedEventArgs(nameof(IsAuthorPaletteVisible)));
    raise_PropertyChanged(this,
                          new System.ComponentModel.PropertyChangedEventArgs(nameof(BlockName)));
    raise_PropertyChanged(this,
                          new System.ComponentModel.PropertyChangedEventArgs(nameof(CurrentVisibilityStateName)));
    raise_PropertyChanged(this,
                          new System.ComponentModel.PropertyChangedEventArgs(nameof(VisibilitySets)));
    raise_PropertyChanged(this,
                          new System.ComponentModel.PropertyChangedEventArgs(nameof(CurrentVisibilityStateName)));
    raise_PropertyChanged(this,
                          new System.ComponentModel.PropertyChangedEventArgs(nameof(IsVisibilityParameterPresent)));
  }

  private void InitData()
  {
    if (null == mVisibilitySets)
    {
      mVisibilitySets = new ObservableCollection<string>();
    }
    // An editor with no visibility states leaves the collection empty, so every later read queries
    // again.
    if ((mVisibilitySets.Count <= 0) || (mCurrentVisibilityStateName == null))
    {
      GetVisibilitySets(ref mVisibilitySets, ref mCurrentVisibilityStateName);
    }
  }

  private void UpdateVisibilitySets()
  {
    // Nothing is refetched while a live preview is recording; in other cases
    // IsVisibilityParameterPresent is raised before the refetch and CurrentVisibilityStateName
    // after it.
    if (!Solvania.Renvevel.EditorInput.LivePreview.IsPreviewRecording())
    {
      raise_PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsVisibilityParameterPresent)));
      GetVisibilitySets(ref mVisibilitySets, ref mCurrentVisibilityStateName);
      raise_PropertyChanged(this, new PropertyChangedEventArgs(nameof(CurrentVisibilityStateName)));
    }
  }

  private string GetCurrentVisibilityState()
  {
    return mCurrentVisibilityStateName;
  }
  #endregion

  /// <summary>
  /// Only the disposing path unsubscribes from the Idle and DocumentActivated events; a call with
  /// false changes nothing.
  /// </summary>
  protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      Solvania.Renvevel.ApplicationServices.Core.Application.Idle -= new System.EventHandler(Refresh);
      Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager.DocumentActivated -=
          new Solvania.Renvevel.ApplicationServices.DocumentCollectionEventHandler(
              OnDocumentActivated);
      System.GC.KeepAlive(this);
    }
  }

  public void Dispose()
  {
    this.Dispose(true);
    System.GC.SuppressFinalize(this);
    System.GC.KeepAlive(this);
  }
}
