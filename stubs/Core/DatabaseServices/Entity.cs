// Stand-in for the host's entity: a database object with graphics.
using System;

namespace Solvania.Renvevel.DatabaseServices
{
    public abstract class Entity : DBObject
    {
        protected Entity()
        {
        }

        protected internal Entity(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }
    }
}
