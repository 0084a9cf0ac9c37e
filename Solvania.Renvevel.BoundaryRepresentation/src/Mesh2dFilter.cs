/*
 * Disposable wrapper that exposes only a typed pointer to its native object. It declares no
 * constructor, so C# gives it an implicit parameterless one.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrMesh2dFilter")]
    public sealed class Mesh2dFilter : Solvania.Renvevel.Runtime.DisposableWrapper
    {
        unsafe internal GcBrMesh2dFilter* GetImpObj()
        {
            IntPtr unmanagedObject = this.UnmanagedObject;
            void* unmanagedPointer = unmanagedObject.ToPointer();
            GC.KeepAlive(this);
            return (GcBrMesh2dFilter*)unmanagedPointer;
        }
    }
}
