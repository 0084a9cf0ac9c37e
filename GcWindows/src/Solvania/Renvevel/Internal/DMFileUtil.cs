/*
 * Declares DMFileData, a pair of public string fields mstrID and mstrRelPath, and DMFileUtil,
 * which keeps a private static GetDMFileItemCallback field initialised to null behind a static
 * property of the same type. Every constructor and both property accessors throw a
 * Solvania.Renvevel.Runtime.Exception carrying ErrorStatus.NotImplementedYet.
 */
using Solvania.Renvevel.Runtime;
using System;

#pragma warning disable 1591

namespace Solvania.Renvevel.Internal 
{
  public class DMFileData
  {
    public string mstrID;
    public string mstrRelPath;

    public DMFileData()
    {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
    public DMFileData(string strID, string strRelPath)
    {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }
  }

  public class DMFileUtil
  {
    static private GetDMFileItemCallback m_getDMFileItemCallback = null;

    // constructor and properties

    static DMFileUtil()
    {
        // An exception escaping a static constructor is wrapped by the runtime in a
        // TypeInitializationException, and the type then stays unusable, so any later touch of
        // DMFileUtil's statics fails as well.
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    public DMFileUtil()
    {
        throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
    }

    static public GetDMFileItemCallback GetDMFileCallback
    {
        get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
        set { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }
    }
  }
}
#pragma warning restore 1591
