/*
 * Binding object for the CommandLine control, built around a native command line editor. It
 * exposes the current command name, the full and temporary command histories as observable
 * collections, and a PromptAndInput created on first access over the same native editor pointer.
 * Most state moves forward on application idle. Each idle pass refreshes the current command name
 * and, when a request flag is set, rebuilds the temporary and full histories. The temporary
 * history is switched on once the main window is visible. Native notifications arrive through
 * changed as a bitmask and are forwarded as property changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Renvevel = Solvania.Renvevel;
using GsApplication = Solvania.Renvevel.ApplicationServices.Core.Application;


namespace Solvania.Renvevel.Windows.Data
{
    /// <summary>
    /// Provide the data binding object for <see cref="Controls.CommandLine"/> control
    /// </summary>
    [Renvevel.Runtime.Wrapper("AcApCommandLineEditor")]
    public sealed partial class CommandEditor : INotifyPropertyChanged
    {
        #region Internal properties
        /// <summary>
        /// Backing store for CLIPROMPTLINES. The property reads and writes it without validation or
        /// change notification.
        /// </summary>
        int _nCLIPROMPTLINES = 0;
        internal int CLIPROMPTLINES
        {
            get
            {
                return _nCLIPROMPTLINES;
            }
            set
            {
                _nCLIPROMPTLINES = value;
            }
        }
        /// <summary>
        /// Notify changed of several attributes of the command editor at the same once
        /// </summary>
        /// <param name="flags">
        /// The attributes that has been changed:
        /// acedSetCurCmdLineHistory = 1,
        /// acedSetCurCmdEditOpts = 2,
        /// acedSetCurCmdLineDisplayLines = 4,
        /// acedSetCurCmdLine=8
        /// </param>
        internal void changed(System.Int32 flags)
        {
            // The flags can combine bits. For example, 1 | 4 = 5 reports that the history and the
            // displayed line count changed together, and FireCommandLinePropertyChanged interprets
            // the mask.
            FireCommandLinePropertyChanged(flags);
        }
        #endregion 
        #region Private methods
        /// <summary>
        /// Private property changed helper method
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            // Raises PropertyChanged with the given property name and does nothing when there are
            // no subscribers.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
        /// <summary>
        /// High level application idle event handler
        /// </summary>
        private void OnApplicationIdle(object sender, EventArgs e)
        {
            // Runs on every idle pass, so the command name is refreshed whether or not a history
            // update is pending.
            UpdateCurrentCommandNameByIdle();
            if (_bUpdateTempCommandHistory)
            {
                // The flag is cleared before the rebuild, so a request raised while the histories
                // are being rebuilt stays set and is handled on the next idle pass.
                _bUpdateTempCommandHistory = false;
                // The temporary history is rebuilt before the full history.
                UpdateTempHistoryInfo();
                UpdateHistoryInfo();
            }
            // The temporary history stays off until the main window exists and is visible. Once it
            // is enabled, nothing here turns it off again.
            if (!_bEnableTempCommandHistory)
            {
                if (GsApplication.MainWindow != null && GsApplication.MainWindow.Visible)
                {
                    _bEnableTempCommandHistory = true;
                }
            }
        }
        /// <summary>
        /// Invoked when the mofal state just been entered
        /// </summary>
        private void OnEnterModal(object sender, EventArgs e)
        {
            // Only records that modal state was entered.
            _bIsEnterModal = true;
        }
        #endregion 
        
        #region Public properties        
        public int ActualDisplayedLinesCount
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        public bool NeedShowClickableKeywords
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }
        public int VisibleHistoryItemsCount
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        #endregion
        #region Public read-only properties

        /// <summary>
        /// Specifies whether the editor
        /// is busy or not.
        /// </summary>
        public bool IsBusy
        {
            [return:System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
            }
        }
        /// <summary>
        /// Specifies the current command icon
        /// </summary>
        public IntPtr CurrentCommandIcon
        {
            get
            {
                return IntPtr.Zero;
            }
        }
        #endregion
        
        #region Public read-write properties
        /// <summary>
        /// Specifies the current command name
        /// </summary>
        public string CurrentCommand
        {
            // Returns the localized command name field, not _currentCommand.
            get
            {
                return _currentCommandLocalName;
            }
        }
        /// <summary>
        /// Gets the command temporary history collection
        /// </summary>
        
        public System.Collections.ObjectModel.ObservableCollection<CommandHistory> TemporaryHistory
        {
            get
            {
                return _tempCommandHistory;
            }
        }
        /// <summary>
        /// Gets the command history collection
        /// </summary>
        
        public System.Collections.ObjectModel.ObservableCollection<CommandHistory> History
        {
            get
            {
                return _commandHistory;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="PromptAndInput"/> object
        /// </summary>
        public unsafe PromptAndInput PromptAndInput
        {
            get
            {
                // Created on first read around the native editor pointer and reused on later
                // reads.
                if (_promptAndInput == null)
                {
                    _promptAndInput = new PromptAndInput(this._gcCmdLineEditor);
                }
                return _promptAndInput;
            }
        }
        #endregion
        
        #region INotifyPropertyChanged members
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Member variables
        private string _currentCommand;
        private string _currentCommandLocalName;
        private IntPtr _currentCommandIcon = new IntPtr();
        /// <summary>
        /// The native command line editor that PromptAndInput is built around.
        /// </summary>
        private unsafe global::CHcCmdLineEditor* _gcCmdLineEditor;
        private PromptAndInput _promptAndInput = null;
        private System.Collections.ObjectModel.ObservableCollection<CommandHistory> _commandHistory;

        /// <summary>
        /// Native reactor pointer, which starts as null.
        /// </summary>
        private unsafe global::CHcCmdLineEditorReactor* _reactor = null;
        private EventHandler _applicationIdleEventHandler = null;
        private EventHandler _enterModalEventHandler = null;
        private EventHandler _leaveModalEventHandler = null;

        bool _bIsEnterModal;

        /// <summary>
        /// Set to true on idle once the main window is visible. OnApplicationIdle reads it only to
        /// decide whether to turn the temporary history on.
        /// </summary>
        private bool _bEnableTempCommandHistory = false;
        /// <summary>
        /// Request flag that OnApplicationIdle consumes: it clears the flag and rebuilds both
        /// histories.
        /// </summary>
        private bool _bUpdateTempCommandHistory = false;

        private System.Collections.ObjectModel.ObservableCollection<CommandHistory> _tempCommandHistory;
        private List<string> _cmdRecentCommands;
        #endregion
    }
}
