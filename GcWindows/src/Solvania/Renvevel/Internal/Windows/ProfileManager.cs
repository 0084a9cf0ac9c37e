/*
 * Static helpers that persist profile data. SaveData writes an XML string at a node path for a
 * named workspace, with bCurrentProfile as a flag, and two further calls load and save the
 * hideable-dialog settings dictionary. Each returns a bool carried as one byte by MarshalAs U1.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using System.Windows.Interop;
using System.Windows;
using Solvania.Renvevel.Runtime;
using System.Windows.Threading;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Internal.Windows
{
  [WrapperAttribute("")]
  public partial class ProfileManager
  {
    public ProfileManager()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool SaveData(string sXmlData, string sNodePath, string sWorkspaceName, [MarshalAs(UnmanagedType.U1)]bool bCurrentProfile)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Takes no argument and returns only a flag, so the dictionary it works on is never handed to
    /// the caller.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool LoadHideableDialogSettingsDictionary()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool SaveHideableDialogSettingsDictionary()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
  }
}
