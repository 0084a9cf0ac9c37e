/*
 * Drives the command line's data bindings through the host: each test adds its own drawings, runs
 * commands or sets prompts through Module1 and the UI bindings, raises the application's idle
 * before reading results, and closes what it opened. The tests share the host's document manager
 * and the CLIPROMPTLINES system variable, so those that change the variable set it back to 3 in a
 * finally block. Being in the "Host" collection, they do not run in parallel with the other host
 * tests.
 */
using System.Linq;
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.Windows.Data;
using Xunit;
using App = Solvania.Renvevel.ApplicationServices.Application;
using CoreApplication = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Tests.Bridge
{
    // The command line's data bindings: the active document's command editor, its prompt and
    // keywords, and its history, as the native command-line editor (stand-in) reports them.
    [Collection("Host")]
    public class CommandLineTests
    {
        /// <summary>
        /// Returns the command editor of whichever document is active once the drawing is added,
        /// which the tests take to be the new one.
        /// </summary>
        static CommandEditor OpenEditor(string drawing, out Document document)
        {
            document = CoreApplication.DocumentManager.Add(drawing);
            return App.UIBindings.CommandEditorManager.ActiveEditor;
        }

        [Fact]
        public void PromptKeywordsAreTheBracketedOptionsOfThePrompt()
        {
            PromptAndInput prompt = OpenEditor("Keywords.dwg", out Document document).PromptAndInput;

            // The keywords are the slash-separated words between the square brackets: the text up
            // to and including "[" is 23 characters, so KeywordsStringStart is 23, and
            // "Undo/Close/eXit" gives a length of 15.
            Module1.SetCommandLinePrompt(document, "Specify next point or [Undo/Close/eXit]:");
            Assert.Equal(new[] { "Undo", "Close", "eXit" }, prompt.PromptKeywords.ToArray());
            Assert.Equal("Specify next point or [Undo/Close/eXit]:", prompt.Prompt);
            Assert.Equal("Specify next point or [".Length, prompt.KeywordsStringStart);
            Assert.Equal("Undo/Close/eXit".Length, prompt.KeywordsStringLength);

            // A prompt with no brackets yields no keywords and a keywords length of 0.
            Module1.SetCommandLinePrompt(document, "Specify first point:");
            Assert.Empty(prompt.PromptKeywords);
            Assert.Equal(0, prompt.KeywordsStringLength);

            // A bracket that never closes, or a closing bracket before the opening one, yields no
            // keywords, while a single word in brackets is one keyword.
            Module1.SetCommandLinePrompt(document, "Unclosed [A/B:");
            Assert.Empty(prompt.PromptKeywords);
            Module1.SetCommandLinePrompt(document, "Reversed ]A/B[:");
            Assert.Empty(prompt.PromptKeywords);
            Module1.SetCommandLinePrompt(document, "One [Only]:");
            Assert.Equal(new[] { "Only" }, prompt.PromptKeywords.ToArray());

            // Executing the keyword echoes it after the prompt into the history; the cleared
            // keywords and that history line are checked after an idle pass.
            prompt.InputBuffer.ExecuteKeyword("Only");
            CoreApplication.RaiseIdle();
            Assert.Empty(prompt.PromptKeywords);
            Assert.Equal("One [Only]: Only", App.UIBindings.CommandEditorManager.ActiveEditor.History.Last().Command);
            CoreApplication.DocumentManager.Close(document);
        }

        [Fact]
        public void EachDocumentKeepsItsOwnCommandHistoryAndCurrentCommand()
        {
            CommandEditor first = OpenEditor("First.dwg", out Document firstDocument);
            // Each command runs in the document active at the time, so the first editor records
            // only _LINE and the second only _CIRCLE.
            App.UIBindings.Commands["_LINE"].Execute(null);
            CoreApplication.RaiseIdle();

            CommandEditor second = OpenEditor("Second.dwg", out Document secondDocument);
            App.UIBindings.Commands["_CIRCLE"].Execute(null);
            CoreApplication.RaiseIdle();

            Assert.NotSame(first, second);
            Assert.Equal(new[] { "Command: _LINE" }, first.History.Select(h => h.Command).ToArray());
            Assert.Equal("_LINE", first.CurrentCommand);
            Assert.Equal(new[] { "Command: _CIRCLE" }, second.History.Select(h => h.Command).ToArray());
            Assert.Equal("_CIRCLE", second.CurrentCommand);

            // Activating the first drawing again makes its existing editor the active one rather
            // than a new one.
            CoreApplication.DocumentManager.Activate(firstDocument);
            Assert.Same(first, App.UIBindings.CommandEditorManager.ActiveEditor);
            CoreApplication.DocumentManager.Close(secondDocument);
            CoreApplication.DocumentManager.Close(firstDocument);
        }

        [Fact]
        public void ThePromptHistoryShowsTheLastCliPromptLinesLines()
        {
            CommandEditor editor = OpenEditor("Prompt.dwg", out Document document);
            // With CLIPROMPTLINES at 3, the temporary history holds the last three of the four
            // commands and drops _LINE.
            foreach (string command in new[] { "_LINE", "_CIRCLE", "_ARC", "_MOVE" })
                App.UIBindings.Commands[command].Execute(null);
            CoreApplication.RaiseIdle();
            Assert.Equal(new[] { "Command: _CIRCLE", "Command: _ARC", "Command: _MOVE" }, editor.TemporaryHistory.Select(h => h.Command).ToArray());

            // Lowering the variable to 1 cuts the temporary history to the single latest line.
            CoreApplication.SetSystemVariable("CLIPROMPTLINES", (short)1);
            try
            {
                App.UIBindings.Commands["_COPY"].Execute(null);
                CoreApplication.RaiseIdle();
                Assert.Equal(new[] { "Command: _COPY" }, editor.TemporaryHistory.Select(h => h.Command).ToArray());
            }
            finally
            {
                CoreApplication.SetSystemVariable("CLIPROMPTLINES", (short)3);
                CoreApplication.DocumentManager.Close(document);
            }
        }

        [Fact]
        public void AnEditorShowsTheCurrentCliPromptLinesWhenItsDrawingBecomesActiveAgain()
        {
            CommandEditor first = OpenEditor("PromptFirst.dwg", out Document firstDocument);
            OpenEditor("PromptSecond.dwg", out Document secondDocument);
            // The variable changes while the second drawing is active, and the first editor's
            // temporary history follows the new value of 1 once its drawing is active again.
            CoreApplication.SetSystemVariable("CLIPROMPTLINES", (short)1);
            try
            {
                CoreApplication.DocumentManager.Activate(firstDocument);
                foreach (string command in new[] { "_LINE", "_CIRCLE" })
                    App.UIBindings.Commands[command].Execute(null);
                CoreApplication.RaiseIdle();
                Assert.Equal(new[] { "Command: _CIRCLE" }, first.TemporaryHistory.Select(h => h.Command).ToArray());
            }
            finally
            {
                CoreApplication.SetSystemVariable("CLIPROMPTLINES", (short)3);
                CoreApplication.DocumentManager.Close(secondDocument);
                CoreApplication.DocumentManager.Close(firstDocument);
            }
        }

        // The list the command line's hint finders read (they hold WPF images, so they do not load here).
        // Its names are the test's own: the host may have registered its commands before.
        [Fact]
        public void TheCompletionListHoldsTheNamesContainingTheInputThoseStartingWithItFirst()
        {
            // The command names are registered here so their matches are known; "prompt" matches
            // PromptCompletionTest at its start and CLIPROMPTLINES inside it, whatever the letter
            // case.
            foreach (string command in new[] { "PromptCompletionTest", "ClipCompletionTest" })
                Module1.RegisterCommand(command);
            // Renders each entry as its value and its underlying command, which is SETVAR for a
            // system variable and empty for a command; the list is disposed after reading.
            string[] Complete(string input, CommandCompletionType type)
            {
                using (var list = new AutoCompleteList(input, type))
                    return Enumerable.Range(0, list.Length).Select(i => list[i].Value + ":" + list[i].UnderlyingCommand).ToArray();
            }

            Assert.Equal(new[] { "PromptCompletionTest:", "CLIPROMPTLINES:SETVAR" }, Complete("prompt", CommandCompletionType.eSysvarFirst));
            // With "clip" both names start with the input, and eSysvarFirst puts the system
            // variable ahead of the command; the Command type leaves the variable out.
            Assert.Equal(new[] { "CLIPROMPTLINES:SETVAR", "ClipCompletionTest:" }, Complete("clip", CommandCompletionType.eSysvarFirst));
            Assert.Equal(new[] { "ClipCompletionTest:" }, Complete("clip", CommandCompletionType.Command));
        }
    }
}
