// Stand-in for the host's sub-entity addressing: a sub-entity id and the path of ids that leads to it.
namespace Solvania.Renvevel.DatabaseServices
{
    public enum SubentityType
    {
        Null = 0,
        Face = 1,
        Edge = 2,
        Vertex = 3,
    }

    public struct SubentityId
    {
        public SubentityId(SubentityType type, System.IntPtr index)
        {
            Type = type;
            IndexPtr = index;
        }

        public static SubentityId Null => new SubentityId();

        public SubentityType Type { get; }
        public System.IntPtr IndexPtr { get; }

        public static bool operator ==(SubentityId a, SubentityId b) => a.Type == b.Type && a.IndexPtr == b.IndexPtr;

        public static bool operator !=(SubentityId a, SubentityId b) => !(a == b);

        public override bool Equals(object obj) => obj is SubentityId other && this == other;

        public override int GetHashCode() => (int)Type ^ IndexPtr.GetHashCode();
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

        public ObjectId[] GetObjectIds() => m_ids;

        public static bool operator ==(FullSubentityPath a, FullSubentityPath b) =>
            a.SubentId == b.SubentId && System.Linq.Enumerable.SequenceEqual(a.m_ids ?? new ObjectId[0], b.m_ids ?? new ObjectId[0]);

        public static bool operator !=(FullSubentityPath a, FullSubentityPath b) => !(a == b);

        public override bool Equals(object obj) => obj is FullSubentityPath other && this == other;

        public override int GetHashCode() => SubentId.GetHashCode() ^ (m_ids == null || m_ids.Length == 0 ? 0 : m_ids[0].GetHashCode());
    }
}
