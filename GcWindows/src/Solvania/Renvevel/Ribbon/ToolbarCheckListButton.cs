/*
 * A RibbonToggleButton subclass with no members of its own.
 */
using Solvania.Windows;

#nullable disable
namespace Solvania.Renvevel.Ribbon
{
  internal class ToolbarCheckListButton : RibbonToggleButton
  {
  }
}
