// Stand-in for the host's drawing database: it hands out object ids for the objects added to it, and
// opening an id gives the object back.
using System;
using System.Collections.Generic;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.DatabaseServices
{
    public class Database : DisposableWrapper
    {
        private static readonly Dictionary<IntPtr, DBObject> s_objects = new Dictionary<IntPtr, DBObject>();
        private static long s_lastId;

        public Database(IntPtr unmanagedObject, bool autoDelete)
            : base(unmanagedObject, autoDelete)
        {
        }

        /// <summary>Adds an object to the database and returns its new id.</summary>
        public ObjectId Add(DBObject obj)
        {
            var id = new ObjectId(new IntPtr(++s_lastId));
            s_objects.Add(id.OldIdPtr, obj);
            return id;
        }

        internal static DBObject Lookup(ObjectId id)
        {
            s_objects.TryGetValue(id.OldIdPtr, out DBObject obj);
            return obj;
        }
    }
}
