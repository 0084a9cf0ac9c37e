/*
 * Keeps one RibbonItem per workspace name of the loaded customization, so the ribbon's workspace
 * switcher can bind to it. The list is rebuilt whole when the customization loads, a workspace is
 * saved, or workspace settings are saved. CurrentWorkspace reads and writes the WSCURRENT system
 * variable, and IsEnabled is true only while CMDNAMES is empty. Both raise PropertyChanged:
 * CurrentWorkspace on each WSCURRENT change, IsEnabled only when its value flips. The constructor
 * subscribes to these sources and to Application.Idle, and Dispose unsubscribes them.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.ApplicationServices.Core;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Internal.Reactors;
using Solvania.Renvevel.Windows;
using Solvania.Windows;

namespace Solvania.Renvevel.Windows.Data
{
  [DefaultMember("Item")]
  public partial class WorkspaceCollection : ObservableCollection<RibbonItem>, IDisposable
  {
    /// <summary>
    /// While true, CurrentWorkspace returns null instead of looking WSCURRENT up. The constructor
    /// sets it false.
    /// </summary>
    private bool mReturnNULLCurrentWorkspace;
    /// <summary>
    /// The last IsEnabled state reported. OnSysvarCmdNamesChanged compares against it, so bindings
    /// hear only real changes.
    /// </summary>
    private bool mIsEnabled;

    /// <summary>
    /// Linear search for the first item whose Text equals name, using ordinal, case-sensitive
    /// string equality; null when nothing matches. For example, WSCURRENT "Drafting" does not match
    /// an item "drafting".
    /// </summary>
    RibbonItem GetRibbonItem(string name)
    {
      RibbonItem ribbonItem = null;
      for (int i=0; i < this.Items.Count; i++)
      {
        if (this.Items[i].Text == name)
        {
          ribbonItem = this.Items[i];
          break;
        }
      }
      return ribbonItem;
    }

    internal WorkspaceCollection()
    {
      // Items are filled before any handler is attached, so the first CurrentWorkspace read can
      // already find a match.
      AddAllItems();

      // Delegates added for CUI_EVENTS
      CuiEventManager cuiManager = CuiEventManager.Instance();
      cuiManager.LoadRibbon += new LoadRibbonEventHandler(CUILoaded);
      cuiManager.WorkspaceRibbonSave += new WorkspaceRibbonSaveEventHandler(WorkspaceSaved);
      cuiManager.WorkspaceSettingsSaved += new WorkspaceSettingsSavedEventHandler(WorkspaceSettingsSaved);

      ILookup<SystemVariable> systemVariables = Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables;
      systemVariables["WSCURRENT"].PropertyChanged += new PropertyChangedEventHandler(OnSysvarWSCurrentChanged);
      systemVariables["CMDNAMES"].PropertyChanged += new PropertyChangedEventHandler(OnSysvarCmdNamesChanged);

      mReturnNULLCurrentWorkspace = false;
      // Starts enabled. If a command is already running, the first idle check sees a non-empty
      // CMDNAMES and flips this to false.
      mIsEnabled = true;
      // The idle check makes IsEnabled catch up even when no CMDNAMES change notification arrives.
      Solvania.Renvevel.ApplicationServices.Core.Application.Idle += new EventHandler(DisableCombo);
    }

    /// <summary>
    /// Each new delegate has the same target and method as the one added in the constructor, so it
    /// compares equal and Delegate.Remove detaches it.
    /// </summary>
    void DisposeManaged()
    {
      Solvania.Renvevel.ApplicationServices.Core.Application.Idle -= new System.EventHandler(DisableCombo);

      CuiEventManager cuiManager = CuiEventManager.Instance();
      cuiManager.LoadRibbon -= new LoadRibbonEventHandler(CUILoaded);
      cuiManager.WorkspaceRibbonSave -= new WorkspaceRibbonSaveEventHandler(WorkspaceSaved);
      cuiManager.WorkspaceSettingsSaved -= new WorkspaceSettingsSavedEventHandler(WorkspaceSettingsSaved);

      ILookup<SystemVariable> systemVariables = Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables;
      systemVariables["WSCURRENT"].PropertyChanged -= new PropertyChangedEventHandler(OnSysvarWSCurrentChanged);
      systemVariables["CMDNAMES"].PropertyChanged -= new PropertyChangedEventHandler(OnSysvarCmdNamesChanged);
    }

    public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get { return mIsEnabled; } }

    //Triggered when new menu & UI are loaded
    public void CUILoaded(object sender, CuiLoadEventArgs e)
    {
      AddAllItems();
    }

    //Triggered when workpsace has been saved with new command.
    public void WorkspaceSaved(object sender, WorkspaceEventArgs e)
    {
      AddAllItems();
    }

    //Triggered when workspace settings have been saved.
    public void WorkspaceSettingsSaved(object sender, EventArgs e)
    {
      AddAllItems();
    }

    //Triggered when sysvar CMDNAMES changed
    public void OnSysvarCmdNamesChanged(object sender, PropertyChangedEventArgs e)
    {
      // Null or empty CMDNAMES means no command is running, so the switcher should be usable.
      bool shouldBeEnabled = string.IsNullOrEmpty((string)Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables["CMDNAMES"].Value);

      // Idle calls this again and again. While CMDNAMES stays "LINE", only the first call raises
      // IsEnabled, going from true to false.
      if (shouldBeEnabled != mIsEnabled)
      {
        mIsEnabled = shouldBeEnabled;
        OnPropertyChanged(new PropertyChangedEventArgs("IsEnabled"));
      }
    }

    //Triggered when sysvar WSCURRENT changed
    public void OnSysvarWSCurrentChanged(object sender, PropertyChangedEventArgs e)
    {
      // Raising the name makes bindings re-read the getter, which looks WSCURRENT up again.
      OnPropertyChanged(new PropertyChangedEventArgs("CurrentWorkspace"));
    }

    protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // With disposing false nothing is detached.
      if (disposing) {
        this.DisposeManaged();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
