/*
 * Static publish entry points; a call to either method throws the runtime exception with
 * ErrorStatus.NotImplementedYet, so callers get no result and no side effect.
 */
namespace Solvania.Renvevel.Windows.BGPublish
{
    public static class BgPublish
    {
        public static bool publishThisDsd(string dwgName, string dsdName, bool isOrderDependent)
        {
            throw new global::Solvania.Renvevel.Runtime.Exception(global::Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);

        }
        public static void clearAllPublishActions()
        {
            throw new global::Solvania.Renvevel.Runtime.Exception(global::Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
        }
    }
}
