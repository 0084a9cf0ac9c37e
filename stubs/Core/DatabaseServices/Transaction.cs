// Stand-in for the host's transactions: a scope of database changes, started from the database's (or
// the document's) transaction manager. Objects are got by id; the stand-in's databases hold none.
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

        public virtual DBObject GetObject(ObjectId id, OpenMode mode) => id.Open(mode, false, false);

        /// <summary>Keeps the changes made in the transaction (the stand-in's objects live in memory).</summary>
        public virtual void Commit()
        {
        }
    }

    public class TransactionManager
    {
        public Transaction StartTransaction() => new Transaction(IntPtr.Zero, false);

        public Transaction StartOpenCloseTransaction() => new Transaction(IntPtr.Zero, false);
    }
}
