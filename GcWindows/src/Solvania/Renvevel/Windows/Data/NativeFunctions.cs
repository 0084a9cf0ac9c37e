/*
 * Caches one NativeFunction per name in mFunctions, creating it on the first lookup through the
 * string indexer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Windows.Data
{
  class NativeFunctions : ILookup<NativeFunction>, IDisposable
  {
    public virtual NativeFunction this[string value]
    {
      get {
        NativeFunction command;
        // Repeated lookups of the same name return the same instance. The key comparison is the
        // dictionary default, which is ordinal and case-sensitive, so "Abc" and "abc" get separate
        // entries. A null name makes TryGetValue throw ArgumentNullException.
        if (mFunctions.TryGetValue(value, out command))
        {
          GC.KeepAlive(this);
          return command;
        }
        else
        {
          command = new NativeFunction(value);
          mFunctions.Add(value, command);
          GC.KeepAlive(this);
          return command;
        }
      }
    }
    internal NativeFunctions()
    {

    }

    void DisposeManaged()
    {
    }

    protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        this.DisposeManaged();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    private readonly Dictionary<string, NativeFunction> mFunctions = new Dictionary<string, NativeFunction>();
  }
}
