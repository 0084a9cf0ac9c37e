/*
 * A split button whose CopyFrom always throws a Runtime.Exception with
 * ErrorStatus.NotImplementedYet, so nothing can be copied into it.
 */
using Solvania.Windows;
using Solvania.Renvevel.Runtime;

#nullable disable
namespace Solvania.Renvevel.Ribbon
{
  public class FixedRibbonSplitButton : RibbonSplitButton
  {
    public override void CopyFrom(RibbonItem source) => throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
  }
}
