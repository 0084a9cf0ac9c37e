/*
 * Exposes one untyped Value, plus static override flags for color, linetype and lineweight.
 */
namespace Solvania.Renvevel.Ribbon
{
    internal interface IValue
    {
        object Value { get; }
    }

    internal static class VpIndexGlobalVar
    {
        /// <summary>
        /// These are static, so every user in the process shares them; they stay false until
        /// something sets them.
        /// </summary>
        public static bool IsColorOverridden;
        public static bool IsLinetypeOverridden;
        public static bool IsLineWeightOverridden;
    }
}
