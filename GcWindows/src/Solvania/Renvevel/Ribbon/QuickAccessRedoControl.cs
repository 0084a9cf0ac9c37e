/*
 * A quick access redo button whose constructor always throws a Runtime.Exception with
 * ErrorStatus.NotImplementedYet, so no instance can be created.
 */
using Solvania.Renvevel.Runtime;
using Solvania.Windows.ToolBars;

#nullable disable
namespace Solvania.Renvevel.Ribbon
{
  public class QuickAccessRedoControl : QuickAccessRedoButton
  {
    private bool _current;

    public bool Current => this._current;

    public QuickAccessRedoControl() => throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
  }
}
