/*
 * A data-bound drop-down whose OnInitialized override always throws a Runtime.Exception with
 * ErrorStatus.NotImplementedYet.
 */
using Solvania.Renvevel.Runtime;
using System;

#nullable disable
namespace Solvania.Renvevel.Ribbon
{
  public class Ribbon2DViewStyleDropDown : RibbonDataBoundDropDown
  {
    protected override void OnInitialized(object sender, EventArgs e) => throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
  }
}
