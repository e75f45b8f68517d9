/*
 * One short example of the client library: configures the clients through one WcfConfiguration,
 * creates a session and a session document, uploads a file over REST, signs it by its DocId with
 * CAdES, fetches the signature over SOAP, validates it and destroys the session.
 */
using System;
using System.IO;
using System.ServiceModel;
using Valrotra.DotnetCore.WcfUtils.Configuration;
using Valrotra.QESSigner;
using Valrotra.QESSigner.Clients;

namespace QESSignerExample
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Two arguments are needed, the server's base URL and the file to sign. Any other
            // count prints the usage and exits with 2.
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: QESSignerExample SERVER_URL FILE");
                return 2;
            }

            // Cutting trailing slashes keeps a single slash before each service path. A URL ending
            // in "/" would otherwise give "//QESSigner.svc".
            string url = args[0].TrimEnd('/');
            // The one binding serves all three contracts. Lifting MaxReceivedMessageSize above
            // WCF's 65536-byte default lets responses carry whole documents.
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            WcfConfiguration configuration = new WcfConfiguration();
            configuration.SetEndpoint<IQESSigner>(binding, new EndpointAddress(url + "/QESSigner.svc"));
            configuration.SetEndpoint<IDocumentManager>(binding, new EndpointAddress(url + "/DocumentManager.svc"));
            configuration.SetEndpoint<IRestContentService>(binding, new EndpointAddress(url + "/REST"));

            // DocIdAndData asks for produced documents with a DocId as well as their data. The
            // signature download below reads the signature by that DocId.
            ResponseParams responseParams = new ResponseParams { DocumentOutputFormat = DocumentOutputFormat.DocIdAndData };
            using (QESSignerClient signer = new QESSignerClient(configuration))
            using (DocumentManagerClient documents = new DocumentManagerClient(configuration))
            {
                string sessionId = signer.SessionCreate(responseParams).Data.SessionId;
                Console.WriteLine($"Session: {sessionId}");
                // The session is created before the try, so the finally destroys only a session
                // that exists, even when a later step throws.
                try
                {
                    // Only the file name, not its path, names the document. Its content is
                    // uploaded in the next step.
                    string docId = documents.CreateSessionDocument(sessionId, Path.GetFileName(args[1]));
                    using (FileStream file = File.OpenRead(args[1]))
                    {
                        ContentServiceProxy.SetSessionDocumentContent(configuration, ContentServiceType.REST, sessionId, docId, file);
                    }

                    Console.WriteLine($"Document: {docId}, {documents.GetSessionDocumentDetails(sessionId, docId).Size} bytes uploaded over REST");

                    // The document is named by DocId alone, without data, so it refers to the
                    // content uploaded into the session.
                    SignedDocument signed = signer.SignCades(sessionId, new Document { DocId = docId }, null, false, false, false, null, null, null, responseParams).Data.SignedDocument;
                    MemoryStream signature = new MemoryStream();
                    using (Stream content = ContentServiceProxy.GetSessionDocumentContent(configuration, ContentServiceType.SOAP, sessionId, signed.ExternalSignature.DocId))
                    {
                        content.CopyTo(signature);
                    }

                    Console.WriteLine($"Signature: {signed.ExternalSignature.DocId}, {signature.Length} bytes fetched over SOAP");

                    // The signature is given by its downloaded bytes rather than its DocId, so
                    // validation checks what came over SOAP.
                    SignedDocument fetched = new SignedDocument { Document = new Document { DocId = docId }, ExternalSignature = new Document { Data = signature.ToArray() } };
                    // One signed document was sent, so the first response is taken, and the first
                    // signature's overall result is printed below.
                    ValidationResponse validation = signer.Validate(sessionId, fetched, null, null, null, responseParams).Data.ValidationResponses[0];
                    Console.WriteLine($"Validation: {validation.Signatures[0].OverallValidationResult.Type}");
                }
                finally
                {
                    signer.SessionDestroy(sessionId, responseParams);
                    Console.WriteLine($"Session {sessionId} destroyed");
                }
            }

            return 0;
        }
    }
}
