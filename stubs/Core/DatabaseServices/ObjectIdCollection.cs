// Stand-in for the host's object id collection: a list of ids.
using System.Collections.ObjectModel;

namespace Solvania.Renvevel.DatabaseServices
{
    public class ObjectIdCollection : Collection<ObjectId>
    {
        public ObjectIdCollection()
        {
        }

        public ObjectIdCollection(ObjectId[] ids)
        {
            foreach (ObjectId id in ids)
                Add(id);
        }
    }
}
