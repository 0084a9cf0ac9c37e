// Stand-in for the host's database object: the base of every object a drawing holds.
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.DatabaseServices
{
    public abstract class DBObject : RXObject
    {
        protected DBObject()
        {
        }

        protected internal DBObject(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }

        /// <summary>The object's id; the null id, as the stand-in's databases hold no objects.</summary>
        public ObjectId ObjectId => ObjectId.Null;

        /// <summary>Ends an open of the object and keeps its changes (the stand-in's objects live in memory).</summary>
        public void Close()
        {
        }

        /// <summary>Ends an open of the object; the stand-in keeps no undo record, so nothing is rolled back.</summary>
        public void Cancel()
        {
        }
    }
}
