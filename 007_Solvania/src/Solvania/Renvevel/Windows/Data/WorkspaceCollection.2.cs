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
    /// On idle, the switcher follows whether a command is running (CMDNAMES).
    /// </summary>
    private void DisableCombo(object sender, EventArgs e)
    {
      OnSysvarCmdNamesChanged(sender, null);
    }
  }
}
