/*
 * Concrete internal subclass of BrepEntity with no members. It lets code in this assembly wrap a
 * native pointer as a BrepEntity, since BrepEntity itself is abstract.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    internal class ImpBrepEntity : Solvania.Renvevel.BoundaryRepresentation.BrepEntity
    {
        protected internal ImpBrepEntity (IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr,autoDelete)
        {

            return;
        }
    }
}
