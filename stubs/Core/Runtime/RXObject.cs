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

        /// <summary>The runtime class of a managed wrapper type.</summary>
        public static RXClass GetClass(Type type) => new RXClass(type.Name);

        /// <summary>The managed wrapper of a native object; null for the null pointer.</summary>
        public static RXObject Create(IntPtr unmanagedPointer, bool autoDelete) =>
            unmanagedPointer == IntPtr.Zero ? null : new NativeObject(unmanagedPointer, autoDelete);

        private sealed class NativeObject : RXObject
        {
            public NativeObject(IntPtr unmanagedPointer, bool autoDelete)
                : base(unmanagedPointer, autoDelete)
            {
            }
        }
    }
}
