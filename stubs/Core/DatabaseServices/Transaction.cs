// Stand-in for the host's transaction: a scope of database changes.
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
    }
}
