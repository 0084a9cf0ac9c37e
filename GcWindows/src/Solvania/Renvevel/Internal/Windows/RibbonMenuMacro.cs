/*
 * Read-only managed view of a native menu macro held through a GcMenuMacroData pointer. It exposes
 * the tooltip data as a CommandToolTipData, the large and small images both as ImageSource objects
 * and as strings, and strings for the command, element id, name and user data. UserTag, Shortcut
 * and CLICommand also exist on CommandToolTipData, where they can be set; here they are get-only.
 */
using System;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Internal.Windows
{
  [WrapperAttribute("")]
  public class RibbonMenuMacro
  {
    public unsafe RibbonMenuMacro(GcMenuMacroData* pAcMenuMacroData)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Protected, so subclasses can reach the native pointer while outside callers cannot.
    /// </summary>
    protected unsafe GcMenuMacroData* GetAcMenuMacroData()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public CommandToolTipData ToolTipData
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    /// <summary>
    /// Each image has two forms: an ImageSource ready for WPF and a string in LargeImageStr or
    /// SmallImageStr.
    /// </summary>
    public System.Windows.Media.ImageSource LargeImage
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    public System.Windows.Media.ImageSource SmallImage
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    public string LargeImageStr
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    public string SmallImageStr
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    public string UserTag
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    public string Shortcut
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    public string CLICommand
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    public string Command
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    public string ElementID
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    public string Name
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    public string UserData
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
  }
}
