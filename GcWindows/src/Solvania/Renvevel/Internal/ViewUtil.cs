/*
 * Declares managed entry points for reaching native view objects, a wrapper over a native visual
 * style set, a process-wide assembly slot, recent-document operations, and two helpers built
 * around a System.Net.HttpWebRequest. The name Exception resolves to
 * Solvania.Renvevel.Runtime.Exception through the using alias, not System.Exception, so catch
 * blocks aimed at these members must use that type. Native data crosses as raw pointers, so
 * callers need an unsafe context, and bool values cross as single bytes through MarshalAs U1.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;
using Exception = Solvania.Renvevel.Runtime.Exception;

namespace Solvania.Renvevel.Internal
{
  public class ViewUtil
  {
    public ViewUtil()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    /// <summary>
    /// Both arguments are pointers to the caller's own pointer variables, so the method can
    /// overwrite or clear them in place; it takes the same pointer-to-pointer pair shape as
    /// acquireView.
    /// </summary>
    public unsafe static void releaseView(GcGsView** pView, GcGsGraphicsKernel** pGraphicsKernel)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    /// <summary>
    /// nVPNum picks a viewport by number, and the view and graphics kernel come back through the
    /// two double pointers rather than as a return value, so the caller passes the addresses of two
    /// pointer variables it owns.
    /// </summary>
    public unsafe static void acquireView(int nVPNum, GcGsView** pView, GcGsGraphicsKernel** pGraphicsKernel)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public static int GetCurrentViewportNumber()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public static double GsLensLength
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
      set { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
  }
  [WrapperAttribute("AcVisualStyleSet")]
  public class VisualStyleSet : RXObject
  {
    /// <summary>
    /// Converts the handle in UnmanagedObject to a raw pointer and casts it to GcVisualStyleSet*
    /// with no type check, so the result is only meaningful when this wrapper really holds that
    /// native type.
    /// </summary>
    internal unsafe GcVisualStyleSet* GetImpObj()
    {
      void* pointer = UnmanagedObject.ToPointer();
      // Keeps this wrapper reachable until the pointer has been read; without it the GC could
      // collect the object during the call, because this is not used after the read.
      GC.KeepAlive(this);
      return (GcVisualStyleSet*)pointer;
    }
    public void Intialize(Solvania.Renvevel.DatabaseServices.ObjectIdCollection objIds, VisualStyleSet pRemoveFromSet, Solvania.Renvevel.Colors.Color pOverrideColor)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public void Replace(Solvania.Renvevel.DatabaseServices.ObjectIdCollection objIds, VisualStyleSet pRemoveFromSet)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public void RemoveAll()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
  }
  public class WebMobGlobals
  {
    /// <summary>
    /// Public, static and writable: one Assembly reference shared by all code in the process, null
    /// until some code assigns it.
    /// </summary>
    public static System.Reflection.Assembly _acwindows;
    /// <summary>
    /// An explicit static constructor, even an empty one, removes the beforefieldinit flag, so type
    /// initialization runs exactly at first use of the type rather than at an earlier point the
    /// runtime chooses.
    /// </summary>
    static WebMobGlobals() { }
    public WebMobGlobals()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
  }
  public class WebMobileRecentDocs
  {
    public WebMobileRecentDocs()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    /// <summary>
    /// MarshalAs U1 makes the bool cross to native code as one byte, 0 or 1, instead of the default
    /// four-byte Win32 BOOL; the same holds for every U1 bool below.
    /// </summary>
    public static void SupressRecentDocuments([MarshalAs(UnmanagedType.U1)] bool val) 
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool OpenDocument(string filePath)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool AddRecentDocument(string filePath)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public static WebMobileRecentDocsCallback OpenCallback
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
      set { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
  }
  public class WebServiceMultipartRequest
  {
    public WebServiceMultipartRequest(System.Net.HttpWebRequest request)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    /// <summary>
    /// Overload that takes an explicit boundary string; the one-argument form takes only the
    /// request.
    /// </summary>
    public WebServiceMultipartRequest(System.Net.HttpWebRequest request, string boundary) 
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public void BeginMultipartContent() 
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public void EndMultipartContent()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public void AddFileContentPart(System.IO.Stream fileStream, string name, string fileName)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public void AddFileContentPart(System.IO.Stream fileStream, string paramName, string fileName, string contentType)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    /// <summary>
    /// A get-only property still hands out a Dictionary whose entries callers can add, change or
    /// remove.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, string> Parameters
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public System.Net.HttpWebRequest Request
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
  }
  public class WebServicePostRequest
  {
    /// <summary>
    /// Differs from the one-argument constructor only by the skipParameterFormatting flag, passed
    /// as a single byte.
    /// </summary>
    public WebServicePostRequest(System.Net.HttpWebRequest request, [MarshalAs(UnmanagedType.U1)] bool skipParameterFormatting)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }

    public WebServicePostRequest(System.Net.HttpWebRequest request)
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public void UpdateRequestContent()
    {
      throw new Exception(ErrorStatus.NotImplementedYet);
    }
    public System.Collections.Generic.Dictionary<string, string> Parameters
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
    public System.Net.HttpWebRequest Request
    {
      get { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
  }
}
