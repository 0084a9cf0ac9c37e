/*
 * Static entry points for a web-service sign-in session: whether a user is logged in, whether that
 * login is valid, starting a login, reading the user name, getting a string for a scopes argument
 * through GetO2tk, and reporting which Server is in use. Each bool result crosses as one byte
 * through MarshalAs U1.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Runtime;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Internal
{
  public class WSUtils
  {
    public WSUtils()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsLoggedIn()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsLoginValid()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool Login()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public static string GetLoginUserName()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public static string GetO2tk(string scopes)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public static Server GetServer()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Explicit values pin each name to its int, so a cast of 1 yields StagingServer whatever order
    /// the members are written in.
    /// </summary>
    public enum Server : int
    {
      ProductionServer = 0, StagingServer = 1, DevelopmentServer = 2
    }
  }
}
