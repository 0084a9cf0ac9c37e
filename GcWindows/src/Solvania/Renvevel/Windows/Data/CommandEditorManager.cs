/*
 * Tracks the command editor for the application's documents and exposes it to bindings through
 * ActiveEditor. The constructor stores the editor for the MDI-active document and subscribes to
 * four document events and to the CLIPROMPTLINES system variable. Each document event raises
 * PropertyChanged for "ActiveEditor", so bound views read the property again. A change to
 * CLIPROMPTLINES is copied onto the stored editor. Dispose runs Cleanup, which removes every
 * subscription the constructor made and frees the stored editor, so the constructor and Cleanup
 * must keep matching lists.
 */
using System;
using System.ComponentModel;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Windows.Data;
using CoreApplication = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Renvevel.Windows.Data
{
    public sealed partial class CommandEditorManager : INotifyPropertyChanged, IDisposable
    {
        // Fields
        private CommandEditor _activeCommandEditor;
        /// <summary>
        /// Backing delegate for PropertyChanged; the event accessors combine and remove handlers
        /// here, and raise_PropertyChanged invokes it.
        /// </summary>
        private PropertyChangedEventHandler _propertyChanged;

        protected void Dispose(bool disposing)
        {
            // Dispose() passes true; called with false, nothing is unsubscribed or freed.
            if (disposing)
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            // KeepAlive keeps this instance reachable until this point; the same call recurs at
            // the end of other members below.
            GC.KeepAlive(this);
        }

        private unsafe void Cleanup()
        {
		    // Removes the handlers the constructor added; without this, the document manager and
		    // the system variable would keep calling this manager after disposal.
		    CoreApplication.DocumentManager.DocumentCreateStarted -= OnDocumentCreateStarted;
		    CoreApplication.DocumentManager.DocumentCreationCanceled -= OnDocumentCreationCanceled;
		    CoreApplication.DocumentManager.DocumentBecameCurrent -= OnDocumentBecameCurrent;
		    CoreApplication.DocumentManager.DocumentToBeDestroyed -= OnDocumentToBeDestroyed;
		    _cliPromptLines.PropertyChanged -= OnSysvarCLIPROMPTLINESChanged;
		    // Frees the editor stored at construction, if there is one; editors that ActiveEditor
		    // returns later are not freed here.
		    CommandEditor activeCommandEditor = _activeCommandEditor;
		    if (activeCommandEditor is not null)
		    {
		        activeCommandEditor.Free();
		    }
		    GC.KeepAlive(this);
        }

        // Constructors

        internal unsafe CommandEditorManager()
        {
		    _activeCommandEditor = null;
		    _propertyChanged = null;
		    // The stored editor is the one that CLIPROMPTLINES changes update and that Cleanup
		    // frees, while ActiveEditor looks up the editor again on every read.
		    _activeCommandEditor = GetCommandEditorByDoc(CoreApplication.DocumentManager.MdiActiveDocument);
		    // The subscriptions below include CLIPROMPTLINES, whose variable object is kept in
		    // _cliPromptLines so that Cleanup detaches from the same instance.
		    CoreApplication.DocumentManager.DocumentCreateStarted += OnDocumentCreateStarted;
		    CoreApplication.DocumentManager.DocumentCreationCanceled += OnDocumentCreationCanceled;
		    CoreApplication.DocumentManager.DocumentBecameCurrent += OnDocumentBecameCurrent;
		    CoreApplication.DocumentManager.DocumentToBeDestroyed += OnDocumentToBeDestroyed;
		    (_cliPromptLines = Application.UIBindings.SystemVariables["CLIPROMPTLINES"]).PropertyChanged += OnSysvarCLIPROMPTLINESChanged;
		    GC.KeepAlive(this);
        }

        // Properties

        public CommandEditor ActiveEditor
        {
            get
            {
                // Calls GetCommandEditorByDoc(null) on each read instead of returning
                // _activeCommandEditor.
                return GetCommandEditorByDoc(null);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected void raise_PropertyChanged(object value0, global::System.ComponentModel.PropertyChangedEventArgs value1)
        {
    // With no subscribers the delegate is null and nothing is raised.
    if (_propertyChanged is not null)
    {    _propertyChanged(value0, value1); }
    
    GC.KeepAlive(this);
    
return;
    
}

        // Events

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged { add { _propertyChanged += value; System.GC.KeepAlive(this);} remove { _propertyChanged -= value; System.GC.KeepAlive(this); } }

        // Method declarations

        private unsafe void OnSysvarCLIPROMPTLINESChanged(object sender, PropertyChangedEventArgs e)
        {

		    // Reads the variable from the table again instead of using sender; the unboxing cast
		    // needs Value to hold a boxed short, and a missing variable sets 3 lines.
		    SystemVariable sysVariable = Application.UIBindings.SystemVariables["CLIPROMPTLINES"];
		    if (sysVariable is not null)
		        _activeCommandEditor.CLIPROMPTLINES = (short)sysVariable.Value;
		    else
		        _activeCommandEditor.CLIPROMPTLINES = 3;
		    GC.KeepAlive(this);
        }

        private void OnPropertyChanged(string name)
        {
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(name));
        }

        private void OnDocumentCreateStarted(object sender, global::Solvania.Renvevel.ApplicationServices.DocumentCollectionEventArgs e)
        {
    // The same "ActiveEditor" name is raised for creation start, cancellation, becoming current
    // and destruction.
    string str = "ActiveEditor";
    raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(str));
}

        private void OnDocumentCreationCanceled(object sender, global::Solvania.Renvevel.ApplicationServices.DocumentCollectionEventArgs e)
        {
    string str = "ActiveEditor";
    raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(str));
}

        private unsafe void OnDocumentBecameCurrent(object sender, global::Solvania.Renvevel.ApplicationServices.DocumentCollectionEventArgs e)
        {


    // changed(4) runs on the editor before the notification, so bindings read ActiveEditor after
    // that editor has been updated.
    GetCommandEditorByDoc(null).changed(4);
    
    string str = "ActiveEditor";
    raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(str));
}

        private void OnDocumentToBeDestroyed(object sender, global::Solvania.Renvevel.ApplicationServices.DocumentCollectionEventArgs e)
        {
    string str = "ActiveEditor";
    raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(str));
}

    }
}
