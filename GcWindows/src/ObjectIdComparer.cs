/*
 * Treats two ObjectId values as equal when their OldIdPtr values match, and hashes each value with
 * ObjectId's own GetHashCode.
 */
using System.Collections.Generic;


class ObjectIdComparer : EqualityComparer<Solvania.Renvevel.DatabaseServices.ObjectId>
{
    public override bool Equals(Solvania.Renvevel.DatabaseServices.ObjectId a, Solvania.Renvevel.DatabaseServices.ObjectId b)
    {
        return a.OldIdPtr == b.OldIdPtr;
    }

    public override int GetHashCode(Solvania.Renvevel.DatabaseServices.ObjectId oid)
    {
        return oid.GetHashCode();
    }
}
