namespace Solvania.Renvevel.Windows.Data
{
    public sealed partial class InputBuffer
    {
        /// <summary>
        /// The text typed on the command line so far.
        /// </summary>
        public unsafe string Text
        {
            get
            {
                return Module1.GetCommandLineInput(_gcCmdLineEditor).Text;
            }
        }

        /// <summary>
        /// The caret's index in Text.
        /// </summary>
        public unsafe int Position
        {
            get
            {
                return Module1.GetCommandLineInput(_gcCmdLineEditor).Position;
            }
        }

        /// <summary>
        /// The other end of the selection (equal to Position when nothing is selected).
        /// </summary>
        public unsafe int SelectPosition
        {
            get
            {
                return Module1.GetCommandLineInput(_gcCmdLineEditor).SelectPosition;
            }
        }

        public bool HasSelection
        {
            get
            {
                return Position != SelectPosition;
            }
        }

        /// <summary>
        /// True when the command line waits for a command name, not for a command's input.
        /// </summary>
        public unsafe bool IsPromptingForCommandName()
        {
            return string.IsNullOrEmpty(Module1.GetCommandLinePrompt(_gcCmdLineEditor));
        }

        /// <summary>
        /// Queues a typed character for the native editor; true when the editor took it.
        /// </summary>
        public unsafe bool OnCharQueue(uint charCode, uint flags, uint repeat)
        {
            return Module1.CommandLineChar(_gcCmdLineEditor, charCode, repeat);
        }

        /// <summary>
        /// Queues a key press (caret keys, Delete) for the native editor; true when the editor took it.
        /// </summary>
        public unsafe bool OnKeyDownQueue(uint keyCode, uint flags, uint repeat)
        {
            return Module1.CommandLineKeyDown(_gcCmdLineEditor, keyCode, repeat);
        }

        /// <summary>
        /// Queues a system key press; the native editor takes none.
        /// </summary>
        public bool OnSysKeyDownQueue(uint keyCode, uint flags, uint repeat)
        {
            return false;
        }

        /// <summary>
        /// Selects the text from start to end; the caret goes to end.
        /// </summary>
        public unsafe void OnSetSelectedTextQueue(int start, int end)
        {
            Module1.SetCommandLineSelection(_gcCmdLineEditor, start, end);
        }

        /// <summary>
        /// Replaces the whole input with the text; the caret goes to its end.
        /// </summary>
        public unsafe void ReplaceInputQueue(string text)
        {
            Module1.ReplaceCommandLineInput(_gcCmdLineEditor, text);
        }

        /// <summary>
        /// Pastes text over the selection of the current input.
        /// </summary>
        public unsafe void PasteString(string currentText, string text)
        {
            Module1.PasteCommandLineInput(_gcCmdLineEditor, text);
        }

        /// <summary>
        /// Answers the prompt with the keyword, as typing it and Enter would.
        /// </summary>
        public unsafe void ExecuteKeyword(string keyword)
        {
            Module1.ReplaceCommandLineInput(_gcCmdLineEditor, keyword);
            Module1.CommandLineChar(_gcCmdLineEditor, 13, 1);
        }
    }
}
