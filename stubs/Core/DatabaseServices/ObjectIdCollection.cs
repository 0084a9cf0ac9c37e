// Stand-in for the host's object id collection: a list of ids.
using System.Collections.ObjectModel;

namespace Solvania.Renvevel.DatabaseServices
{
    public class ObjectIdCollection : Collection<ObjectId>
    {
    }
}
