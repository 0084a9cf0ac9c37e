/*
 * Weak event manager for dependency property changes: an object that raises
 * DependencyPropertyChanged (the bindings holder of a ribbon item) hands each change to its
 * listeners without keeping them alive.
 */
using System;
using System.Windows;

namespace IxneLia
{
    /// <summary>
    /// Inside this class, INotifyPropertyChanged, PropertyChangedEventHandler and
    /// PropertyChangedEventArgs mean the nested types, not the System.ComponentModel ones.
    /// </summary>
    public class DependencyPropertyChangedEventManager : WeakEventManager
    {
        /// <summary>Raises a dependency property change as an ordinary event.</summary>
        public interface INotifyPropertyChanged
        {
            event PropertyChangedEventHandler DependencyPropertyChanged;
        }

        public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

        /// <summary>Carries the dependency property change.</summary>
        public class PropertyChangedEventArgs : EventArgs
        {
            /// <summary>
            /// DependencyPropertyChangedEventArgs is a struct and does not derive from EventArgs,
            /// so it is wrapped here so that DeliverEvent can pass it on.
            /// </summary>
            public PropertyChangedEventArgs(DependencyPropertyChangedEventArgs args)
            {
                Args = args;
            }

            public DependencyPropertyChangedEventArgs Args { get; private set; }
        }

        /// <summary>
        /// Private so that the one instance per thread comes only from CurrentManager.
        /// </summary>
        private DependencyPropertyChangedEventManager()
        {
        }

        public static void AddListener(INotifyPropertyChanged source, IWeakEventListener listener)
        {
            // WeakEventManager calls StartListening the first time a listener is added for a given
            // source.
            CurrentManager.ProtectedAddListener(source, listener);
        }

        public static void RemoveListener(INotifyPropertyChanged source, IWeakEventListener listener)
        {
            CurrentManager.ProtectedRemoveListener(source, listener);
        }

        /// <summary>
        /// Only one handler is attached per source, however many listeners it has. The base class
        /// then fans the event out to each listener.
        /// </summary>
        protected override void StartListening(object source)
        {
            ((INotifyPropertyChanged)source).DependencyPropertyChanged += OnDependencyPropertyChanged;
        }

        protected override void StopListening(object source)
        {
            ((INotifyPropertyChanged)source).DependencyPropertyChanged -= OnDependencyPropertyChanged;
        }

        private void OnDependencyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Each live listener receives this through ReceiveWeakEvent, with this manager's type
            // as managerType.
            DeliverEvent(sender, e);
        }

        private static DependencyPropertyChangedEventManager CurrentManager
        {
            get
            {
                Type managerType = typeof(DependencyPropertyChangedEventManager);
                // GetCurrentManager keeps managers per thread, so each UI thread builds its own on
                // first use.
                DependencyPropertyChangedEventManager manager = (DependencyPropertyChangedEventManager)GetCurrentManager(managerType);
                if (manager == null)
                {
                    manager = new DependencyPropertyChangedEventManager();
                    SetCurrentManager(managerType, manager);
                }
                return manager;
            }
        }
    }
}
