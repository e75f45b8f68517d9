/*
 * The stand-in's session documents (IDocumentManager), kept in the sessions of the Store.
 */
using System.Collections.Generic;
using System.Linq;
using Valrotra.QESSigner;

namespace QESSignerServer
{
    internal class DocumentManagerService : IDocumentManager
    {
        private readonly Store _store;

        public DocumentManagerService(Store store)
        {
            _store = store;
        }

        public string CreateSessionDocument(string sessionId, string fileName, string contentType, string location) { return _store.Session(sessionId).AddDocument(fileName, contentType, location, null); }
        public void SetSessionDocumentContent(string sessionId, string docId, byte[] content) { Document(sessionId, docId).SetContent(content); }
        public byte[] GetSessionDocumentContent(string sessionId, string docId) { return Document(sessionId, docId).Content; }
        public void CopySessionDocumentContent(string srcSessionId, string srcDocId, string dstSessionId, string dstDocId) { Document(dstSessionId, dstDocId).SetContent(Document(srcSessionId, srcDocId).Content); }
        public bool SessionDocumentExists(string sessionId, string docId) { return _store.Session(sessionId).Documents.ContainsKey(docId); }
        public DocumentDetails GetSessionDocumentDetails(string sessionId, string docId) { return Document(sessionId, docId).Details; }
        /// <summary>
        /// The Document lookup runs first so that a document that does not exist fails here, before
        /// the removal, instead of the delete passing silently.
        /// </summary>
        public void DeleteSessionDocument(string sessionId, string docId) { Document(sessionId, docId); _store.Session(sessionId).Documents.Remove(docId); }
        public string[] GetSessionDocuments(string sessionId) { return _store.Session(sessionId).Documents.Keys.ToArray(); }
        public DocumentDetails[] GetSessionDocumentDetailsList(string sessionId) { return _store.Session(sessionId).Documents.Values.Select(d => d.Details).ToArray(); }
        public void SetSessionDocumentMetadata(string sessionId, string docId, DocumentMetadata metadata) { Document(sessionId, docId).Metadata[metadata.Name] = metadata; }
        public void SetSessionDocumentMetadataList(string sessionId, string docId, DocumentMetadata[] metadata) { foreach (DocumentMetadata m in metadata) SetSessionDocumentMetadata(sessionId, docId, m); }
        public DocumentMetadata GetSessionDocumentMetadata(string sessionId, string docId, string name) { return Document(sessionId, docId).Metadata.GetValueOrDefault(name); }
        public DocumentMetadata[] GetSessionDocumentMetadataList(string sessionId, string docId) { return Document(sessionId, docId).Metadata.Values.ToArray(); }

        private StoredDocument Document(string sessionId, string docId)
        {
            return _store.Session(sessionId).Document(docId);
        }
    }
}
