using System.Collections.Generic;
using Solvania.Renvevel.ApplicationServices;
using CoreApplication = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Renvevel.Windows.Data
{
    public sealed partial class CommandEditorManager
    {
        // One command editor for each document's native command-line editor.
        private readonly Dictionary<Document, CommandEditor> _editors = new Dictionary<Document, CommandEditor>();

        // The variable whose changes the editors follow, kept for Cleanup: the bindings may have
        // disposed their variables by then.
        private SystemVariable _cliPromptLines;

        /// <summary>
        /// The command editor of the document (of the active document for null); null while no
        /// document is open.
        /// </summary>
        private unsafe CommandEditor GetCommandEditorByDoc(Document document)
        {
            if (document == null)
                document = CoreApplication.DocumentManager.MdiActiveDocument;
            if (document == null)
                return null;
            CommandEditor editor;
            if (!_editors.TryGetValue(document, out editor))
            {
                editor = new CommandEditor(Module1.GetCommandLineEditor(document));
                _editors.Add(document, editor);
            }
            if (editor != _activeCommandEditor)
            {
                // An editor that becomes active (a new one too) shows as many prompt lines as
                // CLIPROMPTLINES holds now.
                _activeCommandEditor = editor;
                OnSysvarCLIPROMPTLINESChanged(this, null);
            }
            return editor;
        }
    }
}
