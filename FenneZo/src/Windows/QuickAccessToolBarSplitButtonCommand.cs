/*
 * The undo and redo buttons of the quick access toolbar as the shell creates them: quick access
 * split buttons whose list gives the number of steps to undo or redo.
 */
namespace Solvania.Windows
{
    [InternalUseOnly]
    internal class QuickAccessToolBarSplitButtonCommand : Solvania.Windows.ToolBars.QuickAccessToolBarSplitButton
    {
    }
}
