// Stand-in for the host's drawing database. The stand-in host reads no drawing file, so a database
// holds no objects: no id opens.
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.DatabaseServices
{
    public class Database : DisposableWrapper
    {
        public Database(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }

        public TransactionManager TransactionManager { get; } = new TransactionManager();

        /// <summary>The current layer; the null id, as the stand-in's databases hold no layers.</summary>
        public ObjectId Clayer => ObjectId.Null;

        /// <summary>Whether the model tab is current; the stand-in's drawings have no layouts.</summary>
        public bool TileMode => true;
    }
}
