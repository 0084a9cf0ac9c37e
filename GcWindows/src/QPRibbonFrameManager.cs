/*
 * Declares a constructor and a static context-menu handler; both throw Runtime.Exception with
 * ErrorStatus.NotImplementedYet when reached.
 */
using System.Windows;
using System.Windows.Controls;
using Solvania.Renvevel.Runtime;

public class QPRibbonFrameManager
{
   public QPRibbonFrameManager()
   {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
   }
   public static void ContextMenuOpening(object sender, ContextMenuEventArgs e)
   {
      throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
   }
}
