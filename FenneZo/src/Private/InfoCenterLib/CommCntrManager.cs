/*
 * The coclass interfaces of the communication center's COM server (the server itself is native
 * and outside this code base) and the provider behind the managed events of its manager: the
 * provider advises a sink on the manager's connection point for _ICommCntrManagerEvents while
 * handlers are attached and forwards the server's calls to them.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Solvania.Windows;

namespace Solvania.Private.InfoCenterLib
{
    /// <summary>
    /// Declares the managed faces of the communication center's COM objects and the provider that
    /// connects their events. CommCntrManager joins the ICommCntrManager calls with the
    /// _ICommCntrManagerEvents_Event events; WebServiceManager wraps IWebServiceManager. The
    /// provider keeps one Sink: attaching the first handler finds the connection point for
    /// _ICommCntrManagerEvents and advises the sink, and removing the last one unadvises it, so the
    /// server holds a callback only while someone listens. Locking on the Sink serialises handler
    /// changes with connecting and disconnecting.
    /// </summary>
    [ComImport]
    [Guid("00000000-0000-0000-0000-000000000000")]
    [PrivateUseOnly]
    public interface CommCntrManager : ICommCntrManager, _ICommCntrManagerEvents_Event
    {
    }

    [ComImport]
    [Guid("00000000-0000-0000-0000-000000000000")]
    [PrivateUseOnly]
    public interface WebServiceManager : IWebServiceManager
    {
    }

    internal sealed class _ICommCntrManagerEvents_EventProvider : _ICommCntrManagerEvents_Event, IDisposable
    {
        /// <summary>
        /// Cast at construction, so an object without connection points fails here with
        /// InvalidCastException rather than on first subscription.
        /// </summary>
        private readonly IConnectionPointContainer _container;
        private IConnectionPoint _connectionPoint;
        /// <summary>
        /// Cookie returned by Advise; Dispose needs it to Unadvise the same sink.
        /// </summary>
        private int _cookie;
        private readonly Sink _sink = new Sink();

        public _ICommCntrManagerEvents_EventProvider(object startingObject)
        {
            _container = (IConnectionPointContainer)startingObject;
        }

        public event _ICommCntrManagerEvents_NewDataStateEventHandler NewDataState
        {
            // The handler is stored before Connect runs; later adds find the connection point
            // already set and skip advising.
            add { lock (_sink) { _sink.NewDataState += value; Connect(); } }
            // Only when all three events have no handler left is the sink unadvised.
            remove { lock (_sink) { _sink.NewDataState -= value; DisconnectIfUnused(); } }
        }

        public event _ICommCntrManagerEvents_OnDemandStateEventHandler OnDemandState
        {
            add { lock (_sink) { _sink.OnDemandState += value; Connect(); } }
            remove { lock (_sink) { _sink.OnDemandState -= value; DisconnectIfUnused(); } }
        }

        public event _ICommCntrManagerEvents_OnStateEventHandler OnState
        {
            add { lock (_sink) { _sink.OnState += value; Connect(); } }
            remove { lock (_sink) { _sink.OnState -= value; DisconnectIfUnused(); } }
        }

        private void Connect()
        {
            if (_connectionPoint != null)
            {
                return;
            }
            Guid iid = typeof(_ICommCntrManagerEvents).GUID;
            _container.FindConnectionPoint(ref iid, out _connectionPoint);
            _connectionPoint.Advise(_sink, out _cookie);
        }

        private void DisconnectIfUnused()
        {
            if (_sink.IsUnused)
            {
                Dispose();
            }
        }

        public void Dispose()
        {
            // The null check makes repeated Dispose calls harmless, and because the field is
            // reset, adding a handler afterwards advises again; attached handlers are not cleared.
            if (_connectionPoint != null)
            {
                _connectionPoint.Unadvise(_cookie);
                Marshal.ReleaseComObject(_connectionPoint);
                _connectionPoint = null;
            }
        }

        /// <summary>The object the server calls; it hands each call to the attached handlers.</summary>
        [ClassInterface(ClassInterfaceType.None)]
        private sealed class Sink : _ICommCntrManagerEvents
        {
            public _ICommCntrManagerEvents_NewDataStateEventHandler NewDataState;
            public _ICommCntrManagerEvents_OnDemandStateEventHandler OnDemandState;
            public _ICommCntrManagerEvents_OnStateEventHandler OnState;

            public bool IsUnused
            {
                get { return NewDataState == null && OnDemandState == null && OnState == null; }
            }

            void _ICommCntrManagerEvents.NewDataState(int typeOfNewData)
            {
                // A call that arrives while no handler is attached is dropped.
                NewDataState?.Invoke(typeOfNewData);
            }

            void _ICommCntrManagerEvents.OnState()
            {
                OnState?.Invoke();
            }

            void _ICommCntrManagerEvents.OnDemandState()
            {
                OnDemandState?.Invoke();
            }
        }
    }
}
