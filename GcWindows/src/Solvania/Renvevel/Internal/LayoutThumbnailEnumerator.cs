namespace Solvania.Renvevel.Internal
{
  /// <summary>
  /// Wrapper for AcLayoutIterator.
  /// </summary>
  [Solvania.Renvevel.Runtime.Wrapper("AcLayoutIterator")]
  public class LayoutThumbnailEnumerator : Solvania.Renvevel.Runtime.DisposableWrapper
  {
    /// <summary>
    /// Thumbnail capture flag
    /// </summary>
    public enum ThumbnailCaptureFlags
    {
      /// <summary>
      /// Do not capture thumbnails for any layout.
      /// </summary>
      CaptureNone,
      /// <summary>
      /// Capture all empty layout thumbnails.
      /// </summary>
      CaptureEmpty,
      /// <summary>
      /// Capture thumbnails for all layouts.
      /// </summary>
      CaptureAll
    }

    internal unsafe GcLayoutIterator* GetImpObj()
    {
      void* ptr = UnmanagedObject.ToPointer();
      System.GC.KeepAlive(this);
      return (GcLayoutIterator*)ptr;
    }

    internal unsafe LayoutThumbnailEnumerator(GcLayoutIterator* pIter)
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    protected override void DeleteUnmanagedObject()
    { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Move Iterator to next item.
    /// </summary>
    /// <returns>Return true if successful, otherwise false</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    virtual public bool MoveNext() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Reset iterator current location.
    /// </summary>
    /// <returns>Return true if successful, otherwise false</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    virtual public bool Reset() { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Locate for a layout by name.
    /// </summary>
    /// <param name="layoutName">The name of the layout.</param>
    /// <returns>Return true if successful, otherwise false</returns>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    virtual public bool Locate(string layoutName) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Construct a thumbnail iterator instance.
    /// </summary>
    /// <param name="doc">The associated document</param>
    /// <param name="nFlag">The enumerate flags</param>
    /// <returns>Return thumbnail iterator wrapper instance</returns>
    public static LayoutThumbnailEnumerator EnumerateLayoutThumbnails(ApplicationServices.Document doc, ThumbnailCaptureFlags nFlag) { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); }

    /// <summary>
    /// Get layout number in the document.
    /// </summary>
    public uint Count { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    /// <summary>
    /// Return true if layout has no entities.
    /// </summary>
    public bool IsLayoutEmpty { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    /// <summary>
    /// Get current iterator position index.
    /// </summary>
    public int Index { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    /// <summary>
    /// Get the layout's name.
    /// </summary>
    public string LayoutName { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }

    /// <summary>
    /// Get the layout's thumbnail image.
    /// </summary>
    public System.Drawing.Bitmap Thumbnail { get { throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet); } }
  }
}
