/*
 * Converts native status codes into managed exceptions for the wrappers in this namespace.
 */
using System;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.BoundaryRepresentation
{
    static class Interop
    {

        public static void Check(GcBr.ErrorStatus es)
        {
            // Any status other than eOk throws. The code is cast by its numeric value to the
            // managed ErrorStatus, and on eOk it returns normally.
            if (es != GcBr.ErrorStatus.eOk)
            throw new Solvania.Renvevel.BoundaryRepresentation.Exception((Solvania.Renvevel.BoundaryRepresentation.ErrorStatus)es);

            return;
        }

    }
}
