/*
 * The stand-in's state, in memory: the signing sessions with their metadata, documents, options
 * and pending two-step signatures, the crypto store's uploads by kind, and the initialized service
 * certificates. An unknown session or document throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valrotra.QESSigner;

namespace QESSignerServer
{
    internal class Store
    {
        private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
        private readonly TimeSpan _sessionLifetime;

        public Store(TimeSpan sessionLifetime)
        {
            _sessionLifetime = sessionLifetime;
        }

        /// <summary>
        /// Uploads of the crypto store, by kind (Certificate, TrustListNbuDz, ValidationSchema, ...).
        /// </summary>
        public Dictionary<string, List<Upload>> Uploads { get; } = new Dictionary<string, List<Upload>>();

        public List<string> ServiceCertificates { get; } = new List<string>();

        public string CreateSession()
        {
            string sessionId = Guid.NewGuid().ToString("N");
            _sessions[sessionId] = new Session();
            return sessionId;
        }

        public Session Session(string sessionId)
        {
            if (sessionId == null || !_sessions.TryGetValue(sessionId, out Session session))
            {
                throw new KeyNotFoundException($"Session {sessionId} does not exist");
            }

            return session;
        }

        public void DestroySession(string sessionId)
        {
            Session(sessionId);
            _sessions.Remove(sessionId);
        }

        /// <summary>
        /// Destroys the sessions older than the session lifetime and answers how many they were.
        /// </summary>
        public int DestroyExpiredSessions()
        {
            DateTime expiry = DateTime.UtcNow - _sessionLifetime;
            List<string> expired = _sessions.Where(s => s.Value.Created < expiry).Select(s => s.Key).ToList();
            expired.ForEach(s => _sessions.Remove(s));
            return expired.Count;
        }

        public void Add(string kind, byte[] data, string name = null, string description = null, string uri = null)
        {
            if (!Uploads.TryGetValue(kind, out List<Upload> uploads))
            {
                Uploads[kind] = uploads = new List<Upload>();
            }

            uploads.Add(new Upload { Data = data, Name = name, Description = description, Uri = uri });
        }

        /// <summary>
        /// The last upload of that kind, and of that name where one is given.
        /// </summary>
        public Upload Last(string kind, string name = null)
        {
            Upload upload = Uploads.GetValueOrDefault(kind)?.LastOrDefault(u => name == null || u.Name == name);
            return upload ?? throw new KeyNotFoundException($"No {kind} {name}".TrimEnd() + " was uploaded");
        }
    }

    internal class Upload
    {
        public byte[] Data { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Uri { get; set; }
    }

    internal class Session
    {
        public DateTime Created { get; } = DateTime.UtcNow;
        public Dictionary<string, SessionMetadata> Metadata { get; } = new Dictionary<string, SessionMetadata>();
        public Dictionary<string, StoredDocument> Documents { get; } = new Dictionary<string, StoredDocument>();
        /// <summary>
        /// What a two-step signing operation's Init would sign, by operation, until its Finish.
        /// </summary>
        public Dictionary<string, Document> Pending { get; } = new Dictionary<string, Document>();
        public XadesZepXmlOptions XadesZepXmlOptions { get; set; }
        public XadesZepPdfOptions XadesZepPdfOptions { get; set; }
        /// <summary>
        /// PAdES options by document (its DocId, else its Name).
        /// </summary>
        public Dictionary<string, PadesOptions> PadesOptions { get; } = new Dictionary<string, PadesOptions>();

        public string AddDocument(string name, string contentType, string location, byte[] content)
        {
            string docId = Guid.NewGuid().ToString("N");
            Documents[docId] = new StoredDocument { Details = new DocumentDetails { DocId = docId, Name = name, ContentType = contentType, Location = location } };
            Documents[docId].SetContent(content);
            return docId;
        }

        public StoredDocument Document(string docId)
        {
            if (docId == null || !Documents.TryGetValue(docId, out StoredDocument document))
            {
                throw new KeyNotFoundException($"Document {docId} does not exist");
            }

            return document;
        }
    }

    internal class StoredDocument
    {
        public DocumentDetails Details { get; set; }
        public byte[] Content { get; private set; }
        public Dictionary<string, DocumentMetadata> Metadata { get; } = new Dictionary<string, DocumentMetadata>();

        public void SetContent(byte[] content)
        {
            Content = content ?? new byte[0];
            Details.Size = Content.Length;
        }
    }
}
