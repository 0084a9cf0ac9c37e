using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GsApplication = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Renvevel.Windows.Data
{
    public sealed partial class CommandEditor
    {
        /// <summary>
        /// Follows the native command-line editor of one document: its reactor reports changes
        /// through changed(flags), and the idle handler brings the command name and history up to date.
        /// </summary>
        internal unsafe CommandEditor(global::CHcCmdLineEditor* editor)
        {
            _gcCmdLineEditor = editor;
            _commandHistory = new ObservableCollection<CommandHistory>();
            _tempCommandHistory = new ObservableCollection<CommandHistory>();
            _cmdRecentCommands = new List<string>();
            _reactor = Module1.AddCmdLineEditorReactor(editor, this);
            _applicationIdleEventHandler = new EventHandler(OnApplicationIdle);
            _enterModalEventHandler = new EventHandler(OnEnterModal);
            _leaveModalEventHandler = new EventHandler(OnLeaveModal);
            GsApplication.Idle += _applicationIdleEventHandler;
            GsApplication.EnterModal += _enterModalEventHandler;
            GsApplication.LeaveModal += _leaveModalEventHandler;
            UpdateHistoryInfo();
        }

        private void OnLeaveModal(object sender, EventArgs e)
        {
            _bIsEnterModal = false;
        }

        /// <summary>
        /// Tells the bindings which attributes changed (the flags of changed): the history (1), the
        /// edit options (2), the number of displayed lines (4) and the current line (8).
        /// </summary>
        private void FireCommandLinePropertyChanged(int flags)
        {
            if ((flags & 1) != 0)
            {
                _bUpdateTempCommandHistory = true;
                OnPropertyChanged("History");
            }
            if ((flags & 2) != 0)
                OnPropertyChanged("NeedShowClickableKeywords");
            if ((flags & 4) != 0)
                OnPropertyChanged("VisibleHistoryItemsCount");
            if ((flags & 8) != 0)
            {
                PromptAndInput.FirePromptPropertyChanged();
                PromptAndInput.InputBuffer.FireTextPropertyChanged();
                PromptAndInput.InputBuffer.FirePositionPropertyChanged();
                PromptAndInput.InputBuffer.FireSelectPositionPropertyChanged();
            }
        }

        private unsafe void UpdateCurrentCommandNameByIdle()
        {
            string name = Module1.GetCurrentCommandName(_gcCmdLineEditor);
            if (string.Equals(name, _currentCommand, StringComparison.Ordinal))
                return;
            _currentCommand = name;
            _currentCommandLocalName = name;
            if (!string.IsNullOrEmpty(name))
            {
                _cmdRecentCommands.Remove(name);
                _cmdRecentCommands.Insert(0, name);
            }
            OnPropertyChanged("CurrentCommand");
        }

        /// <summary>
        /// Appends the lines the native history gained since the last update.
        /// </summary>
        private unsafe void UpdateHistoryInfo()
        {
            string[] lines = Module1.GetCommandLineHistory(_gcCmdLineEditor);
            for (int i = _commandHistory.Count; i < lines.Length; i++)
                _commandHistory.Add(new CommandHistory(lines[i]));
        }

        /// <summary>
        /// The temporary history shows the last CLIPROMPTLINES lines of the history.
        /// </summary>
        private unsafe void UpdateTempHistoryInfo()
        {
            string[] lines = Module1.GetCommandLineHistory(_gcCmdLineEditor);
            int count = Math.Min(Math.Max(CLIPROMPTLINES, 0), lines.Length);
            _tempCommandHistory.Clear();
            for (int i = lines.Length - count; i < lines.Length; i++)
                _tempCommandHistory.Add(new CommandHistory(lines[i]));
        }

        /// <summary>
        /// The commands run in this document, the latest first.
        /// </summary>
        public IEnumerable<string> RecentCommands
        {
            get
            {
                return _cmdRecentCommands;
            }
        }

        /// <summary>
        /// Empties the temporary history shown above the command line.
        /// </summary>
        public void ClearTempHistory()
        {
            _tempCommandHistory.Clear();
        }

        /// <summary>
        /// Puts the history, one line each, on the clipboard.
        /// </summary>
        public void CopyHistoryToClipBoard()
        {
            var text = new System.Text.StringBuilder();
            foreach (CommandHistory line in _commandHistory)
                text.AppendLine(line.Command);
            if (text.Length > 0)
                System.Windows.Forms.Clipboard.SetText(text.ToString());
        }

        /// <summary>
        /// Detaches from the application and from the native editor.
        /// </summary>
        internal unsafe void Free()
        {
            GsApplication.Idle -= _applicationIdleEventHandler;
            GsApplication.EnterModal -= _enterModalEventHandler;
            GsApplication.LeaveModal -= _leaveModalEventHandler;
            if (_reactor != null)
            {
                Module1.RemoveCmdLineEditorReactor(_reactor);
                _reactor = null;
            }
        }
    }
}
