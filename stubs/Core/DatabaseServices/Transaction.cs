// Stand-in for the host's transaction: a scope of database changes, committed or aborted.
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.DatabaseServices
{
    public class Transaction : DisposableWrapper
    {
        public Transaction(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }

        public bool IsCommitted { get; private set; }

        public virtual void Commit()
        {
            IsCommitted = true;
        }

        public virtual void Abort()
        {
            IsCommitted = false;
        }
    }
}
