// Stand-in for the host's RXObject: the root of the CAD's runtime-typed native objects.
using System;

namespace Solvania.Renvevel.Runtime
{
    public abstract class RXObject : DisposableWrapper, ICloneable
    {
        protected RXObject()
        {
        }

        protected internal RXObject(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }

        public virtual object Clone() => MemberwiseClone();
    }
}
