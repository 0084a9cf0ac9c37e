/*
 * Request states, from not sent through sending, sent and pending to completed or failed.
 */
namespace Solvania.Renvevel.Windows
{
    public enum ActivityStatus
    {
        eRequestNotSent = 0,
        eRequestSending = 1,
        eRequestSent = 2,
        eRequestPending = 3,
        eCompleted = 4,
        eFailed = 5,
    }
}
