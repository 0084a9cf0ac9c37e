/*
 * Serves as the single shared view model behind the command-line bar. It binds to the active
 * command editor, that editor's prompt and its input buffer, and republishes their changes as
 * property notifications for the view. Window key messages enter through ProcessMessages: the
 * drawing view sees them first, then the suggestion-panel handlers, and finally the input buffer
 * queue. Typing marks hints stale and stops a timer, and key-up restarts it. Each timer tick
 * filters hints for the typed text into the shared hint viewer, and moving through those hints
 * writes the chosen value back into the buffer.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel.Windows.Data;
using Solvania.Renvevel.Windows;
using Solvania.Renvevel.Internal.Windows;
using System.Windows.Interop;
using System.ComponentModel;
using ComponentManager = Solvania.Windows.ComponentManager;
using Windows = Solvania.Renvevel.Internal.Windows;
using System.Windows.Forms;
using Environment = System.Environment;
using System.Collections.ObjectModel;
using Solvania.Renvevel.Colors;
using System.Windows.Media;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Runtime;
using GSApp = Solvania.Renvevel.ApplicationServices.Application;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Bitmap = System.Drawing.Bitmap;
using Exception = System.Exception;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    /// <summary>
    /// The constructor is private, so the only instance comes from Instance; the constructor
    /// subscribes to application-wide events for the editor manager, LOCKUI, hint selection and
    /// settings.
    /// </summary>
    internal class CmdLineBarVM : ICommandLine, INotifyPropertyChanged
    {
        #region Inner Class

        /// <summary>
        /// A prompt keyword paired with the abbreviation and position that KeyWordsExtractor finds
        /// for it; ToString returns the full keyword, so a plain text rendering shows the whole
        /// word.
        /// </summary>
        internal class CmdLinePromptKeyword : IPromptKeyword
        {
            public string Keyword { get; set; }
            public string Highlight { get; set; }
            public int Position { get; set; }

            public override string ToString()
            {
                return this.Keyword;
            }
        }

        /// <summary>
        /// Context-menu entry for one recent command. CanExecute is always true and
        /// CanExecuteChanged is never raised, so the menu item is always enabled.
        /// </summary>
        private class RecentCommand : ICommand
        {
            public string Name { get; set; }

            public bool CanExecute(object parameter) => true;

            public event EventHandler CanExecuteChanged;

            public void Execute(object parameter)
            {
                // The trailing newline means ExecuteCommand does not append another one; echo is
                // on.
                ExecuteCommand(Name + "\n", true);
            }
        }
        #endregion

        /// <summary>
        /// Stays null if construction threw, so the next read of Instance tries to build it again.
        /// </summary>
        private static CmdLineBarVM? _instance;

        private CommandEditor? _commandEditor;
        private PromptAndInput? _promptAndInput;
        /// <summary>
        /// Receives every queued keystroke and replacement; most members return early while it is
        /// null, that is, until an active editor with a prompt has been bound.
        /// </summary>
        public InputBuffer? _inputBuffer;

        /// <summary>
        /// True when the current hint list came from autocomplete, or once a hint's value starts
        /// with the typed text; while true, moving to a hint overwrites the buffer with the hint
        /// value instead of only setting the selection.
        /// </summary>
        private bool _inputAppending;
        /// <summary>
        /// Armed when a space character is processed; the next history collection change
        /// re-notifies prompting state, input text and selection, then clears it, so the refresh
        /// happens once per space.
        /// </summary>
        private bool _isNeedUpdateByHistoryUpdate;
        /// <summary>
        /// Text as the user typed it, copied from the monitor on each tick; it is kept apart from
        /// the buffer text, which may already carry an appended completion.
        /// </summary>
        private string _userInputText;
        private SuggestHintMonitor _suggestHintMonitor;

        /// <summary>
        /// Names raised through PropertyChanged for the view's bindings; CurrentCommand,
        /// ShowTempHistoryNow and ActiveEditor are also compared with the PropertyName of events
        /// from the editor and its manager, so they must match those sources as well.
        /// </summary>
        internal const string InputTextPropertyName         = "InputText";
        private  const string PromptPrefixPropertyName      = "PromptPrefix";
        private  const string PromptPostfixPropertyName     = "PromptPostfix";
        internal const string PromptKeywordsPropertyName    = "PromptKeywords";
        internal const string SelectionRangePropertyName    = "SelectionRange";
        private  const string IsPromptingForInputPropertyName = "IsPromptingForInput";
        internal const string CurrentCommandPropertyName       = "CurrentCommand";
        private  const string CurrentCommandIconPropertyName   = "CurrentCommandIcon";
        private  const string HistoryCollectionPropertyName    = "HistoryCollection";
        private  const string TempPromptCollectionPropertyName = "TempPromptCollection";
        internal const string ShowTempHistoryNowPropertyName   = "ShowTempHistoryNow";
        private  const string HintViewerVisiblePropertyName    = "HintViewerVisible";
        private  const string IsDockedPropertyName = "IsDocked";
        private  const string IsFloatingPropertyName = "IsFloating";
        private  const string IsLockedPropertyName = "IsLocked";
        private  const string ActiveEditorPropertyName = "ActiveEditor";
        private  const string IsExpandedHistoryOpenPropertyName = "IsExpandedHistoryOpen";

        /// <summary>
        /// Created once so that UpdateContextMenu can toggle IsEnabled on the same instances the
        /// menu is bound to.
        /// </summary>
        private readonly Util.RelayCommand _cutCmd;
        private readonly Util.RelayCommand _copyCmd;
        private readonly Util.RelayCommand _pasteCmd;
        private readonly Util.RelayCommand _pasteToCommandLineCmd;

        private bool _bHintViewerVisible = false;
        /// <summary>
        /// True from a typed character until the next hint filter completes; while true, Enter
        /// ignores the displayed hint, and the setter stops the monitor timer.
        /// </summary>
        private bool _bNeedRefreshHints = false;
        private bool _bIsExpandedHistoryOpen = false;
        private bool _bIsDocked = false;
        private bool _bIsFloating = false;
        private bool _bIsLocked = false;
        private static bool _bIsOEMReadOnly = false;

        /// <summary>
        /// True only while an InputText change notification is being delivered;
        /// SyncOnPropertyChanged sets it and clears it again in a finally block.
        /// </summary>
        public bool DisableKoreanImeUpdate { get; set; } = false;

        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Records which finder produced the current hint list; it decides whether choosing a hint
        /// rewrites the input and whether an autocorrect error count is updated.
        /// </summary>
        private enum HintFinderMode
        {
            eNone,
            eAutoComplete,
            eAutoCorrect
        }

        private HintFinderMode CurrentHintFinderListMode { get; set; }
        private CmdLineHintFinder HintFinder { get; set; }
        /// <summary>
        /// The hints themselves live in the shared HintViewerViewModel, not in this class; every
        /// add, select and clean-up call goes through it.
        /// </summary>
        private HintViewerViewModel SuggestHintVM => HintViewerViewModel.Instance;

        /// <summary>
        /// Initialize runs first, binding events and the editor chain, and only then are the four
        /// clipboard commands created.
        /// </summary>
        private CmdLineBarVM()
        {
            Initialize();

            this._cutCmd = Util.RelayCommand.CreateRelayCommand(this.DoCut);
            this._copyCmd = Util.RelayCommand.CreateRelayCommand(this.DoCopy);
            this._pasteCmd = Util.RelayCommand.CreateRelayCommand(this.DoPaste);
            this._pasteToCommandLineCmd = Util.RelayCommand.CreateRelayCommand(ActiveCopyCmdLinePasteToCmdLine);
        }

        public static CmdLineBarVM? Instance
        {
            get
            {
                // Any exception from the constructor is swallowed and null is returned, so callers
                // must cope with a null instance.
                if (_instance == null)
                {
                    try
                    {
                        _instance = new CmdLineBarVM();
                    }
                    catch (Exception)
                    {
                        _instance = null;
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Read live from the buffer with no setter; changes arrive through the buffer's Text
        /// notification, which re-raises InputText.
        /// </summary>
        public string InputText
        {
            get
            {
                if (_inputBuffer != null)
                    return _inputBuffer.Text;

                return string.Empty;
            }
        }

        public ILookup<ColorSetting> Colors => GSApp.UIBindings.ColorSettings;

        #region Bindings

        /// <summary>
        /// LOCKUI is watched so the lock state follows the system variable, and an ActiveEditor
        /// change on the manager rebinds the editor chain; the hint machinery and the environment
        /// option are set up in the same pass.
        /// </summary>
        private void Initialize()
        {
            // When LOCKUI is not found, IsLocked keeps its false default until IsFloating changes.
            SystemVariable? systemValLockUI = GSApp.UIBindings.SystemVariables["LOCKUI"];
            if (systemValLockUI != null)
            {
                systemValLockUI.PropertyChanged += SystemValLockUI_OnPropertyChanged;

                UpdateIsLocked();
            }

            GSApp.UIBindings.CommandEditorManager.PropertyChanged += CommandEditorManager_OnPropertyChanged;

            InitSuggestList();
            UpdateEditorInfo();
            LoadEnvironment();
        }

        private void InitSuggestList()
        {
            CurrentHintFinderListMode = HintFinderMode.eNone;
            // The click command is installed statically on HcHintItem, so clicking any hint routes
            // to DoHintItemCmd of this instance.
            HcHintItem.ExecuteHintItem = Util.RelayCommand.CreateRelayCommand(DoHintItemCmd);
            HintFinder = new CmdLineHintFinder();
            // Every change of the viewer's current hint, whether from keys, the mouse or
            // UpdateSuggestHintPanelShow, ends in UpdateCmdInputTextBySuggestHint.
            SuggestHintVM.CurrentHintChanged += SuggestList_OnCurrentHintChanged;

            _suggestHintMonitor = new SuggestHintMonitor();
            _suggestHintMonitor.Tick += SuggestHintMonitor_OnTick;

            CmdLineSettingsHelp.Instance.SettingsChnaged += SuggestOptions_OnChanged;
        }

        private void SuggestList_OnCurrentHintChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UpdateCmdInputTextBySuggestHint();
        }

        /// <summary>
        /// Settings were changed elsewhere: the mirrored option properties are re-announced, and if
        /// hints are showing, a forced filter pass makes them reflect the new options.
        /// </summary>
        private void SuggestOptions_OnChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(nameof(AutoComplete));
            NotifyPropertyChanged(nameof(AutoCorrect));
            NotifyPropertyChanged(nameof(DisplaySysvar));
            NotifyPropertyChanged(nameof(SearchContent));
            NotifyPropertyChanged(nameof(MidString));

            if (this.HintViewerVisible)
            {
                RestartSuggestHintMonitor(true);
            }
        }

        /// <summary>
        /// Timer tick that refreshes hints for the latest typed text. Empty text clears and hides
        /// the viewer. Outside a command-name prompt the tick does nothing, and with suggestions
        /// switched off it only hides the viewer.
        /// </summary>
        private void SuggestHintMonitor_OnTick(object sender, EventArgs e)
        {
            if (_inputBuffer == null)
                return;

            // The comparison ignores case, so 'LINE' after 'line' counts as the same text and
            // _userInputText keeps its earlier casing.
            if (String.Compare(_userInputText, _suggestHintMonitor.InputText, ignoreCase: true) != 0)
            {
                _userInputText = _suggestHintMonitor.InputText;
            }

            if (string.IsNullOrEmpty(_userInputText))
            {
                SuggestHintVM.CleanUp();
                HintViewerVisible = false;
                return;
            }

            if (!_inputBuffer.IsPromptingForCommandName())
                return;

            if (!CmdLineSettingsHelp.Instance.DisplaySuggestHint)
            {
                HintViewerVisible = false;
                return;
            }

            UpdateSuggestHintPanelShow();
        }

        /// <summary>
        /// Autocomplete wins over autocorrect: a context with results from both yields
        /// eAutoComplete, and one with neither yields eNone.
        /// </summary>
        private HintFinderMode GetHintsMode(HintFinderContext hintFinderContext)
        {
            HintFinderMode mode = HintFinderMode.eNone;
            if (hintFinderContext.HasResult(hintFinderContext.AutoCompleteResult))
            {
                mode = HintFinderMode.eAutoComplete;
            }
            else if (hintFinderContext.HasResult(hintFinderContext.AutoCorrectResult))
            {
                mode = HintFinderMode.eAutoCorrect;
            }

            return mode;
        }

        /// <summary>
        /// Rebuilds the viewer from scratch for _userInputText, then picks the current hint. An
        /// exact match comes first; in autocomplete mode the starts-with match or else the first
        /// category; in autocorrect mode the content category or else the best correction. The
        /// method ends with the viewer shown and the hints marked fresh.
        /// </summary>
        private void UpdateSuggestHintPanelShow()
        {
            SuggestHintVM.CleanUp();

            HintFinderContext hintFinderContext = new HintFinderContext(_userInputText);
            HintFinderResult hintFinderResult = HintFinder.Filter(hintFinderContext);
            IList<HintItem> hintFilterResult = hintFinderResult.HintsResult;

            //if result empty, do clean up and return.
            if (hintFilterResult.Count <= 0)
            {
                HintViewerVisible = false;
                NeedRefreshHints = false;
                return;
            }

            //apply the latest suggest hint result.
            if (String.Compare(_userInputText, _suggestHintMonitor.InputText, ignoreCase: true) != 0)
                return;

            // Cleared before hints are added and the current hint is set, so the
            // CurrentHintChanged handler triggered by these assignments rewrites the buffer only
            // when the hint value starts with the typed text.
            _inputAppending = false;
            foreach (HintItem item in hintFilterResult)
            {
                SuggestHintVM.AddHint(item);
            }

            HintFinderMode mode = GetHintsMode(hintFinderContext);
            CurrentHintFinderListMode = mode;

            if (hintFinderResult.ExactMatchHint != null)
            {
                SuggestHintVM.CurrentHint = hintFinderResult.ExactMatchHint;
            }
            else if (mode == HintFinderMode.eAutoComplete)
            {
                SuggestHintVM.CurrentHint = hintFinderContext.StartsMatchFromAutoComplete;
                if (SuggestHintVM.CurrentHint == null)
                {
                    SuggestHintVM.SelectFirstCategory();
                }
            }
            else if (mode == HintFinderMode.eAutoCorrect)
            {
                if (hintFinderContext.HasResult(hintFinderContext.DwgContentSearchResult))
                {
                    SuggestHintVM.SelectCategory(HintCategoryType.DwgContent);
                }
                else
                {
                    // The top correction is made current, then cleared again unless the finder
                    // judged it quite similar, so a weak correction is listed but not preselected.
                    SuggestHintVM.CurrentHint = hintFinderContext.AutoCorrectResult.HintsResult[0];
                    if (!hintFinderContext.AutoCorrectHasQuiteSimilar)
                    {
                        SuggestHintVM.CurrentHint = null;
                    }
                }
            }
            else
            {
                SuggestHintVM.SelectFirstCategory();
            }

            HintViewerVisible = true;
            NeedRefreshHints = false;

            // Set only after the current hint has been chosen, so later arrow-key moves through
            // autocomplete hints always rewrite the buffer.
            if (mode == HintFinderMode.eAutoComplete)
            {
                _inputAppending = true;
            }
        }

        private void SystemValLockUI_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateIsLocked();
        }

        private void CommandEditorManager_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == ActiveEditorPropertyName)
            {
                UpdateEditorInfo();
            }
        }

        /// <summary>
        /// Binds each link once, in order: the editor, then its PromptAndInput, then the
        /// InputBuffer. A link that is already set is kept when the active editor changes, and a
        /// link that could not be found is tried again on the next ActiveEditor change. The viewer
        /// is hidden first.
        /// </summary>
        private void UpdateEditorInfo()
        {
            HintViewerVisible = false;

            if (_commandEditor == null)
            {
                _commandEditor = GSApp.UIBindings.CommandEditorManager.ActiveEditor;
                if (_commandEditor != null)
                {
                    _commandEditor.PropertyChanged += CommandEditor_OnPropertyChanged;
                    _commandEditor.History.CollectionChanged += CommandEditor_OnHistoryChanged;
                }
            }

            if (_promptAndInput == null)
            {
                _promptAndInput = _commandEditor?.PromptAndInput;
                if (_promptAndInput != null)
                {
                    _promptAndInput.PropertyChanged += PromptAndInput_OnPropertyChanged;
                }
            }

            if (_inputBuffer == null)
            {
                _inputBuffer = _promptAndInput?.InputBuffer;
                if (_promptAndInput != null)
                {
                    _inputBuffer.PropertyChanged += InputBuffer_OnPropertyChanged;
                }
            }

            NotifyBindings();
        }

        private void LoadEnvironment()
        {
            // True only when the CLIPROMPTFORMAT environment variable equals PLAIN exactly,
            // including case.
            ImprovePerformance = (Environment.GetEnvironmentVariable("CLIPROMPTFORMAT") == "PLAIN");
        }

        /// <summary>
        /// Refreshes every binding after the editor chain changes; UpdatePromptInfo rebuilds
        /// prefix, postfix and keywords before input text and selection are announced.
        /// </summary>
        private void NotifyBindings()
        {
            NotifyPropertyChanged(HistoryCollectionPropertyName);
            NotifyPropertyChanged(TempPromptCollectionPropertyName);
            NotifyPropertyChanged(IsPromptingForInputPropertyName);
            NotifyPropertyChanged(CurrentCommandPropertyName);
            NotifyPropertyChanged(CurrentCommandIconPropertyName);
            UpdatePromptInfo();
            NotifyPropertyChanged(InputTextPropertyName);
            NotifyPropertyChanged(SelectionRangePropertyName);
        }

        /// <summary>
        /// All notifications go through SyncOnPropertyChanged, so InputText changes always get
        /// their extra handling.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            this.SyncOnPropertyChanged(propertyName);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Does nothing when no one listens. For InputText, DisableKoreanImeUpdate stays true while
        /// subscribers run and is reset in finally even if one of them throws; an empty buffer also
        /// hides the hint viewer before subscribers are called.
        /// </summary>
        private void SyncOnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                bool bIsChangeInputText = (String.Compare(propertyName, InputTextPropertyName, ignoreCase: true) == 0);
                try
                {
                    if (bIsChangeInputText)
                    {
                        DisableKoreanImeUpdate = true;

                        if (HintViewerVisible && string.IsNullOrEmpty(_inputBuffer.Text))
                        {
                            HintViewerVisible = false;
                        }
                    }

                    OnPropertyChanged(propertyName);
                }
                finally
                {
                    if (bIsChangeInputText)
                    {
                        DisableKoreanImeUpdate = false;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards only two editor changes. A new current command also changes IsPromptingForInput
        /// and the command icon, so all three are raised.
        /// </summary>
        private void CommandEditor_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string propertyName = e.PropertyName;
            if (propertyName == CurrentCommandPropertyName)
            {
                NotifyPropertyChanged(IsPromptingForInputPropertyName);
                NotifyPropertyChanged(CurrentCommandPropertyName);
                NotifyPropertyChanged(CurrentCommandIconPropertyName);
            }
            else if (propertyName == ShowTempHistoryNowPropertyName)
            {
                NotifyPropertyChanged(ShowTempHistoryNowPropertyName);
            }
        }

        /// <summary>
        /// Acts only once after a space character was processed; any other history change is
        /// ignored here.
        /// </summary>
        private void CommandEditor_OnHistoryChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (_isNeedUpdateByHistoryUpdate)
            {
                NotifyPropertyChanged(IsPromptingForInputPropertyName);
                NotifyPropertyChanged(InputTextPropertyName);
                NotifyPropertyChanged(SelectionRangePropertyName);
                _isNeedUpdateByHistoryUpdate = false;
            }
        }

        /// <summary>
        /// Splits the prompt around its keyword block into PromptPrefix and PromptPostfix, dropping
        /// one character on each side of the block. For 'Pick or [Undo]:' with start 9 and length
        /// 4, the prefix is 'Pick or ' and the postfix is ':'. With no block, or a prompt too short
        /// to hold it, the whole prompt becomes the prefix.
        /// </summary>
        private void UpdatePromptInfo()
        {
            if (_promptAndInput == null || _inputBuffer == null)
                return;

            int keywordStart = _promptAndInput.KeywordsStringStart;
            int keywordLength = _promptAndInput.KeywordsStringLength;
            if ((keywordStart > 0) && (_promptAndInput.Prompt.Length >= keywordStart + keywordLength + 1))
            {
                PromptPrefix = _promptAndInput.Prompt.Substring(0, keywordStart - 1);
                PromptPostfix = _promptAndInput.Prompt.Substring(keywordStart + keywordLength + 1);
            }
            else
            {
                PromptPrefix = _promptAndInput.Prompt;
                PromptPostfix = String.Empty;
            }

            // Rebuilt in place, so the bound ObservableCollection instance never changes and the
            // view only sees item changes.
            _promptKeywords.Clear();

            foreach (string key in _promptAndInput.PromptKeywords)
            {
                int pos = -1;
                var item = new CmdLinePromptKeyword
                {
                    Keyword = key,
                    Highlight = GetShortKey(key, out pos),
                    Position = pos
                };
                _promptKeywords.Add(item);

            }
            NotifyPropertyChanged(IsPromptingForInputPropertyName);
            NotifyPropertyChanged(PromptPrefixPropertyName);
            NotifyPropertyChanged(PromptPostfixPropertyName);
            NotifyPropertyChanged(PromptKeywordsPropertyName);
        }

        private string GetShortKey(string key, out int posIndex)
        {
            return KeyWordsExtractor.FindAbbreviation(key, out posIndex);
        }

        private void PromptAndInput_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Prompt")
            {
                UpdatePromptInfo();
            }
        }

        /// <summary>
        /// A Text change affects both InputText and IsPromptingForInput; a change of Position or
        /// SelectPosition moves only SelectionRange.
        /// </summary>
        private void InputBuffer_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string propertyName = e.PropertyName;
            if (propertyName == "Text")
            {
                NotifyPropertyChanged(IsPromptingForInputPropertyName);
                NotifyPropertyChanged(InputTextPropertyName);
            }
            else if (propertyName == "Position" || propertyName == "SelectPosition")
            {
                NotifyPropertyChanged(SelectionRangePropertyName);
            }
        }
        #endregion

        #region Actions

        /// <summary>
        /// Copies the text last reported by the view through UpdateSelectionForMenu, not the
        /// buffer's own selection; nothing is copied when that text is empty.
        /// </summary>
        private void CopyCmdLineTextSelected()
        {
            if (_inputBuffer == null)
                return;

            if (string.IsNullOrEmpty(_sSelectionText) == false)
            {
                System.Windows.Forms.Clipboard.SetText(_sSelectionText);
            }
        }

        private void ActiveCopyHistory()
        {
            if (_inputBuffer == null)
                return;

            _commandEditor.CopyHistoryToClipBoard();
        }

        /// <summary>
        /// Runs when a hint is clicked. Command and sysvar hints are flagged as command input, and
        /// in autocorrect mode the typed text is counted as an error for that hint. An empty
        /// executable string clears the input. A content hint is run directly, with a newline added
        /// unless it ends in a space or newline. Any other hint replaces the input and is
        /// submitted.
        /// </summary>
        private void DoHintItemCmd(object item)
        {
            if (_inputBuffer == null)
                return;

            HintItem? hintItem = item as HintItem;
            if (hintItem == null)
                return;

            HintCategoryType hintType = hintItem.Type;
            if (hintType == HintCategoryType.Command || hintType == HintCategoryType.SysVar)
            {
                AutoCorrectorService.IsInputCommand(true);
                if (HintFinderMode.eAutoCorrect == CurrentHintFinderListMode &&
                    hintItem is CmdSysvarHintItem sysvarHint)
                {
                    AutoCorrectorService.UpdateErrInputCount(_inputBuffer.Text, sysvarHint.GlobalName, sysvarHint.LocalName);
                }
            }

            string commandString = hintItem.GetCommandExecutableString();
            if (string.IsNullOrEmpty(commandString))
            {
                _inputBuffer.ReplaceInputQueue(string.Empty);
            }
            else if (hintType == HintCategoryType.DwgContent)
            {
                if (!commandString.EndsWith(' ') && !commandString.EndsWith('\n'))
                {
                    commandString += "\n";
                }
                InternalUtils.Do_Cmd(commandString, false, false, false, false);
            }
            else
            {
                _inputBuffer.ReplaceInputQueue(commandString);
                // Character 13 is carriage return, so the replaced text is entered as if Enter had
                // been typed.
                _inputBuffer.OnCharQueue(13u, 0u, 0u);
            }

            HintViewerVisible = false;
        }

        #endregion

        #region ICommandLine Members
        //Notes:the same as the properties on ViewModel 

        public ICommand Cut => this._cutCmd;
        public ICommand Copy => this._copyCmd;

        /// <summary>
        /// Builds a new command on each read, unlike Cut, Copy and Paste, so UpdateContextMenu
        /// never sets its enabled state.
        /// </summary>
        public ICommand CopyHistory => Util.RelayCommand.CreateRelayCommand(ActiveCopyHistory);

        public ICommand Paste => this._pasteCmd;
        public ICommand PasteToCommandLine => this._pasteToCommandLineCmd;
        public ICommand LinesOfPromptHistory => Util.RelayCommand.CreateRelayCommand(SetSysVarCLIPROMPTLINES);
        public ICommand Options => Util.RelayCommand.CreateRelayCommand(ShowOptionsDialog);
        public ICommand SetInputDelayTime => Util.RelayCommand.CreateRelayCommand(ActiveSetInputDelayTime);
        public ICommand InputSearchOptions => Util.RelayCommand.CreateRelayCommand(ShowSearchOptionsDialog);

        /// <summary>
        /// The same ObservableCollection that UpdateContextMenu refills before each menu opening.
        /// </summary>
        public IList<ICommand> RecentCommands => _recentCommands;

        public IList<CommandHistory>? HistoryCollection => _commandEditor?.History;

        public IList<CommandHistory>? TempPromptCollection => _commandEditor?.TemporaryHistory;

        public ImageSource? CurrentCommandIcon
        {
            get
            {
                if (_commandEditor == null)
                    return null;

                return CommandLineItem.ImageFromKey(_commandEditor.CurrentCommand);
            }
        }

        public bool HintViewerVisible
        {
            get { return _bHintViewerVisible; }
            set
            {
                if (_bHintViewerVisible != value)
                {
                    this._bHintViewerVisible = value;
                    NotifyPropertyChanged(HintViewerVisiblePropertyName);
                }
            }
        }

        /// <summary>
        /// Setting true stops the monitor timer so no stale filter runs while a key is down; key-up
        /// restarts the timer if the flag is still set. Setting false has no other effect.
        /// </summary>
        public bool NeedRefreshHints
        {
            get { return _bNeedRefreshHints; }
            set
            {
                _bNeedRefreshHints = value;
                if (_bNeedRefreshHints)
                {
                    _suggestHintMonitor?.StopTimer();
                }
            }
        }

        public string CurrentCommand => _commandEditor != null ? _commandEditor.CurrentCommand : String.Empty;

        /// <summary>
        /// True only when the bar is idle: no current command, no typed text, and an empty prompt
        /// with no keywords. It is false while no editor or buffer is bound.
        /// </summary>
        public bool IsPromptingForInput
        {
            get
            {
                if ((_commandEditor == null) || (_inputBuffer == null))
                    return false;

                return (String.IsNullOrEmpty(_commandEditor.CurrentCommand) &&
                        String.IsNullOrEmpty(_inputBuffer.Text) &&
                        String.IsNullOrEmpty(PromptPrefix) &&
                        String.IsNullOrEmpty(PromptPostfix) &&
                        PromptKeywords.Count == 0);
            }
        }

        public string PromptPrefix { get; private set; }
        public string PromptPostfix { get; private set; }

        readonly ObservableCollection<IPromptKeyword> _promptKeywords = new ObservableCollection<IPromptKeyword>();
        public IList<IPromptKeyword> PromptKeywords { get { return _promptKeywords; } }

        /// <summary>
        /// Cleared by Backspace, Delete and a Tab with the viewer closed, so autocomplete does not
        /// put back text the user just erased; set again by other characters and by Up, Down and
        /// Tab navigation.
        /// </summary>
        bool _isAllowAppend = true;

        /// <summary>
        /// Set by the view before the context menu opens; read by DoCopy and UpdateContextMenu.
        /// </summary>
        string _sSelectionText = String.Empty;
        public void UpdateSelectionForMenu(string selection)
        {
            _sSelectionText = selection;
        }

        readonly ObservableCollection<ICommand> _recentCommands = new ObservableCollection<ICommand>();

        /// <summary>
        /// Runs before the context menu shows. Cut follows the buffer's own selection, Copy and
        /// paste-to-command-line follow the text reported by the view, and Paste follows the
        /// clipboard. The recent list is rebuilt from the editor each time.
        /// </summary>
        public void UpdateContextMenu()
        {
            if (_inputBuffer == null)
                return;

            bool hasSelection = !String.IsNullOrEmpty(_sSelectionText);

            _cutCmd.IsEnabled = _inputBuffer.HasSelection;
            _copyCmd.IsEnabled = _pasteToCommandLineCmd.IsEnabled = hasSelection;
            _pasteCmd.IsEnabled = System.Windows.Clipboard.ContainsText();

            RecentCommands.Clear();
            foreach (string commandName in _commandEditor.RecentCommands)
            {
                RecentCommands.Add(new RecentCommand { Name = commandName });
            }
        }

        public void CloseCommandLine()
        {
            Solvania.Renvevel.Internal.Utils.CloseCommandLine();
        }

        /// <summary>
        /// Copies first, then queues a Delete key so the buffer removes the selection itself, and
        /// finally restarts hint filtering for the shortened text.
        /// </summary>
        public void DoCut()
        {
            if (_inputBuffer == null)
                return;

            if (_inputBuffer.HasSelection)
            {
                DoCopy();

                // Send a delete key to the cmdline
                _inputBuffer.OnKeyDownQueue((uint)KeyInterop.VirtualKeyFromKey(Key.Delete), 0, 0);

                RestartSuggestHintMonitor(false);
            }
        }

        public void DoCopy()
        {            
            CopyCmdLineTextSelected();
        }

        public void DoPaste()
        {
            if (_inputBuffer == null)
                return;

            if (System.Windows.Clipboard.ContainsText())
            {
                // Do not support multi-lines command input.
                string sClipString = System.Windows.Forms.Clipboard.GetText().Replace("\r\n", "\r");
                if (string.IsNullOrEmpty(sClipString) == false)
                {
                    _inputBuffer.PasteString(InputText, sClipString);

                    RestartSuggestHintMonitor(false);
                }
            }
        }

        /// <summary>
        /// Pastes the view's selected text back into the input: DoCopy puts it on the clipboard and
        /// DoPaste inserts whatever the clipboard then holds.
        /// </summary>
        private void ActiveCopyCmdLinePasteToCmdLine()
        {
            DoCopy();
            DoPaste();
        }

        private void SetSysVarCLIPROMPTLINES()
        {
            ExecuteCommand("CLIPROMPTLINES", true);
        }

        private void ShowOptionsDialog()
        {
            InternalUtils.Do_Cmd("^C^C_.+OPTIONS 1", false, true, true, false);
        }

        private void ShowSearchOptionsDialog()
        {
            ExecuteCommand("_INPUTSEARCHOPTIONS", false);
        }

        private void ActiveSetInputDelayTime()
        {
            ExecuteCommand("_.INPUTSEARCHDELAY", true);

            // need close suggest hint viewer.
            if (HintViewerVisible)
            {
                HintViewerVisible = false;
            }
        }

        /// <summary>
        /// Prefixes two ESC characters and ends the string with a newline unless it already ends in
        /// a space or newline, so 'LINE' becomes ESC ESC LINE followed by a newline. With echo
        /// false, true is passed as the fourth Do_Cmd argument.
        /// </summary>
        static private void ExecuteCommand(string command, bool echo)
        {
            if (string.IsNullOrEmpty(command))
                return;

            command = "\x1b\x1b" + command;
            if (!(command.EndsWith(' ') || command.EndsWith('\n')))
            {
                command += "\n";
            }
            InternalUtils.Do_Cmd(command, false, false, !echo, false);
        }

        /// <summary>
        /// Values are stored in CmdLineSettingsHelp; change notifications come back through
        /// SuggestOptions_OnChanged rather than from these setters.
        /// </summary>
        public bool AutoComplete
        {
            get { return CmdLineSettingsHelp.Instance.AutoComplete; }
            set { CmdLineSettingsHelp.Instance.AutoComplete = value; }
        }

        public bool AutoCorrect
        {
            get { return CmdLineSettingsHelp.Instance.AutoCorrect; }
            set { CmdLineSettingsHelp.Instance.AutoCorrect = value; }
        }

        public bool SupportAutoCorrect => CmdLineSettingsHelp.Instance.SupportAutoCorrect;

        public bool AutoAppend => CmdLineSettingsHelp.Instance.AutoAppend;

        public bool DisplaySysvar
        {
            get { return CmdLineSettingsHelp.Instance.DisplaySysvar; }
            set { CmdLineSettingsHelp.Instance.DisplaySysvar = value; }
        }

        public bool SearchContent
        {
            get { return CmdLineSettingsHelp.Instance.SearchContent; }
            set { CmdLineSettingsHelp.Instance.SearchContent = value; }
        }

        public bool MidString
        {
            get { return CmdLineSettingsHelp.Instance.MidString; }
            set { CmdLineSettingsHelp.Instance.MidString = value; }
        }

        public bool ImprovePerformance { get; private set; } = false;
        /// <summary>
        /// Notifies directly through SyncOnPropertyChanged. F2 toggles it, and every processed
        /// character closes it.
        /// </summary>
        public bool IsExpandedHistoryOpen
        {
            get { return _bIsExpandedHistoryOpen; }
            set
            {
                if (_bIsExpandedHistoryOpen != value)
                {
                    _bIsExpandedHistoryOpen = value;
                    SyncOnPropertyChanged(IsExpandedHistoryOpenPropertyName);
                }
            }
        }

        /// <summary>
        /// Range of selected test
        /// </summary>
        public TextSelectionRange SelectionRange
        {
            // Built from the buffer's Position and SelectPosition; both are 0 when no buffer is
            // bound.
            get
            {
                if (_inputBuffer == null)
                    return new TextSelectionRange(0, 0);

                return new TextSelectionRange(_inputBuffer.Position, _inputBuffer.SelectPosition);
            }
        }

        public bool IsOEMReadOnly => _bIsOEMReadOnly;

        public bool AreKeytipsActive => ComponentManager.AreKeyTipsVisible;

        /// <summary>
        /// True when the SDI system variable reads 0, and 0 is also the default passed to
        /// GetSysVariableSafely.
        /// </summary>
        public bool IsMDI => Util.GetSysVariableSafely<int>("SDI",0)==0;

        public bool IsDocked
        {
            get { return _bIsDocked; }
            set
            {
                if (_bIsDocked != value)
                {
                    this._bIsDocked = value;
                    NotifyPropertyChanged(IsDockedPropertyName);
                }
            }
        }

        /// <summary>
        /// Floating and docked placements use different LOCKUI bits, so the lock state is
        /// recomputed whenever this value changes.
        /// </summary>
        public bool IsFloating
        {
            get { return _bIsFloating; }
            set
            {
                if (_bIsFloating != value)
                {
                    _bIsFloating = value;
                    NotifyPropertyChanged(IsFloatingPropertyName);

                    UpdateIsLocked();
                }
            }
        }

        /// <summary>
        /// Reads LOCKUI as a bit set: a floating bar uses bit value 8 and any other bar uses bit
        /// value 2. With LOCKUI 10 both bits are set, so the bar is locked either way; with 2 only
        /// the non-floating bar is locked. Zero, a negative value or an unreadable variable means
        /// unlocked.
        /// </summary>
        public void UpdateIsLocked()
        {
            short lockUI = Util.GetSysVariableSafely<short>("LOCKUI", 0);

            if (lockUI > 0)
            {
                if (this._bIsFloating)
                {
                    this.IsLocked = (lockUI & 8) != 0 ? true : false;
                }
                else
                {
                    this.IsLocked = (lockUI & 2) != 0 ? true : false;
                }
            }
            else
            {
                this.IsLocked = false;
            }
        }

        /// <summary>
        /// Only UpdateIsLocked sets it, and it notifies only on a real change.
        /// </summary>
        public bool IsLocked
        {
            get { return _bIsLocked; }
            private set
            {
                if (_bIsLocked != value)
                {
                    _bIsLocked = value;
                    NotifyPropertyChanged(IsLockedPropertyName);
                }
            }
        }

        /// <summary>
        ///   Select command text from zero-based start position to end position 
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public void Select(int start, int end)
        {
            if (_inputBuffer == null)
                return;

            this._inputBuffer.OnSetSelectedTextQueue(start, end);
        }

        /// <summary>
        /// Clear all temporary history info.
        /// </summary>
        /// <param name="tillNextCommand">remove temporary history till next command started </param>
        public void ClearTempPrompt(bool tillNextCommand)
        {
            if (_commandEditor == null)
                return;

            _commandEditor.ClearTempHistory();
        }
        #endregion

        #region MessageLoop
        private void PrintfMsgInfo(ref MSG msg)
        {
            string strMsgName = ((WindowsMessages)msg.message) switch
            {
                WindowsMessages.WM_KEYDOWN => "WM_KEYDOWN",
                WindowsMessages.WM_KEYUP => "WM_KEYUP",
                WindowsMessages.WM_CHAR => "WM_CHAR",
                WindowsMessages.WM_SYSKEYDOWN => "WM_SYSKEYDOWN",
                _ => "UNKNOW",
            };
            Key key = KeyInterop.KeyFromVirtualKey(msg.wParam.ToInt32());
        }

        /// <summary>
        /// process messages and collection input key info to buffer. sorted by time.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="handled"></param>
        /// <returns>true: wants more messages. false: terminates the message processing loop</returns>
        public bool ProcessMessages(ref MSG msg, ref bool handled)
        {
            if (_inputBuffer == null || this.IsOEMReadOnly)
                return true;

            if (CmdLineBarControl.IsNeedProcessInputMsg(ref msg) == false)
                return true;

            handled = InternalUtils.PreRouteCmdMsgToDwgView(msg.hwnd, msg.message, msg.wParam, msg.lParam);
            if (handled == false)
            {
                PreProcessKeyMessages(ref msg, ref handled);
            }
            InternalUtils.PostRouteCmdMsgToDwgView(msg.hwnd, msg.message, msg.wParam, msg.lParam);

            return true;
        }

        /// <summary>
        /// Acts only when the bar is not docked: a Backspace or Space key-down that nothing handled
        /// gets a matching WM_CHAR posted to the same window, with the same wParam and lParam.
        /// </summary>
        private void TranslateSpecialKeyConvertChar(ref MSG msg)
        {
            if (CommandLineService.IsCommandLineDocked())
                return;

            Key key = KeyInterop.KeyFromVirtualKey(msg.wParam.ToInt32());
            if ((Key.Back == key) || (Key.Space == key))
            {
                Solvania.Renvevel.Internal.Windows.NativeMethods.PostMessage(msg.hwnd, (uint)(WindowsMessages.WM_CHAR), msg.wParam, msg.lParam);
            }
        }

        /// <summary>
        /// The suggestion panel gets first pick of a key-down; the command input sees the key only
        /// if the panel returns false.
        /// </summary>
        private void PreProcessKeyDownMsg(ref MSG msg, ref bool handled)
        {
            if (PreProcessSuggestPanelKeyDown(ref msg, ref handled) == false)
            {
                PreProcessCmdInputKeyDown(ref msg, ref handled);
            }
            if (!handled)
            {
                TranslateSpecialKeyConvertChar(ref msg);
            }
        }

        private void PreProcessKeyUpMsg(ref MSG msg, ref bool handled)
        {
            PreProcessSuggestPanelKeyUp(ref msg, ref handled);
        }

        /// <summary>
        /// Every character closes the expanded history, and a space arms the one-shot refresh on
        /// the next history change.
        /// </summary>
        private void PreProcessCharMsg(ref MSG msg, ref bool handled)
        {
            if (PreProcessSuggestPanelOnChar(ref msg, ref handled) == false)
            {
                PreProcessCmdInputOnChar(ref msg, ref handled);
            }

            // WM_CHAR's wParam is a character code; it is read as a virtual key here, and for a
            // space (0x20) that gives Key.Space.
            if (KeyInterop.KeyFromVirtualKey(msg.wParam.ToInt32()) == Key.Space)
            {
                this._isNeedUpdateByHistoryUpdate = true;
            }

            IsExpandedHistoryOpen = false;
        }

        private void PreProcessKeyMessages(ref MSG msg, ref bool handled)
        {
            switch ((WindowsMessages)msg.message)
            {
                case WindowsMessages.WM_KEYDOWN:
                    {
                        PreProcessKeyDownMsg(ref msg, ref handled);
                        break;
                    }
                case WindowsMessages.WM_KEYUP:
                    {
                        PreProcessKeyUpMsg(ref msg, ref handled);
                        break;
                    }
                case WindowsMessages.WM_CHAR:
                    {
                        PreProcessCharMsg(ref msg, ref handled);
                        break;
                    }
                case WindowsMessages.WM_SYSKEYDOWN:
                    {
                        PreProcessCmdInputSysKeyDown(ref msg, ref handled);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// Returns true when the suggestion panel consumed the key, so the command input skips it.
        /// PageUp and PageDown are marked handled even with the viewer hidden, while still
        /// returning false. Back and Delete never consume the key; they only mark hints stale and
        /// stop appending.
        /// </summary>
        bool PreProcessSuggestPanelKeyDown(ref MSG msg, ref bool handled)
        {
            Key key = KeyInterop.KeyFromVirtualKey(msg.wParam.ToInt32());

            switch (key)
            {
                case Key.PageUp:
                    {
                        handled = true;
                        if (!HintViewerVisible)
                            return false;

                        // One page is HintViewerViewModel.MaxItemsCount items; a negative offset
                        // moves up.
                        AdjustSelectionOffsetWithSuggest(-1 * HintViewerViewModel.MaxItemsCount);

                        return true;
                    }
                case Key.PageDown:
                    {
                        handled = true;
                        if (!HintViewerVisible)
                            return false;

                        AdjustSelectionOffsetWithSuggest(HintViewerViewModel.MaxItemsCount);

                        return true;
                    }
                case Key.Enter:
                case Key.Space:
                    {
                        PreProcessEnterAndSpaceKeyWithSuggest(ref msg, ref handled);
                        // Enter and Space count as consumed only if applying a hint set handled.
                        return handled;
                    }
                case Key.Up:
                case Key.Down:
                    {
                        if (!HintViewerVisible)
                            return false;

                        _isAllowAppend = true;
                        AdjustSelectionOffsetWithSuggest(key == Key.Down ? 1 : -1);
                        handled = true;

                        return true;
                    }
                case Key.Tab:
                    {
                        if (!HintViewerVisible)
                            return false;

                        _isAllowAppend = true;
                        handled = true;

                        // Shift+Tab moves backward. With more than one category Tab switches
                        // category; with only one it steps through hints.
                        bool bMoveForward = Keyboard.Modifiers.HasFlag(ModifierKeys.Shift) ? false : true;
                        if (SuggestHintVM.HintCategories.Count > 1)
                        {
                            AdjustCategorySelectionWithSuggest(bMoveForward);
                        }
                        else
                        {
                            AdjustSelectionOffsetWithSuggest(bMoveForward ? 1 : -1);
                        }

                        return true;
                    }
                case Key.Back:
                case Key.Delete:
                    {
                        NeedRefreshHints = true;
                        _isAllowAppend = false;
                        return false;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// F2 toggles the expanded history only when the bar is not docked, Ctrl is not held, and
        /// the history button is enabled.
        /// </summary>
        private void PreProcessShowExpandedHistory(ref MSG msg, ref bool handled)
        {
            Key key = KeyInterop.KeyFromVirtualKey(msg.wParam.ToInt32());
            if (IsDocked==false && key == Key.F2 && false == CmdLineBarControl.IsHasPressCtrl(ref msg) &&  
                CommandLineService.IsEnableHistoryButton())
            {
                IsExpandedHistoryOpen = !this.IsExpandedHistoryOpen;
                handled = true;
            }
        }

        /// <summary>
        /// The key is queued to the buffer even after F2 toggled the history, and handled is not
        /// taken from the buffer here.
        /// </summary>
        private void PreProcessCmdInputKeyDown(ref MSG msg, ref bool handled)
        {
            if (_inputBuffer == null)
                return;

            if (msg.message != (int)WindowsMessages.WM_KEYDOWN)
                return;

            uint keyCode = (uint)msg.wParam.ToInt32();
            long lParam = (long)msg.lParam;
            uint flags = (uint)((lParam >> 16) & 0x0000FFFF);
            uint repeat = (uint)(lParam & 0x0000FFFF);

            PreProcessShowExpandedHistory(ref msg, ref handled);

            _inputBuffer.OnKeyDownQueue(keyCode, flags, repeat);
        }

        /// <summary>
        /// Unlike key-down, handled comes from the buffer's return value, so system keys the buffer
        /// does not consume go on to normal processing.
        /// </summary>
        private void PreProcessCmdInputSysKeyDown(ref MSG msg, ref bool handled)
        {
            if (_inputBuffer == null)
                return;

            if (msg.message != (int)WindowsMessages.WM_SYSKEYDOWN)
                return;

            uint keyCode = (uint)msg.wParam.ToInt32();
            long lParam = (long)msg.lParam;
            uint flags = (uint)((lParam >> 16) & 0x0000FFFF);
            uint repeat = (uint)(lParam & 0x0000FFFF);

            handled = _inputBuffer.OnSysKeyDownQueue(keyCode, flags, repeat);
        }

        /// <summary>
        /// Executes a drawing content hint, or replaces the input text by a command or sysvar hint.
        /// </summary>
        /// <param name="currentHint"> </param>
        /// <param name="handled"></param>
        private void ExecuteContentOrReplaceInputText(HintItem currentHint, ref bool handled)
        {
            // Content hints run their Command, if they have one, and mark the key handled. A
            // command or sysvar hint whose value differs from the buffer text, ignoring case,
            // replaces that text without marking the key handled. The same key is then queued to
            // the buffer after the replacement. In autocorrect mode the original text is counted
            // as an error.
            if (currentHint.Type == HintCategoryType.DwgContent)
            {
                if (currentHint.Command != null)
                {
                    currentHint.Command.Execute(currentHint);
                    handled = true;
                }
            }
            else if (currentHint.IsCommandOrSysvarHint && !string.Equals(_inputBuffer.Text, currentHint.Value, StringComparison.OrdinalIgnoreCase))
            {
                string originalText = _inputBuffer.Text;
                _inputBuffer.ReplaceInputQueue(currentHint.Value);


                if (this.CurrentHintFinderListMode == HintFinderMode.eAutoCorrect &&
                    (currentHint is CmdSysvarHintItem sysvarhint))
                {
                    AutoCorrectorService.UpdateErrInputCount(originalText, sysvarhint.GlobalName, sysvarhint.LocalName);
                }
            }
        }

        /// <summary>
        /// Runs only at a command-name prompt. With fresh hints showing, the current hint is
        /// applied, or the viewer closes if none is current. Otherwise, with typed text, a fast
        /// filter runs right away so text typed faster than the timer still resolves. The
        /// autocomplete starts-with match replaces the input, or else the first command or sysvar
        /// hint does.
        /// </summary>
        private void PreProcessEnterAndSpaceKeyWithSuggest(ref MSG msg, ref bool handled)
        {
            if (_inputBuffer == null)
                return;

            Key keyFromVk = KeyInterop.KeyFromVirtualKey(msg.wParam.ToInt32());
            if ((keyFromVk != Key.Enter && keyFromVk != Key.Space) || !_inputBuffer.IsPromptingForCommandName())
                return;

            if (HintViewerVisible && !NeedRefreshHints)
            {
                HintItem? currentHint = SuggestHintVM.CurrentHint;
                if (currentHint != null)
                {
                    ExecuteContentOrReplaceInputText(currentHint, ref handled);
                }
                else
                {
                    // Returns before the command-input flag is set, leaving the viewer hidden and
                    // the key unhandled.
                    HintViewerVisible = false;
                    return;
                }
            }
            else if (!string.IsNullOrEmpty(_inputBuffer.Text))
            {
                // support the sysvar that is not in suggest selection changed event.
                HintFinderContext hintFinderContext = new HintFinderContext(_inputBuffer.Text)
                {
                    FastFinder = true
                };
                HintFinderResult finderResult = HintFinder.Filter(hintFinderContext);

                HintItem? hintItem = CmdSysvarHintFinder.FirstHintItem(finderResult);
                if (GetHintsMode(hintFinderContext) == HintFinderMode.eAutoComplete)
                {
                    hintItem = hintFinderContext.StartsMatchFromAutoComplete;
                }

                if (hintItem != null)
                {
                    _inputBuffer.ReplaceInputQueue(hintItem.Value);
                }
            }
            
            // Non-empty input at this point is reported as a command entry, whether or not a hint
            // replaced it.
            if (!string.IsNullOrEmpty(_inputBuffer.Text))
            {
                AutoCorrectorService.IsInputCommand(true);
            }

            HintViewerVisible = false;
        }

        /// <summary>
        /// Left and Right never restart filtering, and Up, Down and Tab stop the timer so
        /// navigation does not trigger a new filter. For other keys with hints stale, the timer
        /// restarts, forced once if the settings request it, and that request is then consumed.
        /// </summary>
        void PreProcessSuggestPanelKeyUp(ref MSG msg, ref bool handled)
        {
            Key key = KeyInterop.KeyFromVirtualKey(msg.wParam.ToInt32());
            if (key == Key.Left || key == Key.Right)
            {
                return;
            }
            if (key == Key.Up || key == Key.Down || key == Key.Tab)
            {
                _suggestHintMonitor?.StopTimer();
                return;
            }
            if (NeedRefreshHints)
            {
                RestartSuggestHintMonitor(CmdLineSettingsHelp.Instance.ForceUpdateSuggestFromKeyUp);
                //reset the flag
                CmdLineSettingsHelp.Instance.ForceUpdateSuggestFromKeyUp = false;
            }
        }

        /// <summary>
        /// Marks hints stale for every character, then adjusts by key. Escape with the viewer open
        /// clears the input and the viewer and consumes the key. Tab with the viewer open is
        /// consumed and leaves hints fresh; with the viewer closed it stops appending, like Back.
        /// Any other character allows appending again.
        /// </summary>
        bool PreProcessSuggestPanelOnChar(ref MSG msg, ref bool handled)
        {
            if (_inputBuffer == null)
                return false;

            NeedRefreshHints = true;
            Key key = KeyInterop.KeyFromVirtualKey(msg.wParam.ToInt32());

            switch(key)
            {
                case Key.Back:
                    _isAllowAppend = false;
                    break;

                case Key.Escape:        
                    {
                        NeedRefreshHints = false;
                        if (HintViewerVisible)
                        {
                            _inputBuffer.ReplaceInputQueue("");
                            SuggestHintVM.CleanUp();
                            HintViewerVisible = false;

                            handled = true;
                            return true;
                        }
                    }
                    break;
                
                case Key.Tab:
                    {
                        if (HintViewerVisible)
                        {
                            NeedRefreshHints = false;
                            handled = true;
                            return true;
                        }
                        else
                        {
                            _isAllowAppend = false;
                        }
                    }
                    break;
                default:
                    _isAllowAppend = true;
                    break;
            }
            return false;
        }

        private bool IsFilterCharMsg(uint inputChar)
        {
            if (CommandLineService.IsInKoreanImeMode())
            {
                // In Korean IME mode, backspace and printable ASCII from '!' (0x21) to '~' (0x7E)
                // are left unhandled instead of being queued; space and all other characters still
                // go to the buffer.
                if (inputChar == '\b' || inputChar >= 0x21 && inputChar <= 0x7E)
                {
                    return true;
                }
            }
            return false;
        }

        private void PreProcessCmdInputOnChar(ref MSG msg, ref bool handled)
        {
            if (_inputBuffer == null)
                return;

            uint keyCode = (uint)msg.wParam.ToInt32();
            long lParam = (long)msg.lParam;
            uint flags = (uint)((lParam >> 16) & 0x0000FFFF);
            uint repeat = (uint)(lParam & 0x0000FFFF);
            if (IsFilterCharMsg(keyCode))
            {
                handled = false;
                return;
            }

            handled = _inputBuffer.OnCharQueue(keyCode, flags, repeat);
        }
        #endregion

        #region Suggests

        /// <summary>
        /// Steps of 1 and -1 use the next and previous calls; any other offset, such as a page,
        /// goes through the offset call. Nothing happens when there is no current category.
        /// </summary>
        private void AdjustSelectionOffsetWithSuggest(int offset)
        {
            if (SuggestHintVM.CurrentCategory == null)
                return;

            if (offset == 1)
            {
                SuggestHintVM.SelectNextHintInCurrentCategory();
                return;
            }
        
            if (offset == -1)
            {
                SuggestHintVM.SelectPreviousHintInCurrentCategory();
                return;
            }

            SuggestHintVM.SelectHintInCurrentCategoryByOffset(offset);
        }

        private void AdjustCategorySelectionWithSuggest(bool bMoveForward)
        {
            if (bMoveForward)
            {
                SuggestHintVM.SelectNextCategory();
            }
            else
            {
                SuggestHintVM.SelectPreviousCategory();
            }
        }

        /// <summary>
        /// Starts the timer only when suggestions are on and the buffer is at a command-name
        /// prompt; the monitor is also told whether the viewer is currently showing.
        /// </summary>
        public void RestartSuggestHintMonitor(bool bForceRestart)
        {
            if (CmdLineSettingsHelp.Instance.DisplaySuggestHint && _inputBuffer.IsPromptingForCommandName())
            {
                _suggestHintMonitor?.StartTimer(HintViewerVisible, bForceRestart);
            }
        }
        #endregion

        #region DragDrpo

        public bool IsDroppableExtension(string extension)
        {
            return Solvania.Renvevel.Internal.Utils.IsDroppableExtension(extension);
        }

        public void DropOpenFile(string filePath)
        {
            Solvania.Renvevel.Internal.Utils.DropOpenFile(filePath);
        }

        public System.Windows.Controls.ToolTip? ConvertToToolTip(string content)
        {
            return null;
        }

        #endregion

        #region API
        /// <summary>
        /// Inserts through the buffer, passing its current text along with the new string.
        /// </summary>
        public void PasteString(string stringToPaste)
        {
            if (_inputBuffer != null)
            {
                _inputBuffer.PasteString(_inputBuffer.Text, stringToPaste);
            }
        }

        public void ExecuteKeyword(string keyword)
        {
            if (_inputBuffer != null)
            {
                _inputBuffer.ExecuteKeyword(keyword);
            }
        }
        #endregion

        #region CmdLine
        /// <summary>
        /// Autocomplete rewriting needs the option switched on and appending allowed; Backspace or
        /// Delete turns appending off.
        /// </summary>
        private bool IsSupportAutoComplete()
        {
            return CmdLineSettingsHelp.Instance.AutoComplete && _isAllowAppend;
        }

        /// <summary>
        /// If Input from buffer, replace Text by hint item from sugges hint view.
        /// </summary>
        private void UpdateCmdInputTextBySuggestHint()
        {
            if (_inputBuffer == null)
                return;

            var currentHint = SuggestHintVM.CurrentHint;
            if (currentHint == null)
                return;

            if (currentHint.IsCommandOrSysvarHint == false)
            {
                // need recover the _userInputText, when hint is DwgContent.
                if (currentHint.Type == HintCategoryType.DwgContent && _inputBuffer.Text != _userInputText)
                {
                    _inputBuffer.ReplaceInputQueue(_userInputText);
                    _inputBuffer.OnSetSelectedTextQueue(_userInputText.Length, _userInputText.Length);
                }
                return;
            }

            if (CurrentHintFinderListMode != HintFinderMode.eAutoComplete && CurrentHintFinderListMode != HintFinderMode.eAutoCorrect)
            {
                return;
            }

            if (!IsSupportAutoComplete() && !CmdLineSettingsHelp.Instance.AutoCorrect)
            {
                return;
            }

            // In autocorrect mode the buffer is touched only when the hint equals the typed text,
            // ignoring case.
            if (CurrentHintFinderListMode == HintFinderMode.eAutoCorrect && !string.Equals(currentHint.Value, _userInputText, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Input containing * or ? is left exactly as typed.
            if (_inputBuffer.Text.IndexOfAny(['*','?']) != -1)
            {
                return;
            }

            // Appending starts once the hint's value begins with the typed text, ignoring case:
            // 'LINE' qualifies for 'li', while 'PLINE' does not.
            if (!_inputAppending)
            {
                var userInput = currentHint.Value.ToLower();
                var hintValue = _userInputText.ToLower();
                if (userInput.StartsWith(hintValue))
                {
                    _inputAppending = true;
                }
            }
            
            if (_inputAppending)
            {
                _inputBuffer.ReplaceInputQueue(currentHint.Value);
            }
            // Runs even without appending; in that case the buffer text is unchanged and only the
            // selection range is set.
            _inputBuffer.OnSetSelectedTextQueue(_userInputText.Length, currentHint.Value.Length);
        }
        #endregion
    }
}
