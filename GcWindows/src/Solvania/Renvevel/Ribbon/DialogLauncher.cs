/*
 * A ribbon button whose Id is set to "DialogBoxLauncher" when it is constructed.
 */
using Solvania.Windows;
using System.Windows;
using Solvania.Internal.Windows;


namespace Solvania.Renvevel.Ribbon
{
  internal class DialogLauncher : RibbonButton
  {
    internal DialogLauncher() => this.Id = "DialogBoxLauncher";
  }
}
