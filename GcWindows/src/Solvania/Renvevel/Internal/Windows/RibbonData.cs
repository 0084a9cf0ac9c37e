/*
 * Static services for the ribbon: the profile storage file name, the list of MenuGroupData groups,
 * loading images into WPF ImageSource objects, XML save and load per workspace name, creating
 * native child windows under a parent handle, default tooltip content sources and window size
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows;
using Solvania.Renvevel.Runtime;
using System.Windows.Threading;
using System.Collections.ObjectModel;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Internal.Windows
{
  [WrapperAttribute("")]
  public class RibbonData
  {
    public RibbonData()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public static string GetProfileStorageFilename()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public static List<MenuGroupData> GetMenuGroups()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public static ImageSource Load(string sImage, string sModule, string sGroupName, [MarshalAs(UnmanagedType.U1)]bool bSmall)
    {

      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Second Load overload, which takes a single compound name where the first takes image and
    /// module as separate strings; both take a group name and the bSmall flag.
    /// </summary>
    public static ImageSource Load(string sCompoundName, string sGroupName, [MarshalAs(UnmanagedType.U1)]bool bSmall)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool SaveXml(string sData, string sWSName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public static string LoadXml(string sNodeName, string sWSName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
     
    }

    /// <summary>
    /// Window handles are nint, which is pointer-sized, so an HWND fits in both 32-bit and 64-bit
    /// processes.
    /// </summary>
    public static nint CreateHwndControl(string sControlName, string sModule, nint hwndParent)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public static nint CreateInvalidHwndControl(nint hWndParent)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public static Collection<Uri> GetDefaultToolTipContentSources()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Size resolves to System.Windows.Size through the System.Windows using, so width and height
    /// are doubles.
    /// </summary>
    public static Size GetWindowSize(nint hWnd)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

  }
}
