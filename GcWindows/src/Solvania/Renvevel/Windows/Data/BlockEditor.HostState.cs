using System.Collections.ObjectModel;

namespace Solvania.Renvevel.Windows.Data;

public partial class BlockEditor
{
  /// <summary>
  /// True while the block editor is open (the BLOCKEDITOR system variable is 1).
  /// </summary>
  public bool IsInBlockEditor
  {
    get
    {
      object value = Solvania.Renvevel.ApplicationServices.Core.Application.GetSystemVariable("BLOCKEDITOR");
      return value != null && System.Convert.ToInt32(value) == 1;
    }
  }

  /// <summary>
  /// True while the host shows the block authoring palettes.
  /// </summary>
  public bool IsAuthorPaletteVisible
  {
    get
    {
      return IsInBlockEditor && Module1.IsBlockAuthorPaletteVisible();
    }
  }

  /// <summary>
  /// The name of the block being edited; empty outside the block editor.
  /// </summary>
  public string BlockName
  {
    get
    {
      return IsInBlockEditor ? Module1.GetEditedBlockName() : string.Empty;
    }
  }

  /// <summary>
  /// True when the edited block has a visibility parameter.
  /// </summary>
  public bool IsVisibilityParameterPresent
  {
    get
    {
      return IsInBlockEditor && Module1.GetVisibilityStates(out _) != null;
    }
  }

  /// <summary>
  /// Reads the visibility states of the edited block and the current one into the given
  /// holders; true when either changed.
  /// </summary>
  private bool GetVisibilitySets(ref ObservableCollection<string> visibilitySets, ref string currentState)
  {
    string current = null;
    string[] states = IsInBlockEditor ? Module1.GetVisibilityStates(out current) : null;
    if (states == null)
    {
      states = new string[0];
      current = null;
    }
    if (visibilitySets == null)
    {
      visibilitySets = new ObservableCollection<string>();
    }
    bool changed = current != currentState || visibilitySets.Count != states.Length;
    for (int i = 0; !changed && i < states.Length; i++)
    {
      changed = visibilitySets[i] != states[i];
    }
    if (changed)
    {
      visibilitySets.Clear();
      foreach (string state in states)
      {
        visibilitySets.Add(state);
      }
      currentState = current;
    }
    return changed;
  }
}
