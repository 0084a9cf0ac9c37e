// Stand-in for the host's runtime utilities: the host's reserved names (ByLayer, ByBlock, Normal).
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Runtime
{
    public static class Utilities
    {
        /// <summary>The reserved name of the kind; the stand-in host has one language, so localized or not it is the same.</summary>
        public static string GetReservedString(ReservedStringEnumType reservedType, bool localized) => reservedType.ToString();
    }
}

namespace Solvania.Renvevel.DatabaseServices
{
    public enum ReservedStringEnumType
    {
        ByLayer = 0,
        ByBlock = 1,
        Normal = 2,
    }
}
