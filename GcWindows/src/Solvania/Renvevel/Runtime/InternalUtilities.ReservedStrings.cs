using System;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Runtime
{
    public partial class InternalUtilities
    {
        /// <summary>
        /// Whether the name is the host's reserved name of the kind, in any case.
        /// </summary>
        public static bool IsReservedString(string name, ReservedStringEnumType reservedType)
        {
            return name != null && string.Equals(name, Utilities.GetReservedString(reservedType, false), StringComparison.OrdinalIgnoreCase);
        }
    }
}
