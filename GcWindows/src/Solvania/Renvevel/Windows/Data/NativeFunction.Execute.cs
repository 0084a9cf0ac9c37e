namespace Solvania.Renvevel.Windows.Data
{
  public sealed partial class NativeFunction
  {
    private unsafe void* mFuncPtr;

    /// <summary>
    /// Calls the native function bound to this name; while none is bound the call does nothing.
    /// </summary>
    public unsafe void Execute(object parameter)
    {
      if (mFuncPtr != null)
      {
        ((delegate* unmanaged[Cdecl]<void>)mFuncPtr)();
      }
      System.GC.KeepAlive(this);
    }
  }
}
