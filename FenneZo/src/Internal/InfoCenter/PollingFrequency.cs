/*
 * Gives the polling frequency choices. OnDemand is -1, then EveryHour is 0 and the rest follow up
 * to Never at 5.
 */
using Solvania.Windows;

namespace Solvania.Internal.InfoCenter
{
    /// <summary>
    /// Use this enumeration to specify polling frequency
    /// </summary>
    [InternalUseOnly]
    public enum PollingFrequency
    {
        OnDemand = -1,
        EveryHour = 0,
        EveryFourHours,
        Daily,
        Weekly,
        Monthly,
        Never
    }
}
