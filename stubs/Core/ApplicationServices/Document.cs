// Stand-in for the host's document: one open drawing, with its database and editor.
using System;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.ApplicationServices
{
    public sealed class Document : DisposableWrapper
    {
        private static long s_next;

        /// <summary>
        /// Each document's handle is a number from a static counter (1, 2, 3 and so on) rather than
        /// the host's native pointer, and its database is given the same handle.
        /// </summary>
        internal Document(string name)
            : base(new IntPtr(++s_next), false)
        {
            Name = name;
            Database = new Database(UnmanagedObject, false);
            Editor = new Editor(this);
        }

        public string Name { get; }

        public Database Database { get; }

        public Editor Editor { get; }

        public TransactionManager TransactionManager => Database.TransactionManager;

        /// <summary>Locks the document for a change from outside a command; the stand-in host runs one thread, so the lock holds nothing.</summary>
        public DocumentLock LockDocument() => new DocumentLock();

        public override string ToString() => Name;
    }

    public sealed class DocumentLock : IDisposable
    {
        internal DocumentLock()
        {
        }

        public void Dispose()
        {
        }
    }

    public class DocumentCollectionEventArgs : EventArgs
    {
        public DocumentCollectionEventArgs(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }

    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public class DocumentDestroyedEventArgs : EventArgs
    {
        public DocumentDestroyedEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }
    }

    public delegate void DocumentDestroyedEventHandler(object sender, DocumentDestroyedEventArgs e);
}
