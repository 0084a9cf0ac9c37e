/*
 * Implements INavisworksService and IDisposable; the constructor, RegisterFileProtocol and
 * ReleaseNative throw Runtime.Exception with status NotImplementedYet, as does Dispose when called
 * with true.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal;

public class AcNavisworksService : INavisworksService, IDisposable
{
    private void ReleaseNative()
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    public AcNavisworksService()
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    public virtual void RegisterFileProtocol(string scheme, INavisworksFileProtocol fileprotocol)
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Called with true from Dispose(); called with false, it returns without doing anything.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        // Reached only if Dispose(true) returns without throwing.
        GC.SuppressFinalize(this);
    }
}
