// Stand-in for the host's object id: the handle of a database object, compared by value.
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.DatabaseServices
{
    public struct ObjectId : IEquatable<ObjectId>, IComparable<ObjectId>
    {
        public ObjectId(IntPtr id)
        {
            OldIdPtr = id;
        }

        public static ObjectId Null => new ObjectId();

        public IntPtr OldIdPtr { get; }

        public bool IsNull => OldIdPtr == IntPtr.Zero;

        public bool IsValid => !IsNull && Database.Lookup(this) != null;

        /// <summary>The runtime class of the object; null when no database holds it.</summary>
        public RXClass ObjectClass
        {
            get
            {
                DBObject obj = Database.Lookup(this);
                return obj == null ? null : RXObject.GetClass(obj.GetType());
            }
        }

        /// <summary>Opens the object of this id; an id no database holds cannot be opened.</summary>
        public DBObject Open(OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            DBObject obj = Database.Lookup(this);
            if (obj == null)
                throw new Runtime.Exception(IsNull ? ErrorStatus.NullObjectId : ErrorStatus.UnknownHandle);
            return obj;
        }

        public bool Equals(ObjectId other) => OldIdPtr == other.OldIdPtr;

        public override bool Equals(object obj) => obj is ObjectId other && Equals(other);

        public override int GetHashCode() => OldIdPtr.GetHashCode();

        public int CompareTo(ObjectId other) => OldIdPtr.ToInt64().CompareTo(other.OldIdPtr.ToInt64());

        public static bool operator ==(ObjectId a, ObjectId b) => a.Equals(b);

        public static bool operator !=(ObjectId a, ObjectId b) => !a.Equals(b);

        public override string ToString() => "(" + OldIdPtr.ToInt64() + ")";
    }
}
