// Stand-in for the CAD's native command-line editor: one per document, holding the prompt the
// command line shows, the history of the command line and the name of the running command. A
// command the host runs (gcedPostCommand) goes into the active document's history; the editor's
// reactor tells the managed CommandEditor what changed, as the native reactor does.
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
        CommandLineEditorState state = GetCommandLineEditorState(GetCommandLineEditor(document));
        state.CurrentCommand = command;
        state.History.Add("Command: " + command);
        state.Editor?.changed(1);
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
