/*
 * A ribbon combo whose constructor always throws a System.Exception, so it cannot be instantiated.
 */
using Solvania.Windows;
using System;

#nullable disable
namespace Solvania.Renvevel.Ribbon
{
  public class Ribbon2DViewStyleCombo : RibbonCombo
  {
    public Ribbon2DViewStyleCombo() => throw new System.Exception("NotImplementedYet");
  }
}
