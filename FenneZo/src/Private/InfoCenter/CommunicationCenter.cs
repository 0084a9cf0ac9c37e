/*
 * Part of the communication center: the new-data and refresh events, the disposal entry points,
 * and a flag set describing what kinds of data or errors a web service check reported.
 */
using System;

namespace Solvania.Private.InfoCenter
{
    internal partial class CommunicationCenter : IDisposable
    {
        public event EventHandler<CommunicationCenter.NewDataEventArgs> NewData;

        public event EventHandler<CommunicationCenter.NewDataEventArgs> RefreshData;

        /// <summary>
        /// Runs Dispose(true) and suppresses finalization, so Dispose(false) from the finalizer
        /// runs only when Dispose was never called.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~CommunicationCenter()
        {
            Dispose(false);
        }

        public class NewDataEventArgs : EventArgs
        {
        }

        /// <summary>
        /// Each value is a separate bit, so results combine: a check that found a channel and hit a
        /// network error gives WS_NewData_Channel | WS_NewData_NetworkError = 36. None is 0.
        /// </summary>
        [Flags]
        public enum WSNewDataType : int
        {
            WS_NewData_None = 0,
            WS_NewData_Patch = 1,
            WS_NewData_Extension = 2,
            WS_NewData_Channel = 4,
            WS_NewData_Message = 8,
            WS_NewData_Wizard = 16,
            WS_NewData_NetworkError = 32,
            WS_NewData_ServerError = 64,
            WS_NewData_UnknownError = 128,
            WS_NewData_UnknownProdLoc = 256,
            WS_NewData_UnknownCountry = 512,
        }
    }
}
