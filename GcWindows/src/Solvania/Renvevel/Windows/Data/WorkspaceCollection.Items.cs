using System;
using Solvania.Windows;

namespace Solvania.Renvevel.Windows.Data
{
  public partial class WorkspaceCollection
  {
    /// <summary>
    /// Fills the collection anew with one item for each workspace of the loaded customization.
    /// </summary>
    private void AddAllItems()
    {
      Clear();
      foreach (string name in Module1.GetWorkspaceNames())
      {
        Add(new RibbonItem { Id = name, Text = name });
      }
    }

    /// <summary>
    /// The item of the current workspace (WSCURRENT); choosing an item makes its workspace current.
    /// </summary>
    public RibbonItem CurrentWorkspace
    {
      get
      {
        if (mReturnNULLCurrentWorkspace)
          return null;
        return GetRibbonItem((string)Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables["WSCURRENT"].Value);
      }
      set
      {
        if (value != null)
          Solvania.Renvevel.ApplicationServices.Application.UIBindings.SystemVariables["WSCURRENT"].Value = value.Text;
      }
    }

    /// <summary>
    /// On idle, the switcher follows whether a command is running (CMDNAMES).
    /// </summary>
    private void DisableCombo(object sender, EventArgs e)
    {
      OnSysvarCmdNamesChanged(sender, null);
    }
  }
}
