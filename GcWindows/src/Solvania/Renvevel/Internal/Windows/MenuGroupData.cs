/*
 * Managed wrapper for a native menu group, created from a group type, a name, a source file name
 * and a GcMenuGroupData pointer. It looks up RibbonMenuMacro entries by id or returns them all in
 * a dictionary, and it lists partial menus as further MenuGroupData objects. It follows the
 * standard IDisposable pattern, so native resources are released through Dispose.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Internal.Windows
{
  [WrapperAttribute("")]
  public class MenuGroupData : IDisposable
  
  {
    /// <summary>
    /// disposing is true when the call comes from Dispose(). Managed members are released only in
    /// that case, because during finalization other managed objects may already be gone. The native
    /// release runs in both cases.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        ReleaseManaged();
      }
      ReleaseNative();
    }

    private void ReleaseNative()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
 
    public unsafe MenuGroupData(MenuGroupTypeEnum nMenuGroupType, string sName, string sFileName, GcMenuGroupData* pMenuGroupData)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    private void ReleaseManaged()
    {
    }

    public RibbonMenuMacro GetMenuMacro(string sId)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Overload without an id that returns all macros in a string-keyed dictionary instead of one.
    /// </summary>
    public Dictionary<string, RibbonMenuMacro> GetMenuMacro()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public static string DefaultToolTipHelpSource
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    public List<MenuGroupData> PartialMenus
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    // the type of the menu group
    public MenuGroupTypeEnum MenuGroupType
    {
        get { throw new Exception(ErrorStatus.NotImplementedYet); } 
    }

    // menu group source file name
    public string FileName
    {
        get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    // menu group name
    public string Name
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }

    public void Dispose()
    {
      Dispose(true);
      // Runs only after Dispose(true) returns, so the finalizer queue drops this object only once
      // the cleanup is done; if the cleanup throws, finalization stays enabled.
      GC.SuppressFinalize(this);
    }
  }
}
