/*
 * Abstract mesh wrapper with no members of its own. It passes the pointer and autoDelete on to
 * MeshEntity, and Mesh2d derives from it.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrMesh")]
    public abstract class Mesh : Solvania.Renvevel.BoundaryRepresentation.MeshEntity
    {
        internal Mesh (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }
    }
}
