// Stand-in for the CAD's native command-line editor: one per document, holding the prompt the
// command line shows, the input typed so far (text, caret, selection), the history of the command
// line and the name of the running command. A command the host runs (gcedPostCommand), or a name
// entered at the command prompt, goes into the document's history; input entered at a command's
// prompt answers it. The editor's reactor tells the managed CommandEditor what changed, as the
// native reactor does (1 the history, 8 the current line).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Windows.Data;
using CoreApplication = Solvania.Renvevel.ApplicationServices.Core.Application;

internal partial class Module1
{
    internal sealed class CommandLineEditorState
    {
        public string Prompt = "";
        public string CurrentCommand = "";
        public string Text = "";
        public int Position;
        public int SelectPosition;
        public readonly List<string> History = new List<string>();
        public CommandEditor Editor;
    }

    static readonly Dictionary<Document, IntPtr> s_commandLineEditors = new Dictionary<Document, IntPtr>();

    internal static unsafe CHcCmdLineEditor* GetCommandLineEditor(Document document)
    {
        if (!s_commandLineEditors.TryGetValue(document, out IntPtr editor))
        {
            editor = GCHandle.ToIntPtr(GCHandle.Alloc(new CommandLineEditorState()));
            s_commandLineEditors.Add(document, editor);
        }
        return (CHcCmdLineEditor*)editor.ToPointer();
    }

    internal static unsafe CommandLineEditorState GetCommandLineEditorState(CHcCmdLineEditor* editor) =>
        editor == null ? null : (CommandLineEditorState)GCHandle.FromIntPtr(new IntPtr(editor)).Target;

    internal static unsafe CommandLineEditorState GetCommandLineInput(CHcCmdLineEditor* editor) => GetCommandLineEditorState(editor);

    internal static unsafe void ReplaceCommandLineInput(CHcCmdLineEditor* editor, string text)
    {
        CommandLineEditorState state = GetCommandLineEditorState(editor);
        state.Text = text ?? "";
        state.Position = state.SelectPosition = state.Text.Length;
        state.Editor?.changed(8);
    }

    internal static unsafe void SetCommandLineSelection(CHcCmdLineEditor* editor, int start, int end)
    {
        CommandLineEditorState state = GetCommandLineEditorState(editor);
        state.SelectPosition = Math.Max(0, Math.Min(start, state.Text.Length));
        state.Position = Math.Max(0, Math.Min(end, state.Text.Length));
        state.Editor?.changed(8);
    }

    /// <summary>Puts text in place of the selection (or at the caret); the caret goes after it.</summary>
    internal static unsafe void PasteCommandLineInput(CHcCmdLineEditor* editor, string text)
    {
        CommandLineEditorState state = GetCommandLineEditorState(editor);
        int from = Math.Min(state.Position, state.SelectPosition), to = Math.Max(state.Position, state.SelectPosition);
        state.Text = state.Text.Substring(0, from) + text + state.Text.Substring(to);
        state.Position = state.SelectPosition = from + text.Length;
        state.Editor?.changed(8);
    }

    /// <summary>A typed character: Enter (13) enters the input, Backspace (8) deletes, Escape (27) cancels, others are typed.</summary>
    internal static unsafe bool CommandLineChar(CHcCmdLineEditor* editor, uint charCode, uint repeat)
    {
        CommandLineEditorState state = GetCommandLineEditorState(editor);
        for (uint i = 0; i < Math.Max(repeat, 1u); i++)
        {
            if (charCode == 13)
                EnterCommandLineInput(state);
            else if (charCode == 27)
                CancelCommandLineInput(state);
            else if (charCode == 8)
                DeleteCommandLineInput(state, -1);
            else if (charCode >= 32)
                PasteCommandLineInput(editor, ((char)charCode).ToString());
            else
                return false;
        }
        state.Editor?.changed(8);
        return true;
    }

    /// <summary>A key press: Delete (46) deletes, Left/Right (37/39) and Home/End (36/35) move the caret.</summary>
    internal static unsafe bool CommandLineKeyDown(CHcCmdLineEditor* editor, uint keyCode, uint repeat)
    {
        CommandLineEditorState state = GetCommandLineEditorState(editor);
        for (uint i = 0; i < Math.Max(repeat, 1u); i++)
        {
            switch (keyCode)
            {
                case 46: DeleteCommandLineInput(state, 1); break;
                case 37: state.Position = state.SelectPosition = Math.Max(0, state.Position - 1); break;
                case 39: state.Position = state.SelectPosition = Math.Min(state.Text.Length, state.Position + 1); break;
                case 36: state.Position = state.SelectPosition = 0; break;
                case 35: state.Position = state.SelectPosition = state.Text.Length; break;
                default: return false;
            }
        }
        state.Editor?.changed(8);
        return true;
    }

    static void DeleteCommandLineInput(CommandLineEditorState state, int direction)
    {
        int from = Math.Min(state.Position, state.SelectPosition), to = Math.Max(state.Position, state.SelectPosition);
        if (from == to)
        {
            if (direction < 0 && from > 0)
                from--;
            else if (direction > 0 && to < state.Text.Length)
                to++;
        }
        state.Text = state.Text.Substring(0, from) + state.Text.Substring(to);
        state.Position = state.SelectPosition = from;
    }

    /// <summary>At the command prompt the input names a command to run; at a command's prompt it answers the prompt.</summary>
    static void EnterCommandLineInput(CommandLineEditorState state)
    {
        string input = state.Text;
        state.Text = "";
        state.Position = state.SelectPosition = 0;
        if (string.IsNullOrEmpty(state.Prompt))
        {
            if (input.Length > 0)
                RunCommand(state, input);
            return;
        }
        state.History.Add(state.Prompt + " " + input);
        state.Prompt = "";
        state.Editor?.changed(1);
    }

    static void CancelCommandLineInput(CommandLineEditorState state)
    {
        state.Text = "";
        state.Position = state.SelectPosition = 0;
        if (state.Prompt.Length > 0)
        {
            state.History.Add(state.Prompt + " *Cancel*");
            state.Prompt = "";
            state.Editor?.changed(1);
        }
    }

    static void RunCommand(CommandLineEditorState state, string command)
    {
        state.CurrentCommand = command;
        state.History.Add("Command: " + command);
        state.Editor?.changed(1);
    }

    internal static unsafe string GetCommandLinePrompt(CHcCmdLineEditor* editor) => GetCommandLineEditorState(editor)?.Prompt;

    internal static unsafe string GetCurrentCommandName(CHcCmdLineEditor* editor) => GetCommandLineEditorState(editor)?.CurrentCommand;

    internal static unsafe string[] GetCommandLineHistory(CHcCmdLineEditor* editor) =>
        GetCommandLineEditorState(editor)?.History.ToArray() ?? new string[0];

    /// <summary>Shows a prompt on the document's command line, as a command asking for input does.</summary>
    internal static unsafe void SetCommandLinePrompt(Document document, string prompt)
    {
        CommandLineEditorState state = GetCommandLineEditorState(GetCommandLineEditor(document));
        state.Prompt = prompt;
        state.Editor?.changed(8);
    }

    /// <summary>Runs a command in the active document: it becomes the running command and a history line.</summary>
    internal static unsafe void RunCommandInActiveDocument(string command)
    {
        Document document = CoreApplication.DocumentManager.MdiActiveDocument;
        if (document == null)
            return;
        RunCommand(GetCommandLineEditorState(GetCommandLineEditor(document)), command);
    }

    internal static unsafe CHcCmdLineEditorReactor* AddCmdLineEditorReactor(CHcCmdLineEditor* editor, CommandEditor commandEditor)
    {
        CommandLineEditorState state = GetCommandLineEditorState(editor);
        if (state != null)
            state.Editor = commandEditor;
        return (CHcCmdLineEditorReactor*)editor;
    }

    internal static unsafe void RemoveCmdLineEditorReactor(CHcCmdLineEditorReactor* reactor)
    {
        CommandLineEditorState state = GetCommandLineEditorState((CHcCmdLineEditor*)reactor);
        if (state != null)
            state.Editor = null;
    }
}
