/*
 * The other half of CommunicationCenter: disposal lets go of the event handlers, so a disposed
 * center keeps no subscriber alive.
 */
namespace Solvania.Private.InfoCenter
{
    internal partial class CommunicationCenter
    {
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                NewData = null;
                RefreshData = null;
            }
        }
    }
}
