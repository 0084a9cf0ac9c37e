using System.Collections.Generic;
using Solvania.Renvevel.ApplicationServices;
using CoreApplication = Solvania.Renvevel.ApplicationServices.Core.Application;

namespace Solvania.Renvevel.Windows.Data
{
    public sealed partial class CommandEditorManager
    {
        // One command editor for each document's native command-line editor.
        private readonly Dictionary<Document, CommandEditor> _editors = new Dictionary<Document, CommandEditor>();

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
                _activeCommandEditor = editor = new CommandEditor(Module1.GetCommandLineEditor(document));
                _editors.Add(document, editor);
                // A new editor shows as many prompt lines as CLIPROMPTLINES holds now.
                OnSysvarCLIPROMPTLINESChanged(this, null);
            }
            _activeCommandEditor = editor;
            return editor;
        }
    }
}
