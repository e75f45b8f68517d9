/*
 * Two WCF message contracts describe a document upload. Their identifiers travel as SOAP headers,
 * and the Content stream is the only body member, which is what lets WCF send it as one binary
 * part. Each message owns its stream, so disposing the message also disposes the stream the caller
 * assigned.
 */
namespace Valrotra.QESSigner
{
    using System;
    using System.IO;
    using System.ServiceModel;

    /// <summary>
    /// Defines MTOM service content.
    /// Content includes a binary attachment.
    /// </summary>
    [MessageContract]
    public class MtomContent : IDisposable
    {
        #region Members

        /// <summary>
        /// Set on the first Dispose call, so later calls, including the finalizer's, do nothing and
        /// Content is disposed at most once.
        /// </summary>
        bool disposed = false;

        #endregion

        #region Public interface

        /// <summary>
        /// Document identifier.
        /// </summary>
        [MessageHeader(Namespace = "http://www.signer.example/QESSigner/MtomContentService/2020/04/14")]
        public string DocId { get; set; }

        /// <summary>
        /// The document contents.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.signer.example/QESSigner/MtomContentService/2020/04/14")]
        public Stream Content { get; set; }

        public void Dispose()
        {
            Dispose(true);
            // The explicit Dispose has already done the work, so the finalizer is not run.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // The stream is disposed only on an explicit Dispose. When called from the
                // finalizer, the stream may already have been finalized, so it is left alone.
                if (disposing)
                {
                    if (Content != null) Content.Dispose();
                }
                disposed = true;
            }
        }

        ~MtomContent()
        {
            this.Dispose(false);
        }

        #endregion
    }

    /// <summary>
    /// Defines MTOM service content.
    /// Content includes a binary attachment.
    /// </summary>
    [MessageContract]
    public class MtomSessionDocumentContent : IDisposable
    {
        #region Members

        /// <summary>
        /// Same role as in MtomContent: it makes repeated Dispose calls harmless.
        /// </summary>
        bool disposed = false;

        #endregion

        #region Public interface

        /// <summary>
        /// Session identifier.
        /// </summary>
        [MessageHeader(Namespace = "http://www.signer.example/QESSigner/MtomContentService/2020/04/14")]
        public string SessionId { get; set; }

        /// <summary>
        /// Document identifier.
        /// </summary>
        [MessageHeader(Namespace = "http://www.signer.example/QESSigner/MtomContentService/2020/04/14")]
        public string DocId { get; set; }

        /// <summary>
        /// The document contents.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.signer.example/QESSigner/MtomContentService/2020/04/14")]
        public Stream Content { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // This disposes the caller's stream, so the stream cannot be read once this
                    // message is disposed.
                    if (Content != null) Content.Dispose();
                }
                disposed = true;
            }
        }

        ~MtomSessionDocumentContent()
        {
            this.Dispose(false);
        }

        #endregion
    }
}
