/*
 * Caches SystemVariable objects by name and acts as a single change-notification source for them.
 * The indexer creates a variable the first time a name is requested and returns that same instance
 * afterwards. RaisePropertyChanged fires PropertyChanged for one name, while
 * RaiseAllPropertyChanged makes each cached variable signal its own change. Dispose disposes every
 * cached variable. The GC.KeepAlive calls keep the instance reachable until the end of each
 * member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Windows.Data
{
    internal sealed class SystemVariables : INotifyPropertyChanged, ILookup<SystemVariable>, IDisposable
    {
        private readonly Dictionary<string, SystemVariable> mSysVars;

        private PropertyChangedEventHandler mPropertyChanged;

        internal SystemVariables()
        {
            if (this.mSysVars == null)
            {
                this.mSysVars = new Dictionary<string, SystemVariable>();
            }
        }

        /// <summary>
        /// The system variable of the given name, made on first use and kept for later lookups.
        /// </summary>
        public SystemVariable this[string key]
        {
            get
            {
                SystemVariable sysVar;
                // The dictionary uses the default ordinal, case-sensitive string comparer, so
                // "Name" and "NAME" become two separate entries, and a null key makes TryGetValue
                // throw ArgumentNullException.
                if (!this.mSysVars.TryGetValue(key, out sysVar))
                {
                    sysVar = new SystemVariable(key);
                    this.mSysVars.Add(key, sysVar);
                }
                GC.KeepAlive(this);
                return sysVar;
            }
        }

        /// <summary>
        /// The sysvar name becomes PropertyName, so anything bound to that name refreshes; the
        /// sender is this collection.
        /// </summary>
        internal void RaisePropertyChanged(string sysvarName) => this.raise_PropertyChanged(this, new PropertyChangedEventArgs(sysvarName));

        internal void RaiseAllPropertyChanged()
        {
            // Only variables already created through the indexer are reached; names that were
            // never looked up get no notification.
            foreach (KeyValuePair<string, SystemVariable> kpair in this.mSysVars)
            {
                SystemVariable sysVar = kpair.Value;
                if (sysVar != null)
                {
                    sysVar.OnValueChanged(null);
                }
            }
            GC.KeepAlive(this);
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this.mPropertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(this.mPropertyChanged, value);
                GC.KeepAlive(this);
            }
            remove
            {
                this.mPropertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(this.mPropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_PropertyChanged(Object sender, PropertyChangedEventArgs value)
        {
            // With no subscribers the delegate field is null, so the call is skipped.
            if ((object)this.mPropertyChanged != null)
            {
                this.mPropertyChanged(sender, value);
            }
            GC.KeepAlive(this);
        }

        private void DisposeVariables()
        {
            // Entries stay in the dictionary after disposal, so a later lookup of the same name
            // returns the disposed instance.
            foreach (KeyValuePair<string, SystemVariable> kpair in this.mSysVars)
            {
                IDisposable disposable = kpair.Value;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        protected void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeVariables();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
