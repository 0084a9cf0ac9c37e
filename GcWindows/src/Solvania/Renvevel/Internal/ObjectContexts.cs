/*
 * Groups static helpers that take a DBObject together with either a collection name string or an
 * ObjectContext. GetContexts is typed to return a List<ObjectContext>, AddContext and
 * RemoveContext return nothing, and HasContext returns a one-byte-marshalled bool. Each of them,
 * and the public constructor, throws a Runtime.Exception with ErrorStatus.NotImplementedYet, so
 * none reads or changes an object.
 */
using Solvania.Renvevel.DatabaseServices;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System;

namespace Solvania.Renvevel.Internal
{
    public class ObjectContexts
    {
        public ObjectContexts()
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static List<ObjectContext> GetContexts(DBObject obj, string collectionName)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void AddContext(DBObject obj, ObjectContext ctxt)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void RemoveContext(DBObject obj, ObjectContext ctxt)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool HasContext(DBObject obj, ObjectContext ctxt)
        {
            throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
