// Stand-in for the host's database object: the base of every object a drawing holds.
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.DatabaseServices
{
    public abstract class DBObject : RXObject
    {
        protected internal DBObject(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }
    }
}
