using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Valrotra.QESSigner.Clients
{
    /// <summary>
    /// A client for accessing QESSigner's content service via its REST interface
    /// </summary>
    internal class CustomRestContentServiceClient : IRestContentService, IDisposable
    {
        private bool _disposed;
        private readonly HttpClient _httpClient;
        private readonly string _baseUrl;

        /// <summary>
        /// Initializes a new instance of the CustomRestContentServiceClient class.
        /// </summary>
        /// <param name="baseUrl">Content service URL, e.g. http://signer.example/REST/</param>
        public CustomRestContentServiceClient(Uri baseUrl)
        {
            if (baseUrl == null)
            {
                throw new ArgumentNullException(nameof(baseUrl));
            }

            _httpClient = new HttpClient();
            _baseUrl = baseUrl.ToString().TrimEnd('/');
        }

        /// <summary>
        /// Uploads a document with the specified document ID to QES Signer.
        /// </summary>
        /// <param name="docId">Unique document ID within the pool</param>
        /// <param name="content">Document content</param>
        public void SetDocumentContent(string docId, Stream content)
        {
            if (docId == null)
            {
                throw new ArgumentNullException(nameof(docId));
            }

            if (content == null)
            {
                throw new ArgumentNullException(nameof(content));
            }

            try
            {
                SetDocumentContentAsync(docId, content).GetAwaiter().GetResult();
            }
            catch (AggregateException x) when (x.InnerException != null)
            {
                throw x.InnerException;
            }
        }

        /// <summary>
        /// Downloads a document with the specified document ID from QES Signer.
        /// </summary>
        /// <param name="docId">Unique document ID within the pool</param>
        /// <returns>Document content</returns>
        public Stream GetDocumentContent(string docId)
        {
            if (docId == null)
            {
                throw new ArgumentNullException(nameof(docId));
            }

            try
            {
                return GetDocumentContentAsync(docId).GetAwaiter().GetResult();
            }
            catch (AggregateException x) when (x.InnerException != null)
            {
                throw x.InnerException;
            }
        }

        /// <summary>
        /// Uploads a document with the specified document ID to QES Signer.
        /// </summary>
        /// <param name="docId">Unique document ID within the pool</param>
        /// <param name="content">Document content</param>
        /// <returns>A task representing upload process</returns>
        public async Task SetDocumentContentAsync(string docId, Stream content)
        {
            if (docId == null)
            {
                throw new ArgumentNullException(nameof(docId));
            }

            if (content == null)
            {
                throw new ArgumentNullException(nameof(content));
            }

            string uploadDocumentUrl = $"{_baseUrl}/SetDocumentContent?docId={WebUtility.UrlEncode(docId)}";
            using (StreamContent streamContent = new StreamContent(content))
            using (HttpResponseMessage response = await _httpClient.PostAsync(uploadDocumentUrl, streamContent).ConfigureAwait(false))
            {
                if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Accepted)
                {
                    throw new HttpRequestException($"Invalid status code {response.StatusCode}.");
                }
            }
        }

        /// <summary>
        /// Downloads a document with the specified document ID from QES Signer.
        /// </summary>
        /// <param name="docId">Unique document ID within the pool</param>
        /// <returns>Asynchronous operation returning document content</returns>
        public async Task<Stream> GetDocumentContentAsync(string docId)
        {
            if (docId == null)
            {
                throw new ArgumentNullException(nameof(docId));
            }

            string downloadDocumentUrl = $"{_baseUrl}/GetDocumentContent?docId={WebUtility.UrlEncode(docId)}";
            return await _httpClient.GetStreamAsync(downloadDocumentUrl).ConfigureAwait(false);
        }

        /// <summary>
        /// Uploads a document with the specified signing session ID and document ID to QES Signer.
        /// </summary>
        /// <param name="sessionId">Signing session ID</param>
        /// <param name="docId">Unique document ID within the signing session</param>
        /// <param name="content">Document content</param>
        public void SetSessionDocumentContent(string sessionId, string docId, Stream content)
        {
            if (sessionId == null)
            {
                throw new ArgumentNullException(nameof(sessionId));
            }

            if (docId == null)
            {
                throw new ArgumentNullException(nameof(docId));
            }

            if (content == null)
            {
                throw new ArgumentNullException(nameof(content));
            }

            try
            {
                SetSessionDocumentContentAsync(sessionId, docId, content).GetAwaiter().GetResult();
            }
            catch (AggregateException x) when (x.InnerException != null)
            {
                throw x.InnerException;
            }
        }

        /// <summary>
        /// Downloads a document with the specified signing session ID and document ID from QES Signer.
        /// </summary>
        /// <param name="sessionId">Signing session ID</param>
        /// <param name="docId">Unique document ID within the signing session</param>
        /// <returns>Document content</returns>
        public Stream GetSessionDocumentContent(string sessionId, string docId)
        {
            if (sessionId == null)
            {
                throw new ArgumentNullException(nameof(sessionId));
            }

            if (docId == null)
            {
                throw new ArgumentNullException(nameof(docId));
            }

            try
            {
                return GetSessionDocumentContentAsync(sessionId, docId).GetAwaiter().GetResult();
            }
            catch (AggregateException x) when (x.InnerException != null)
            {
                throw x.InnerException;
            }
        }

        /// <summary>
        /// Uploads a document with the specified signing session ID and document ID to QES Signer.
        /// </summary>
        /// <param name="sessionId">Signing session ID</param>
        /// <param name="docId">Unique document ID within the signing session</param>
        /// <param name="content">Document content</param>
        /// <returns>A task representing upload process</returns>
        public async Task SetSessionDocumentContentAsync(string sessionId, string docId, Stream content)
        {
            if (sessionId == null)
            {
                throw new ArgumentNullException(nameof(sessionId));
            }

            if (docId == null)
            {
                throw new ArgumentNullException(nameof(docId));
            }

            if (content == null)
            {
                throw new ArgumentNullException(nameof(content));
            }

            string uploadDocumentUrl = $"{_baseUrl}/SetSessionDocumentContent?sessionId={WebUtility.UrlEncode(sessionId)}&docId={WebUtility.UrlEncode(docId)}";
            using (StreamContent streamContent = new StreamContent(content))
            using (HttpResponseMessage response = await _httpClient.PostAsync(uploadDocumentUrl, streamContent).ConfigureAwait(false))
            {
                if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.Accepted)
                {
                    throw new HttpRequestException($"Invalid status code {response.StatusCode}.");
                }
            }
        }

        /// <summary>
        /// Downloads a document with the specified signing session ID and document ID from QES Signer.
        /// </summary>
        /// <param name="sessionId">Signing session ID</param>
        /// <param name="docId">Unique document ID within the signing session</param>
        /// <returns>Asynchronous operation returning document content</returns>
        public async Task<Stream> GetSessionDocumentContentAsync(string sessionId, string docId)
        {
            if (sessionId == null)
            {
                throw new ArgumentNullException(nameof(sessionId));
            }

            if (docId == null)
            {
                throw new ArgumentNullException(nameof(docId));
            }

            string downloadDocumentUrl = $"{_baseUrl}/GetSessionDocumentContent?sessionId={WebUtility.UrlEncode(sessionId)}&docId={WebUtility.UrlEncode(docId)}";
            return await _httpClient.GetStreamAsync(downloadDocumentUrl).ConfigureAwait(false);
        }

        /// <summary>
        /// Release used resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Release used resources.
        /// </summary>
        /// <param name="disposing">A value indicating if the method was acitvated from Dispose() method or from finalizer.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _httpClient.Dispose();
                }

                _disposed = true;
            }
        }
    }
}
