/*
 * Static helpers that each take a DocumentWindow: CanClose returns a bool marshaled as one byte,
 * and SetNextActiveWindow returns nothing. Both, and the public instance constructor, throw
 * Solvania.Renvevel.Runtime.Exception with NotImplementedYet.
 */
using Solvania.Renvevel;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Windows;
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Solvania.Renvevel.Internal 
{
  public class DocumentWindowUtil
  {
    public DocumentWindowUtil()
    {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool CanClose(DocumentWindow docWindow)
    {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void SetNextActiveWindow(DocumentWindow docWindow)
    {
          throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

  }
}
#pragma warning restore 1591
