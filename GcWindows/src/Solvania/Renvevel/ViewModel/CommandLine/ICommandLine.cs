/*
 * Contract for the command line view model, bindable through INotifyPropertyChanged. It exposes
 * clipboard and option commands next to direct copy, cut and paste methods. It also covers the
 * current command and its prompt, with prefix, postfix and keywords, along with the typed text and
 * selection. Command and prompt histories, docking and lock state, and opening dropped files
 * complete it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using Solvania.Renvevel.Windows.Data;

namespace Solvania.Renvevel.ViewModel.CommandLine
{
    public interface ICommandLine : INotifyPropertyChanged
    {
        /// <summary>
        /// Takes the Win32 MSG and the handled flag by reference, so an implementation can change
        /// the message or mark it consumed for the caller.
        /// </summary>
        bool ProcessMessages(ref MSG msg, ref bool handled);

        ICommand Cut { get; }

        ICommand Copy { get; }

        ICommand CopyHistory { get; }

        ICommand Paste { get; }

        ICommand PasteToCommandLine { get; }

        ICommand LinesOfPromptHistory { get; }

        ICommand Options { get; }

        ICommand InputSearchOptions { get; }

        void DoCopy();

        void DoPaste();

        void DoCut();

        bool AutoAppend { get; }

        bool DisplaySysvar { get; set; }

        ICommand SetInputDelayTime { get; }

        void UpdateSelectionForMenu(string history);

        void UpdateContextMenu();

        void CloseCommandLine();

        IList<ICommand> RecentCommands { get; }

        bool HintViewerVisible { get; set; }

        bool NeedRefreshHints { get; set; }

        IList<CommandHistory> TempPromptCollection { get; }

        IList<CommandHistory> HistoryCollection { get; }

        bool IsExpandedHistoryOpen { get; set; }

        void ClearTempPrompt(bool tillNextCommand);

        ImageSource CurrentCommandIcon { get; }

        string CurrentCommand { get; }

        bool IsPromptingForInput { get; }

        string PromptPrefix { get; }

        string PromptPostfix { get; }

        IList<IPromptKeyword> PromptKeywords { get; }

        string InputText { get; }

        TextSelectionRange SelectionRange { get; }

        void Select(int begin, int end);

        bool IsOEMReadOnly { get; }

        bool IsDocked { get; set; }

        bool IsFloating { get; set; }

        bool IsLocked { get; }

        bool AreKeytipsActive { get; }

        bool IsMDI { get; }

        /// <summary>
        /// Takes an extension string, while DropOpenFile takes a full path.
        /// </summary>
        bool IsDroppableExtension(string extesion);

        void DropOpenFile(string filePath);

        ToolTip ConvertToToolTip(string content);

        void PasteString(string stringToPaste);

        void ExecuteKeyword(string keyword);

        bool ImprovePerformance { get; }
    }

    /// <summary>
    /// Panel states in opposing pairs: active or not, docked or not, single row or not, and aligned
    /// top or bottom.
    /// </summary>
    internal enum PanelInteractionState
    {
        kActive = 0,
        kNonActive = 1,
        kDocked = 2,
        kNonDocked = 3,
        kSingleRow = 4,
        kNonSingleRow = 5,
        kAlignTop = 6,
        kAlignBottom = 7,
    }
}
