/*
 * An empty static class with no members, state or behavior.
 */
namespace Solvania.Renvevel.Diagnostics
{
    public static class PERF_PROVIDER_RENVEVEL
    {
    }
}
