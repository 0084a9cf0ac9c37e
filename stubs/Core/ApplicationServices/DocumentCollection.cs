// Stand-in for the host's document manager: the open documents, the active one, and the events it raises
// when the host (the stand-in program) opens, activates and closes documents.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Solvania.Renvevel.ApplicationServices
{
    public sealed class DocumentCollection : IEnumerable
    {
        private readonly List<Document> m_documents = new List<Document>();

        internal DocumentCollection()
        {
        }

        public int Count => m_documents.Count;

        public Document MdiActiveDocument { get; private set; }

        /// <summary>The document commands work on: the active one.</summary>
        public Document CurrentDocument => MdiActiveDocument;

        public event DocumentCollectionEventHandler DocumentCreateStarted;
        public event DocumentCollectionEventHandler DocumentCreated;
        public event DocumentCollectionEventHandler DocumentCreationCanceled;
        public event DocumentCollectionEventHandler DocumentBecameCurrent;
        public event DocumentCollectionEventHandler DocumentActivated;
        public event DocumentCollectionEventHandler DocumentToBeDestroyed;
        public event DocumentDestroyedEventHandler DocumentDestroyed;

        public IEnumerator GetEnumerator() => m_documents.GetEnumerator();

        /// <summary>Opens a document, as the host does, and makes it the active one.</summary>
        public Document Add(string name)
        {
            DocumentCreateStarted?.Invoke(this, new DocumentCollectionEventArgs(null));
            var document = new Document(name);
            m_documents.Add(document);
            DocumentCreated?.Invoke(this, new DocumentCollectionEventArgs(document));
            Activate(document);
            return document;
        }

        /// <summary>Makes an open document the active one.</summary>
        public void Activate(Document document)
        {
            if (!m_documents.Contains(document))
                throw new ArgumentException("the document is not open", nameof(document));
            MdiActiveDocument = document;
            DocumentBecameCurrent?.Invoke(this, new DocumentCollectionEventArgs(document));
            DocumentActivated?.Invoke(this, new DocumentCollectionEventArgs(document));
        }

        /// <summary>Closes a document; the last one opened before it becomes active.</summary>
        public void Close(Document document)
        {
            if (!m_documents.Contains(document))
                throw new ArgumentException("the document is not open", nameof(document));
            DocumentToBeDestroyed?.Invoke(this, new DocumentCollectionEventArgs(document));
            m_documents.Remove(document);
            document.Dispose();
            DocumentDestroyed?.Invoke(this, new DocumentDestroyedEventArgs(document.Name));
            if (MdiActiveDocument == document)
            {
                MdiActiveDocument = null;
                if (m_documents.Count > 0)
                    Activate(m_documents[m_documents.Count - 1]);
            }
        }
    }
}
