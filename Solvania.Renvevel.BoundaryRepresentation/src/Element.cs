/*
 * Abstract mesh-element wrapper with no members of its own. It only passes the native pointer and
 * autoDelete flag on to MeshEntity, and Element2d derives from it.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    [Solvania.Renvevel.Runtime.Wrapper("AcBrElement")]
    public abstract class Element : Solvania.Renvevel.BoundaryRepresentation.MeshEntity
    {
        internal Element (IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer,autoDelete)
        {

            return;
        }
    }
}
