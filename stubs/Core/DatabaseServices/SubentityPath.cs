// Stand-in for the host's sub-entity addressing: a sub-entity id and the path of object ids that
// leads to it; compared by value.
using System.Linq;

namespace Solvania.Renvevel.DatabaseServices
{
    public struct SubentityId
    {
        private readonly int m_index;

        public static SubentityId Null => new SubentityId();

        public static bool operator ==(SubentityId a, SubentityId b) => a.m_index == b.m_index;

        public static bool operator !=(SubentityId a, SubentityId b) => !(a == b);

        public override bool Equals(object obj) => obj is SubentityId other && this == other;

        public override int GetHashCode() => m_index;
    }

    public struct FullSubentityPath
    {
        private readonly ObjectId[] m_ids;

        public FullSubentityPath(ObjectId[] objectIds, SubentityId subentId)
        {
            m_ids = objectIds;
            SubentId = subentId;
        }

        public static FullSubentityPath Null => new FullSubentityPath();

        public SubentityId SubentId { get; }

        /// <summary>The ids from the outermost object to the one holding the sub-entity; null for the null path.</summary>
        public ObjectId[] GetObjectIds() => m_ids;

        public static bool operator ==(FullSubentityPath a, FullSubentityPath b) =>
            a.SubentId == b.SubentId && (a.m_ids ?? new ObjectId[0]).SequenceEqual(b.m_ids ?? new ObjectId[0]);

        public static bool operator !=(FullSubentityPath a, FullSubentityPath b) => !(a == b);

        public override bool Equals(object obj) => obj is FullSubentityPath other && this == other;

        public override int GetHashCode() => SubentId.GetHashCode() ^ (m_ids == null || m_ids.Length == 0 ? 0 : m_ids[0].GetHashCode());
    }
}
