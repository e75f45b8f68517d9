/*
 * Uploads and downloads a document's content for a signing session, picking the SOAP, MTOM or REST
 * transport from the service-type argument on each call. Every recognised case creates its own
 * client from the given WCF configuration and disposes it before the method returns, so no state
 * is kept between calls. Uploads read from a stream the caller owns. Downloads return a stream
 * that this class does not dispose.
 */
using Valrotra.DotnetCore.WcfUtils.Configuration;
using System;
using System.IO;

namespace Valrotra.QESSigner.Clients
{
    /// <summary>
    /// Proxy for invoking QESSigner's content service
    /// </summary>
    public static class ContentServiceProxy
    {
        /// <summary>
        /// Invokes SetSessionDocumentContent operation on QESSigner's content service
        /// </summary>
        /// <param name="wcfConfiguration">WCF configuration</param>
        /// <param name="serviceType">Type of the content service type to be used</param>
        /// <param name="sessionId">Signing session identifier</param>
        /// <param name="docId">Unique identification of a signed document within a signing session</param>
        /// <param name="content">Document content</param>
        public static void SetSessionDocumentContent(WcfConfiguration wcfConfiguration, ContentServiceType serviceType, string sessionId, string docId, Stream content)
        {
            switch (serviceType)
            {
                case ContentServiceType.SOAP:
                    using (DocumentManagerClient documentManager = new DocumentManagerClient(wcfConfiguration))
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The SOAP operation takes a byte array, so the whole stream is buffered
                        // in memory first, reading from its current position to the end; a
                        // 100-byte stream positioned at byte 10 sends 90 bytes.
                        content.CopyTo(ms);
                        documentManager.SetSessionDocumentContent(sessionId, docId, ms.ToArray());
                    }

                    break;

                case ContentServiceType.MTOM:
                    using (MtomContentServiceClient contentService = new MtomContentServiceClient(wcfConfiguration))
                    using (MtomSessionDocumentContent sessionDocumentContent = new MtomSessionDocumentContent())
                    {
                        try
                        {
                            sessionDocumentContent.SessionId = sessionId;
                            sessionDocumentContent.DocId = docId;
                            // The caller's stream is attached to the message as is, not copied
                            // into a buffer as in the SOAP case.
                            sessionDocumentContent.Content = content;

                            contentService.SetSessionDocumentContent(sessionDocumentContent);
                        }
                        finally
                        {
                            // Runs in the finally so that, even if the call throws, the message
                            // object no longer refers to the caller's stream when the using block
                            // disposes it.
                            sessionDocumentContent.Content = null;
                        }
                    }

                    break;

                case ContentServiceType.REST:
                    using (RestContentServiceClient contentService = new RestContentServiceClient(wcfConfiguration))
                    {
                        // REST hands the caller's stream straight to the client without buffering.
                        contentService.SetSessionDocumentContent(sessionId, docId, content);
                    }

                    break;

                default:
                    // An unrecognised value, such as an integer cast to the enum, throws before
                    // any client is created.
                    throw new Exception("Unknown content service type");
            }
        }

        /// <summary>
        /// Invokes GetSessionDocumentContent operation on QESSigner's content service
        /// </summary>
        /// <param name="wcfConfiguration">WCF configuration</param>
        /// <param name="serviceType">Type of the content service type to be used</param>
        /// <param name="sessionId">Signing session identifier</param>
        /// <param name="docId">Unique identification of a signed document within a signing session</param>
        /// <returns>Document content</returns>
        public static Stream GetSessionDocumentContent(WcfConfiguration wcfConfiguration, ContentServiceType serviceType, string sessionId, string docId)
        {
            // Every branch that does not throw assigns this before the switch ends.
            Stream result = null;
            switch (serviceType)
            {
                case ContentServiceType.SOAP:
                    using (DocumentManagerClient documentManager = new DocumentManagerClient(wcfConfiguration))
                    {
                        // The MemoryStream holds its own byte array, so it stays readable after
                        // the client is disposed.
                        result = new MemoryStream(documentManager.GetSessionDocumentContent(sessionId, docId));
                    }

                    break;

                case ContentServiceType.MTOM:
                    using (MtomContentServiceClient contentService = new MtomContentServiceClient(wcfConfiguration))
                    {
                        MtomSessionDocumentId id = new MtomSessionDocumentId();
                        id.SessionId = sessionId;
                        id.DocId = docId;
                        using (MtomContent content = contentService.GetSessionDocumentContent(id))
                        {
                            // The response stream is taken out and the property is cleared, so the
                            // MtomContent disposed at the end of this block no longer refers to
                            // the stream returned to the caller.
                            result = content.Content;
                            content.Content = null;
                        }
                    }

                    break;

                case ContentServiceType.REST:
                    using (RestContentServiceClient contentService = new RestContentServiceClient(wcfConfiguration))
                    {
                        // The stream comes straight from the REST client and is neither buffered
                        // nor copied here.
                        result = contentService.GetSessionDocumentContent(sessionId, docId);
                    }

                    break;

                default:
                    throw new Exception("Unknown content service type");
            }

            return result;
        }
    }
}
