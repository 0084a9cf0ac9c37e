// Stand-in for the host's DisposableWrapper: a managed object that owns (or borrows) a native object.
using System;

namespace Solvania.Renvevel.Runtime
{
    public abstract class DisposableWrapper : MarshalByRefObject, IDisposable
    {
        private IntPtr m_imp;
        private bool m_autoDelete;

        protected DisposableWrapper()
        {
        }

        protected DisposableWrapper(IntPtr unmanagedObject, bool autoDelete)
        {
            m_imp = unmanagedObject;
            m_autoDelete = autoDelete;
        }

        ~DisposableWrapper()
        {
            Dispose(false);
        }

        public IntPtr UnmanagedObject => m_imp;

        public bool AutoDelete
        {
            get => m_autoDelete;
            protected internal set => m_autoDelete = value;
        }

        public virtual bool IsDisposed => m_imp == IntPtr.Zero;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (m_imp != IntPtr.Zero && m_autoDelete)
                DeleteUnmanagedObject();
            m_imp = IntPtr.Zero;
        }

        /// <summary>Frees the native object; called once, on Dispose or by the finalizer, when AutoDelete is set.</summary>
        protected virtual void DeleteUnmanagedObject()
        {
        }

        public override bool Equals(object obj) =>
            obj is DisposableWrapper other ? other.m_imp == m_imp && (m_imp != IntPtr.Zero || ReferenceEquals(this, other)) : false;

        public override int GetHashCode() => m_imp.GetHashCode();
    }
}
