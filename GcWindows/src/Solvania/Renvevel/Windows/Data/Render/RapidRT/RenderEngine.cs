/*
 * Presents a render-engine surface keyed by Document: registering documents, render start and end
 * notifications per job index, making a job's settings current, reading the current environment,
 * exposure, output and data, change notification, and disposal. Every constructor, method,
 * property accessor and event accessor throws Solvania.Renvevel.Runtime.Exception with
 * ErrorStatus.NotImplementedYet, except the disposal pair: Dispose() passes true to Dispose(bool),
 * which reaches ReleaseResources and throws there, while Dispose(false) returns without doing
 * anything.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using ComponentModel = System.ComponentModel;

using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Windows.Data.Render.RapidRT
{
    public class RenderEngine : ComponentModel::INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Because construction throws, new RenderEngine() never yields an instance, so none of the
        /// instance members below can be reached through this constructor.
        /// </summary>
        public RenderEngine() { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
        public void RegisterDocument(Document doc) { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
        public void UnregisterDocument(Document doc) { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }

        private void ReleaseResources() { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }

        public void NotifyRenderStart(Document doc, int jobIndex) { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
        public void NotifyRenderEnd(Document doc) { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }

        public void MakeRenderJobSettingsCurrent(Document doc, int jobIndex) { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }

        public RenderEnvironment CurrentRenderEnvironment { get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); } }
        public RenderExposure CurrentRenderExposure { get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); } }

        public bool IsViewportChanging
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
        }

        public int RenderDestination
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
        }

        public bool IsRendering { get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); } }

        public bool SkipGlobalUpdate
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
        }

        public string CurrentOutputFile
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
        }

        public bool OutputSaveEnabled
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
        }

        public string CurrentOutputSize
        {
            get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
            set { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
        }

        public RenderData CurrentRenderData { get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); } }

        /// <summary>
        /// Maps each registered Document to its RenderDataSet; being a Dictionary, a given Document
        /// can appear at most once as a key.
        /// </summary>
        public Dictionary<Document, RenderDataSet> RenderDataMap { get { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); } }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Declared virtual with explicit add and remove accessors, so subscribing or unsubscribing
        /// a handler throws the same exception instead of storing the delegate;
        /// raise_PropertyChanged likewise throws instead of invoking handlers.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
            remove { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }
        }
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
        #endregion

        /// <summary>
        /// Internal, so only code in the same assembly can call it; it throws like the other
        /// members.
        /// </summary>
        internal void Notify() { throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet); }

        #region IDisposable Members

        /// <summary>
        /// True, as passed by Dispose(), runs ReleaseResources; false skips it and returns, which
        /// is the only path through this class that completes without an exception. MarshalAs U1
        /// marshals the flag as a one-byte boolean when it crosses to native code.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Runs only after Dispose(true) returns normally; since ReleaseResources throws, the
            // exception leaves Dispose() before this line.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
