// Stand-in for the host's object id: the handle of a database object, compared by value.
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.DatabaseServices
{
    public struct ObjectId : IEquatable<ObjectId>
    {
        public ObjectId(IntPtr id)
        {
            OldIdPtr = id;
        }

        public static ObjectId Null => new ObjectId();

        public IntPtr OldIdPtr { get; }

        public bool IsNull => OldIdPtr == IntPtr.Zero;

        /// <summary>Whether the id names an object of a database; the stand-in's databases hold none.</summary>
        public bool IsValid => false;

        /// <summary>The runtime class of the object; null, as no database holds it.</summary>
        public RXClass ObjectClass => null;

        /// <summary>Opens the object of this id; the stand-in's databases hold no object to open.</summary>
        public DBObject Open(OpenMode mode, bool openErased, bool forceOpenOnLockedLayer) =>
            throw new Runtime.Exception(IsNull ? ErrorStatus.NullObjectId : ErrorStatus.UnknownHandle);

        public bool Equals(ObjectId other) => OldIdPtr == other.OldIdPtr;

        public override bool Equals(object obj) => obj is ObjectId other && Equals(other);

        public override int GetHashCode() => OldIdPtr.GetHashCode();

        public static bool operator ==(ObjectId a, ObjectId b) => a.Equals(b);

        public static bool operator !=(ObjectId a, ObjectId b) => !a.Equals(b);

        public override string ToString() => "(" + OldIdPtr.ToInt64() + ")";
    }
}
