/*
 * Gives .NET callers a typed proxy for the IQESSigner WCF contract. Every public method passes its
 * arguments, unchanged and in the same order, to the inherited Channel and returns the server's
 * envelope as is, with no checks, conversion or caching on this side. The binding and endpoint
 * come either from a WcfConfiguration keyed by the contract type or straight from the caller. The
 * class has no fields, so the session id, the pairing of Init and Finish calls and any per-session
 * options all stay with the caller and the server, never in this object.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

using Valrotra.DotnetCore.WcfUtils.Configuration;
using Valrotra.QESSigner;

namespace Valrotra.QESSigner.Clients
{
    /// <summary>
    /// Deriving from ClientBase&lt;IQESSigner&gt; supplies the Channel property that each method
    /// calls, plus Open, Close, Abort and Dispose. Implementing IQESSigner lets callers hold the
    /// contract type and receive this proxy. As with any ClientBase, once a communication error
    /// moves the channel into the Faulted state, further calls on the same instance throw. Callers
    /// then need to Abort it and build a new client instead of retrying through it.
    /// </summary>
    public class QESSignerClient: ClientBase<IQESSigner>, IQESSigner
    {
        /// <summary>
        /// Both values are computed as constructor arguments, so they are read from the
        /// configuration once, when the client is built, and are looked up under the IQESSigner
        /// type argument.
        /// </summary>
        public QESSignerClient(WcfConfiguration wcfConfiguration)
                : base(wcfConfiguration.GetBinding<IQESSigner>(), wcfConfiguration.GetEndpointAddress<IQESSigner>())
        {
        }

        /// <summary>
        /// Takes a ready-made binding and address for callers that build them in code. The
        /// ClientBase constructor does not contact the server, so a mismatch only shows when the
        /// channel is first opened or used.
        /// </summary>
        public QESSignerClient(Binding binding, EndpointAddress remoteAddress)
                : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Like every method here, the call is synchronous: it blocks until the reply arrives or
        /// the binding's send timeout expires. The first use of Channel opens the client if Open
        /// was not called earlier. This operation needs no session id.
        /// </summary>
        public GetServiceStatusEnvelope GetServiceStatus(ResponseParams responseParams) { return Channel.GetServiceStatus(responseParams); }
        /// <summary>
        /// The envelope is returned untouched, whatever it contains. A SOAP fault from the server
        /// surfaces as an exception thrown from this call instead of as a return value.
        /// </summary>
        public GetDefaultSigningProfileEnvelope GetDefaultSigningProfile(ResponseParams responseParams) { return Channel.GetDefaultSigningProfile(responseParams); }
        /// <summary>
        /// contextPassword is optional, and when it is omitted null is what reaches the channel. C#
        /// fills the default in at the call site, so callers compiled against this signature keep
        /// sending null. Unlike most methods, responseParams is not the last parameter here.
        /// </summary>
        public VoidEnvelope InitializeServiceCertificate(string name, string password, ResponseParams responseParams, string contextPassword = null) { return Channel.InitializeServiceCertificate(name, password, responseParams, contextPassword); }
        /// <summary>
        /// The issuer certificate travels as PEM text in a plain string and is forwarded as given,
        /// with no parsing on this side.
        /// </summary>
        public GetResponseSigningCertificateEnvelope GetResponseSigningCertificate(string pemIssuerCertificate, ResponseParams responseParams) { return Channel.GetResponseSigningCertificate(pemIssuerCertificate, responseParams); }

        /// <summary>
        /// No session id goes in. Every session-scoped method below takes the string sessionId as
        /// its first argument, and this class stores none, so the caller must keep the id it uses
        /// and pass it explicitly to each later call.
        /// </summary>
        public SessionCreateEnvelope SessionCreate(ResponseParams responseParams) { return Channel.SessionCreate(responseParams); }
        /// <summary>
        /// The id is forwarded as given. A successful call is an ordinary service operation and
        /// leaves the WCF channel open, so the same proxy can go on to create another session.
        /// </summary>
        public VoidEnvelope SessionDestroy(string sessionId, ResponseParams responseParams) { return Channel.SessionDestroy(sessionId, responseParams); }
        /// <summary>
        /// Takes no session id and returns its own envelope type rather than VoidEnvelope, unlike
        /// SessionDestroy above.
        /// </summary>
        public SessionDestroyExpiredEnvelope SessionDestroyExpired(ResponseParams responseParams) { return Channel.SessionDestroyExpired(responseParams); }
        /// <summary>
        /// SessionSetMetadata sends one SessionMetadata item per round trip, while
        /// SessionSetMetadataList below sends an array in one call. Both return VoidEnvelope, so no
        /// stored values come back from either.
        /// </summary>
        public VoidEnvelope SessionSetMetadata(string sessionId, SessionMetadata metadata, ResponseParams responseParams) { return Channel.SessionSetMetadata(sessionId, metadata, responseParams); }
        /// <summary>
        /// The array is serialized as given, so duplicate entries or an empty array are passed on
        /// unchanged, and how they are handled is decided on the server.
        /// </summary>
        public VoidEnvelope SessionSetMetadataList(string sessionId, SessionMetadata[] metadata, ResponseParams responseParams) { return Channel.SessionSetMetadataList(sessionId, metadata, responseParams); }
        /// <summary>
        /// Reads one entry selected by the name string. SessionGetMetadataList below takes no name
        /// and returns its own list envelope.
        /// </summary>
        public SessionGetMetadataEnvelope SessionGetMetadata(string sessionId, string name, ResponseParams responseParams) { return Channel.SessionGetMetadata(sessionId, name, responseParams); }
        public SessionGetMetadataListEnvelope SessionGetMetadataList(string sessionId, ResponseParams responseParams) { return Channel.SessionGetMetadataList(sessionId, responseParams); }

        /// <summary>
        /// Each trust-list operation comes as a DZ and a TSL pair with identical parameters. None
        /// of them takes a session id, only responseParams.
        /// </summary>
        public TrustListGetDetailsEnvelope TrustListGetDetailsDZ(ResponseParams responseParams) { return Channel.TrustListGetDetailsDZ(responseParams); }
        public TrustListGetDetailsEnvelope TrustListGetDetailsTSL(ResponseParams responseParams) { return Channel.TrustListGetDetailsTSL(responseParams); }
        public VoidEnvelope TrustListValidateDz(ResponseParams responseParams) { return Channel.TrustListValidateDz(responseParams); }
        public VoidEnvelope TrustListValidateTsl(ResponseParams responseParams) { return Channel.TrustListValidateTsl(responseParams); }
        /// <summary>
        /// Both update calls return VoidEnvelope. The proxy adds no retry, so a timed-out update
        /// reaches the caller as a TimeoutException, and any retry is the caller's choice.
        /// </summary>
        public VoidEnvelope TrustListUpdateDz(ResponseParams responseParams) { return Channel.TrustListUpdateDz(responseParams); }
        public VoidEnvelope TrustListUpdateTsl(ResponseParams responseParams) { return Channel.TrustListUpdateTsl(responseParams); }

        /// <summary>
        /// validationTime is nullable and is forwarded as null when the caller has none; it is not
        /// replaced by the local clock here. signatureId is a plain string, with no check that it
        /// names a signature inside signedDocument.
        /// </summary>
        public ValidateEnvelope Validate(string sessionId, SignedDocument signedDocument, SigningProfile profile, string signatureId, DateTime? validationTime, ResponseParams responseParams) { return Channel.Validate(sessionId, signedDocument, profile, signatureId, validationTime, responseParams); }
        /// <summary>
        /// Same shape as Validate, except that the profile is typed as EidasSigningProfile instead
        /// of SigningProfile. That swap is the only difference in this parameter list.
        /// </summary>
        public ValidateEnvelope EidasValidate(string sessionId, SignedDocument signedDocument, EidasSigningProfile profile, string signatureId, DateTime? validationTime, ResponseParams responseParams) { return Channel.EidasValidate(sessionId, signedDocument, profile, signatureId, validationTime, responseParams); }
        /// <summary>
        /// The certificate travels as a Document, not as a PEM string like pemIssuerCertificate and
        /// pemCert elsewhere. There is no signatureId because no signed document is sent.
        /// </summary>
        public ValidateCertificateEnvelope ValidateCertificate(string sessionId, Document certificate, SigningProfile profile, DateTime? validationTime, ResponseParams responseParams) { return Channel.ValidateCertificate(sessionId, certificate, profile, validationTime, responseParams); }
        public ValidateCertificateEnvelope EidasValidateCertificate(string sessionId, Document certificate, EidasSigningProfile profile, DateTime? validationTime, ResponseParams responseParams) { return Channel.EidasValidateCertificate(sessionId, certificate, profile, validationTime, responseParams); }

        /// <summary>
        /// The plain and Eidas info calls have identical parameter lists. Only the operation name
        /// differs, so choosing the wrong one compiles and sends the other operation.
        /// </summary>
        public GetDocumentInfoEnvelope GetTimeStampDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Channel.GetTimeStampDocumentInfo(sessionId, document, responseParams); }
        public GetDocumentInfoEnvelope EidasGetTimeStampDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Channel.EidasGetTimeStampDocumentInfo(sessionId, document, responseParams); }
        /// <summary>
        /// page is an int forwarded without a range check on this side, so a negative or too large
        /// page number reaches the server as given.
        /// </summary>
        public GetDocumentPageEnvelope GetTimeStampDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Channel.GetTimeStampDocumentPage(sessionId, document, page, responseParams); }
        public GetDocumentPageEnvelope EidasGetTimeStampDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Channel.EidasGetTimeStampDocumentPage(sessionId, document, page, responseParams); }
        /// <summary>
        /// Accepts several documents and an array of ProvingData in one request. The client does
        /// not check that the two arrays have matching lengths or that either is non-empty.
        /// </summary>
        public TimeStampEnvelope TimeStampDocument(string sessionId, Document[] documents, SigningProfile profile, ProvingData[] provingData, OutputFormat outputFormat, ResponseParams responseParams) { return Channel.TimeStampDocument(sessionId, documents, profile, provingData, outputFormat, responseParams); }
        public TimeStampEnvelope EidasTimeStampDocument(string sessionId, Document[] documents, EidasSigningProfile profile, ProvingData[] provingData, OutputFormat outputFormat, ResponseParams responseParams) { return Channel.EidasTimeStampDocument(sessionId, documents, profile, provingData, outputFormat, responseParams); }
        /// <summary>
        /// Adds to an existing SignedDocument. This client does not update signedDocument from the
        /// reply, so to chain further calls the caller has to take whatever the returned envelope
        /// carries.
        /// </summary>
        public TimeStampEnvelope AddDocumentTimeStamp(string sessionId, SignedDocument signedDocument, Document[] documents, string timestampId, SigningProfile profile, ProvingData[] provingData, ResponseParams responseParams) { return Channel.AddDocumentTimeStamp(sessionId, signedDocument, documents, timestampId, profile, provingData, responseParams); }
        public TimeStampEnvelope EidasAddDocumentTimeStamp(string sessionId, SignedDocument signedDocument, Document[] documents, string timestampId, EidasSigningProfile profile, ProvingData[] provingData, ResponseParams responseParams) { return Channel.EidasAddDocumentTimeStamp(sessionId, signedDocument, documents, timestampId, profile, provingData, responseParams); }
        /// <summary>
        /// Unlike TimeStampDocument, this takes a single Document, no proving data and no output
        /// format, and it returns a GetTimeStampEnvelope.
        /// </summary>
        public GetTimeStampEnvelope GetTimeStamp(string sessionId, Document document, SigningProfile profile, ResponseParams responseParams) { return Channel.GetTimeStamp(sessionId, document, profile, responseParams); }
        public GetTimeStampEnvelope EidasGetTimeStamp(string sessionId, Document document, EidasSigningProfile profile, ResponseParams responseParams) { return Channel.EidasGetTimeStamp(sessionId, document, profile, responseParams); }
        /// <summary>
        /// AddTimeStamp, AddArchiveTimeStamp and AddCompleteValidationInfo share one parameter list
        /// (session id, signed document, profile, signatureId), and each returns its own envelope
        /// type. Each is a separate round trip, and signedDocument is never modified here between
        /// calls.
        /// </summary>
        public AddTimeStampEnvelope AddTimeStamp(string sessionId, SignedDocument signedDocument, SigningProfile profile, string signatureId, ResponseParams responseParams) { return Channel.AddTimeStamp(sessionId, signedDocument, profile, signatureId, responseParams); }
        public AddTimeStampEnvelope EidasAddTimeStamp(string sessionId, SignedDocument signedDocument, EidasSigningProfile profile, string signatureId, ResponseParams responseParams) { return Channel.EidasAddTimeStamp(sessionId, signedDocument, profile, signatureId, responseParams); }
        public AddArchiveTimeStampEnvelope AddArchiveTimeStamp(string sessionId, SignedDocument signedDocument, SigningProfile profile, string signatureId, ResponseParams responseParams) { return Channel.AddArchiveTimeStamp(sessionId, signedDocument, profile, signatureId, responseParams); }
        public AddArchiveTimeStampEnvelope EidasAddArchiveTimeStamp(string sessionId, SignedDocument signedDocument, EidasSigningProfile profile, string signatureId, ResponseParams responseParams) { return Channel.EidasAddArchiveTimeStamp(sessionId, signedDocument, profile, signatureId, responseParams); }
        /// <summary>
        /// Like the other Add calls, this exists in a plain and an Eidas form that differ only in
        /// the profile type.
        /// </summary>
        public AddCompleteValidationInfoEnvelope AddCompleteValidationInfo(string sessionId, SignedDocument signedDocument, SigningProfile profile, string signatureId, ResponseParams responseParams) { return Channel.AddCompleteValidationInfo(sessionId, signedDocument, profile, signatureId, responseParams); }
        public AddCompleteValidationInfoEnvelope EidasAddCompleteValidationInfo(string sessionId, SignedDocument signedDocument, EidasSigningProfile profile, string signatureId, ResponseParams responseParams) { return Channel.EidasAddCompleteValidationInfo(sessionId, signedDocument, profile, signatureId, responseParams); }

        /// <summary>
        /// Takes only a SignedDocument and no profile, so it sits outside the SigningProfile and
        /// EidasSigningProfile split used by the format-specific calls.
        /// </summary>
        public GetContainerInfoEnvelope GetContainerInfo(string sessionId, SignedDocument signedDocument, ResponseParams responseParams) { return Channel.GetContainerInfo(sessionId, signedDocument, responseParams); }
        /// <summary>
        /// Sends a plain Document. There is no Eidas variant of this operation in the contract.
        /// </summary>
        public GuessDocumentContentTypeEnvelope GuessDocumentContentType(string sessionId, Document document, ResponseParams responseParams) { return Channel.GuessDocumentContentType(sessionId, document, responseParams); }
        /// <summary>
        /// The plain and Eidas analyse calls have identical parameters; only the operation invoked
        /// differs.
        /// </summary>
        public AnalyseSignedDocumentEnvelope AnalyseSignedDocument(string sessionId, SignedDocument signedDocument, ResponseParams responseParams) { return Channel.AnalyseSignedDocument(sessionId, signedDocument, responseParams); }
        public AnalyseSignedDocumentEnvelope EidasAnalyseSignedDocument(string sessionId, SignedDocument signedDocument, ResponseParams responseParams) { return Channel.EidasAnalyseSignedDocument(sessionId, signedDocument, responseParams); }
        /// <summary>
        /// hashAlgOid and hashAlgDSId are forwarded as a string and a raw byte array. The proxy
        /// does not derive one from the other or check that they agree.
        /// </summary>
        public IdentifySignaturesEnvelope IdentifySignatures(string sessionId, SignedDocument signedDocument, string hashAlgOid, byte[] hashAlgDSId, ResponseParams responseParams) { return Channel.IdentifySignatures(sessionId, signedDocument, hashAlgOid, hashAlgDSId, responseParams); }
        public IdentifySignaturesEnvelope EidasIdentifySignatures(string sessionId, SignedDocument signedDocument, string hashAlgOid, byte[] hashAlgDSId, ResponseParams responseParams) { return Channel.EidasIdentifySignatures(sessionId, signedDocument, hashAlgOid, hashAlgDSId, responseParams); }
        /// <summary>
        /// signatureIds is an array, so several signatures can be named in one call. Whatever array
        /// is given, empty included, is forwarded unchanged.
        /// </summary>
        public RemoveSignatureEnvelope RemoveSignature(string sessionId, SignedDocument signedDocument, string[] signatureIds, ResponseParams responseParams) { return Channel.RemoveSignature(sessionId, signedDocument, signatureIds, responseParams); }
        public RemoveSignatureEnvelope EidasRemoveSignature(string sessionId, SignedDocument signedDocument, string[] signatureIds, ResponseParams responseParams) { return Channel.EidasRemoveSignature(sessionId, signedDocument, signatureIds, responseParams); }
        /// <summary>
        /// outputFormat is a ConvertDocumentOutputFormat, a separate type from the OutputFormat
        /// taken by TimeStampDocument, so the two cannot be mixed up at compile time.
        /// </summary>
        public ConvertDocumentEnvelope ConvertDocument(string sessionId, Document document, ConvertDocumentOutputFormat outputFormat, ResponseParams responseParams) { return Channel.ConvertDocument(sessionId, document, outputFormat, responseParams); }
        /// <summary>
        /// Accepts arrays of both signed and plain documents but returns only a VoidEnvelope.
        /// </summary>
        public VoidEnvelope GetProvingData(string sessionId, SignedDocument[] signedDocuments, Document[] documents, ResponseParams responseParams) { return Channel.GetProvingData(sessionId, signedDocuments, documents, responseParams); }
        /// <summary>
        /// fileName, the documents and namingConvention are all forwarded. The archive is built on
        /// the far side of the channel, not in this process.
        /// </summary>
        public CreateZipEnvelope CreateZip(string sessionId, string fileName, Document[] documents, ZipNamingConvention namingConvention, ResponseParams responseParams) { return Channel.CreateZip(sessionId, fileName, documents, namingConvention, responseParams); }

        /// <summary>
        /// Seven arguments describe the container: the XML data as a Document, identifier and
        /// version strings, two schema names and a SchemaReferenceType. They are forwarded in this
        /// order. Both schema names are plain strings, so swapping validationSchemaName and
        /// tranformationSchemaName compiles without warning.
        /// </summary>
        public XmlDataContainerCreateEnvelope XmlDataContainerCreate(string sessionId, Document xmlData, string xmlDataIdentifier, string xmlDataVersion, string validationSchemaName, string tranformationSchemaName, SchemaReferenceType schemaReference, ResponseParams responseParams) { return Channel.XmlDataContainerCreate(sessionId, xmlData, xmlDataIdentifier, xmlDataVersion, validationSchemaName, tranformationSchemaName, schemaReference, responseParams); }
        /// <summary>
        /// fileName is optional and comes after responseParams. When it is omitted, null is
        /// forwarded.
        /// </summary>
        public XmlDataContainerEncodeEnvelope XmlDataContainerEncode(string sessionId, XmlDataContainer xmlDataContainer, ResponseParams responseParams, string fileName = null) { return Channel.XmlDataContainerEncode(sessionId, xmlDataContainer, responseParams, fileName); }
        [OperationContract]
        [FaultContract(typeof(QESSignerFault))]
        public XmlDataContainerParseEnvelope XmlDataContainerParse(string sessionId, Document document, ResponseParams responseParams) { return Channel.XmlDataContainerParse(sessionId, document, responseParams); }


        /// <summary>
        /// The CAdES group sets the pattern repeated for the formats below: info and page calls, a
        /// one-step sign, an Init and Finish pair for two-step signing, and the same three forms
        /// for adding a signature to an existing document.
        /// </summary>
        public GetDocumentInfoEnvelope GetCadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Channel.GetCadesDocumentInfo(sessionId, document, responseParams); }
        public GetDocumentInfoEnvelope EidasGetCadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Channel.EidasGetCadesDocumentInfo(sessionId, document, responseParams); }
        public GetDocumentPageEnvelope GetCadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Channel.GetCadesDocumentPage(sessionId, document, page, responseParams); }
        public GetDocumentPageEnvelope EidasGetCadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Channel.EidasGetCadesDocumentPage(sessionId, document, page, responseParams); }
        /// <summary>
        /// The plain one-step form takes one Document, one ProvingData and the checkDocumentFormat
        /// flag. outputFormat is an ESFormat, and CadesOptions is forwarded untouched.
        /// </summary>
        public SignEnvelope SignCades(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, ESFormat outputFormat, CadesOptions options, ResponseParams responseParams) { return Channel.SignCades(sessionId, document, profile, addPolicyReference, addTimeStamp, checkDocumentFormat, provingData, outputFormat, options, responseParams); }
        /// <summary>
        /// The Eidas form takes arrays of documents and proving data and has no checkDocumentFormat
        /// flag. Code that switches between the two forms must therefore reshape those arguments,
        /// not just swap the profile type.
        /// </summary>
        public SignEnvelope EidasSignCades(string sessionId, Document[] documents, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData[] provingData, ESFormat outputFormat, CadesOptions options, ResponseParams responseParams) { return Channel.EidasSignCades(sessionId, documents, profile, addPolicyReference, addTimeStamp, provingData, outputFormat, options, responseParams); }
        /// <summary>
        /// Init takes no ProvingData but adds pemCert, a certificate as PEM text. The signature
        /// itself is sent later to SignCadesFinish as a string, so it is produced outside this
        /// call.
        /// </summary>
        public SignInitEnvelope SignCadesInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ESFormat outputFormat, CadesOptions options, string pemCert, ResponseParams responseParams) { return Channel.SignCadesInit(sessionId, document, profile, addPolicyReference, addTimeStamp, checkDocumentFormat, outputFormat, options, pemCert, responseParams); }
        public SignInitEnvelope EidasSignCadesInit(string sessionId, Document[] documents, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ESFormat outputFormat, CadesOptions options, string pemCert, ResponseParams responseParams) { return Channel.EidasSignCadesInit(sessionId, documents, profile, addPolicyReference, addTimeStamp, outputFormat, options, pemCert, responseParams); }
        /// <summary>
        /// Finish carries only the session id and the signature string, none of the Init arguments.
        /// The session id is the only argument it shares with the matching Init call, so both must
        /// be sent with the same id.
        /// </summary>
        public SignFinishEnvelope SignCadesFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.SignCadesFinish(sessionId, signature, responseParams); }
        public SignFinishEnvelope EidasSignCadesFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.EidasSignCadesFinish(sessionId, signature, responseParams); }
        /// <summary>
        /// Takes an existing SignedDocument instead of a Document and has no outputFormat, unlike
        /// SignCades.
        /// </summary>
        public SignEnvelope AddCadesSignature(string sessionId, SignedDocument signedDocument, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, CadesOptions options, ResponseParams responseParams) { return Channel.AddCadesSignature(sessionId, signedDocument, profile, addPolicyReference, addTimeStamp, checkDocumentFormat, provingData, options, responseParams);}
        /// <summary>
        /// The Eidas add form also sends the documents array and a signatureId, neither of which
        /// the plain add form takes.
        /// </summary>
        public SignEnvelope EidasAddCadesSignature(string sessionId, SignedDocument signedDocument, Document[] documents, string signatureId, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData[] provingData, CadesOptions options, ResponseParams responseParams) { return Channel.EidasAddCadesSignature(sessionId, signedDocument, documents, signatureId, profile, addPolicyReference, addTimeStamp, provingData, options, responseParams); }
        /// <summary>
        /// As with SignCadesInit, ProvingData is dropped in favour of pemCert, and the finishing
        /// call takes only the session id and signature.
        /// </summary>
        public SignInitEnvelope AddCadesSignatureInit(string sessionId, SignedDocument signedDocument, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, CadesOptions options, string pemCert, ResponseParams responseParams) { return Channel.AddCadesSignatureInit(sessionId, signedDocument, profile, addPolicyReference, addTimeStamp, checkDocumentFormat, options, pemCert, responseParams);}
        public SignInitEnvelope EidasAddCadesSignatureInit(string sessionId, SignedDocument signedDocument, Document[] documents, string signatureId, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, CadesOptions options, string pemCert, ResponseParams responseParams) { return Channel.EidasAddCadesSignatureInit(sessionId, signedDocument, documents, signatureId, profile, addPolicyReference, addTimeStamp, options, pemCert, responseParams);}
        public SignFinishEnvelope AddCadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.AddCadesSignatureFinish(sessionId, signature, responseParams); }
        public SignFinishEnvelope EidasAddCadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.EidasAddCadesSignatureFinish(sessionId, signature, responseParams); }


        /// <summary>
        /// XAdES ZEP XML options go through this session-scoped setter and getter. The ZEP XML sign
        /// calls below take no options argument, so any such options have to be set on the session
        /// before those calls.
        /// </summary>
        public VoidEnvelope SetXadesZepXmlOptions(string sessionId, XadesZepXmlOptions options, ResponseParams responseParams) { return Channel.SetXadesZepXmlOptions(sessionId, options, responseParams); }
        public GetXadesZepXmlOptionsEnvelope GetXadesZepXmlOptions(string sessionId, ResponseParams responseParams) { return Channel.GetXadesZepXmlOptions(sessionId, responseParams); }

        /// <summary>
        /// Neither these info and page calls nor any other XAdES ZEP operation has an Eidas twin in
        /// the contract.
        /// </summary>
        public GetDocumentInfoEnvelope GetXadesZepXmlDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Channel.GetXadesZepXmlDocumentInfo(sessionId, document, responseParams); }
        public GetDocumentPageEnvelope GetXadesZepXmlDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Channel.GetXadesZepXmlDocumentPage(sessionId, document, page, responseParams); }
        
        /// <summary>
        /// One-step ZEP XML signing takes a single Document and a single ProvingData, with no
        /// outputFormat and no options argument.
        /// </summary>
        public SignEnvelope SignXadesZepXml(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, ResponseParams responseParams) { return Channel.SignXadesZepXml(sessionId, document, profile, addPolicyReference, addTimeStamp, checkDocumentFormat, provingData, responseParams); }
        /// <summary>
        /// pemCert replaces provingData in the Init form, matching the CAdES and PAdES two-step
        /// methods.
        /// </summary>
        public SignInitEnvelope SignXadesZepXmlInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, string pemCert, ResponseParams responseParams) { return Channel.SignXadesZepXmlInit(sessionId, document, profile, addPolicyReference, addTimeStamp, checkDocumentFormat, pemCert, responseParams); }
        /// <summary>
        /// Same Finish shape as every other two-step method: only the session id and the signature
        /// string.
        /// </summary>
        public SignFinishEnvelope SignXadesZepXmlFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.SignXadesZepXmlFinish(sessionId, signature, responseParams); }

        /// <summary>
        /// The ZEP PDF options pair mirrors the XML pair, with its own options and envelope types.
        /// </summary>
        public VoidEnvelope SetXadesZepPdfOptions(string sessionId, XadesZepPdfOptions options, ResponseParams responseParams) { return Channel.SetXadesZepPdfOptions(sessionId, options, responseParams); }
        public GetXadesZepPdfOptionsEnvelope GetXadesZepPdfOptions(string sessionId, ResponseParams responseParams) { return Channel.GetXadesZepPdfOptions(sessionId, responseParams); }
        
        public GetDocumentInfoEnvelope GetXadesZepPdfDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Channel.GetXadesZepPdfDocumentInfo(sessionId, document, responseParams); }
        public GetDocumentPageEnvelope GetXadesZepPdfDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Channel.GetXadesZepPdfDocumentPage(sessionId, document, page, responseParams); }
        
        /// <summary>
        /// Same parameter list as SignXadesZepXml. Only the operation name tells the server which
        /// ZEP variant is meant, so calling the wrong one compiles and sends the other operation.
        /// </summary>
        public SignEnvelope SignXadesZepPdf(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, ResponseParams responseParams) { return Channel.SignXadesZepPdf(sessionId, document, profile, addPolicyReference, addTimeStamp, checkDocumentFormat, provingData, responseParams); }
        public SignInitEnvelope SignXadesZepPdfInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, string pemCert, ResponseParams responseParams) { return Channel.SignXadesZepPdfInit(sessionId, document, profile, addPolicyReference, addTimeStamp, checkDocumentFormat, pemCert, responseParams); }
        public SignFinishEnvelope SignXadesZepPdfFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.SignXadesZepPdfFinish(sessionId, signature, responseParams); }
        
        /// <summary>
        /// A single AddXadesZepSignature, with no XML or PDF in its name, serves both ZEP variants
        /// and takes the existing SignedDocument.
        /// </summary>
        public SignEnvelope AddXadesZepSignature(string sessionId, SignedDocument signedDocument, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, ResponseParams responseParams) { return Channel.AddXadesZepSignature(sessionId, signedDocument, profile, addPolicyReference, addTimeStamp, checkDocumentFormat, provingData, responseParams); }
        public SignInitEnvelope AddXadesZepSignatureInit(string sessionId, SignedDocument signedDocument, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, string pemCert, ResponseParams responseParams) { return Channel.AddXadesZepSignatureInit(sessionId, signedDocument, profile, addPolicyReference, addTimeStamp, checkDocumentFormat, pemCert, responseParams); }
        public SignFinishEnvelope AddXadesZepSignatureFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.AddXadesZepSignatureFinish(sessionId, signature, responseParams); }


        /// <summary>
        /// Eidas XAdES has no plain counterparts in this class. Unlike ZEP, it takes XadesOptions
        /// directly on each sign and add call instead of through a session setter.
        /// </summary>
        public GetDocumentInfoEnvelope EidasGetXadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Channel.EidasGetXadesDocumentInfo(sessionId, document, responseParams); }
        public GetDocumentPageEnvelope EidasGetXadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Channel.EidasGetXadesDocumentPage(sessionId, document, page, responseParams); }
        /// <summary>
        /// Arrays of documents and proving data, plus ESFormat and XadesOptions, follow the same
        /// layout as EidasSignCades.
        /// </summary>
        public SignEnvelope EidasSignXades(string sessionId, Document[] documents, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData[] provingData, ESFormat outputFormat, XadesOptions options, ResponseParams responseParams) { return Channel.EidasSignXades(sessionId, documents, profile, addPolicyReference, addTimeStamp, provingData, outputFormat, options, responseParams); }
        public SignInitEnvelope EidasSignXadesInit(string sessionId, Document[] documents, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ESFormat outputFormat, XadesOptions options, string pemCert, ResponseParams responseParams) { return Channel.EidasSignXadesInit(sessionId, documents, profile, addPolicyReference, addTimeStamp, outputFormat, options, pemCert, responseParams); }
        public SignFinishEnvelope EidasSignXadesFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.EidasSignXadesFinish(sessionId, signature, responseParams); }
        /// <summary>
        /// Adding a signature sends both the SignedDocument and the documents array, with
        /// signatureId as a plain string.
        /// </summary>
        public SignEnvelope EidasAddXadesSignature(string sessionId, SignedDocument signedDocument, Document[] documents, string signatureId, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData[] provingData, XadesOptions options, ResponseParams responseParams) { return Channel.EidasAddXadesSignature(sessionId, signedDocument, documents, signatureId, profile, addPolicyReference, addTimeStamp, provingData, options, responseParams); }
        public SignInitEnvelope EidasAddXadesSignatureInit(string sessionId, SignedDocument signedDocument, Document[] documents, string signatureId, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, XadesOptions options, string pemCert, ResponseParams responseParams) { return Channel.EidasAddXadesSignatureInit(sessionId, signedDocument, documents, signatureId, profile, addPolicyReference, addTimeStamp, options, pemCert, responseParams); }
        public SignFinishEnvelope EidasAddXadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.EidasAddXadesSignatureFinish(sessionId, signature, responseParams); }

        /// <summary>
        /// PAdES options are set per session and per document, since both the setter and the getter
        /// take a Document. The sign calls below also take PadesOptions directly.
        /// </summary>
        public VoidEnvelope SetPadesOptions(string sessionId, Document document, PadesOptions options, ResponseParams responseParams) { return Channel.SetPadesOptions(sessionId, document, options, responseParams); }
        public VoidEnvelope EidasSetPadesOptions(string sessionId, Document document, PadesOptions options, ResponseParams responseParams) { return Channel.EidasSetPadesOptions(sessionId, document, options, responseParams); }
        public GetPadesOptionsEnvelope GetPadesOptions(string sessionId, Document document, ResponseParams responseParams) { return Channel.GetPadesOptions(sessionId, document, responseParams); }
        public GetPadesOptionsEnvelope EidasGetPadesOptions(string sessionId, Document document, ResponseParams responseParams) { return Channel.EidasGetPadesOptions(sessionId, document, responseParams); }

        /// <summary>
        /// The PAdES info and page calls exist in plain and Eidas forms with identical parameters.
        /// </summary>
        public GetDocumentInfoEnvelope GetPadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Channel.GetPadesDocumentInfo(sessionId, document, responseParams); }
        public GetDocumentInfoEnvelope EidasGetPadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Channel.EidasGetPadesDocumentInfo(sessionId, document, responseParams); }
        public GetDocumentPageEnvelope GetPadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Channel.GetPadesDocumentPage(sessionId, document, page, responseParams); }
        public GetDocumentPageEnvelope EidasGetPadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Channel.EidasGetPadesDocumentPage(sessionId, document, page, responseParams); }
        /// <summary>
        /// Both PAdES sign forms take a single Document and a single ProvingData. Unlike Eidas
        /// CAdES and XAdES, the Eidas PAdES form does not switch to arrays, but it still drops
        /// checkDocumentFormat.
        /// </summary>
        public SignEnvelope SignPades(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, PadesOptions options, ResponseParams responseParams) { return Channel.SignPades(sessionId, document, profile, addPolicyReference, addTimeStamp, checkDocumentFormat, provingData, options, responseParams); }
        public SignEnvelope EidasSignPades(string sessionId, Document document, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData provingData, PadesOptions options, ResponseParams responseParams) { return Channel.EidasSignPades(sessionId, document, profile, addPolicyReference, addTimeStamp, provingData, options, responseParams); }
        /// <summary>
        /// The Init forms drop ProvingData and add pemCert while keeping PadesOptions.
        /// </summary>
        public SignInitEnvelope SignPadesInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, PadesOptions options, string pemCert, ResponseParams responseParams) { return Channel.SignPadesInit(sessionId, document, profile, addPolicyReference, addTimeStamp, checkDocumentFormat, options, pemCert, responseParams); }
        public SignInitEnvelope EidasSignPadesInit(string sessionId, Document document, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, PadesOptions options, string pemCert, ResponseParams responseParams) { return Channel.EidasSignPadesInit(sessionId, document, profile, addPolicyReference, addTimeStamp, options, pemCert, responseParams); }
        /// <summary>
        /// As elsewhere, Finish sends only the session id and signature string, so it must use the
        /// same session id as its Init call.
        /// </summary>
        public SignFinishEnvelope SignPadesFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.SignPadesFinish(sessionId, signature, responseParams); }
        public SignFinishEnvelope EidasSignPadesFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.EidasSignPadesFinish(sessionId, signature, responseParams); }
        /// <summary>
        /// Adding a PAdES signature takes a Document, not a SignedDocument as the CAdES and ZEP add
        /// calls do, and otherwise has the same parameter list as SignPades.
        /// </summary>
        public SignEnvelope AddPadesSignature(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, PadesOptions options, ResponseParams responseParams) { return Channel.AddPadesSignature(sessionId, document, profile, addPolicyReference, addTimeStamp, checkDocumentFormat, provingData, options, responseParams);}
        public SignEnvelope EidasAddPadesSignature(string sessionId, Document document, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData provingData, PadesOptions options, ResponseParams responseParams) { return Channel.EidasAddPadesSignature(sessionId, document, profile, addPolicyReference, addTimeStamp, provingData, options, responseParams); }
        /// <summary>
        /// The add Init forms mirror SignPadesInit, with pemCert in place of provingData.
        /// </summary>
        public SignInitEnvelope AddPadesSignatureInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, PadesOptions options, string pemCert, ResponseParams responseParams) { return Channel.AddPadesSignatureInit(sessionId, document, profile, addPolicyReference, addTimeStamp, checkDocumentFormat, options, pemCert, responseParams);}
        public SignInitEnvelope EidasAddPadesSignatureInit(string sessionId, Document document, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, PadesOptions options, string pemCert, ResponseParams responseParams) { return Channel.EidasAddPadesSignatureInit(sessionId, document, profile, addPolicyReference, addTimeStamp, options, pemCert, responseParams); }
        public SignFinishEnvelope AddPadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.AddPadesSignatureFinish(sessionId, signature, responseParams); }
        public SignFinishEnvelope EidasAddPadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.EidasAddPadesSignatureFinish(sessionId, signature, responseParams); }
        /// <summary>
        /// Sends only a Document and a profile. No signatureId, proving data or options go with it.
        /// </summary>
        public TimeStampEnvelope AddPadesDocumentTimeStamp(string sessionId, Document document, SigningProfile profile, ResponseParams responseParams) { return Channel.AddPadesDocumentTimeStamp(sessionId, document, profile, responseParams); }
        public TimeStampEnvelope EidasAddPadesDocumentTimeStamp(string sessionId, Document document, EidasSigningProfile profile, ResponseParams responseParams) { return Channel.EidasAddPadesDocumentTimeStamp(sessionId, document, profile, responseParams); }

        /// <summary>
        /// The integrity calls have no Eidas variants, and their info and page calls work on a
        /// plain Document like the other formats.
        /// </summary>
        public GetDocumentInfoEnvelope GetIntegrityDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Channel.GetIntegrityDocumentInfo(sessionId, document, responseParams); }
        public GetDocumentPageEnvelope GetIntegrityDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Channel.GetIntegrityDocumentPage(sessionId, document, page, responseParams); }
        /// <summary>
        /// Signing takes an array of IntegrityFileEntry instead of documents, plus an ESFormat.
        /// There is no ProvingData or checkDocumentFormat parameter.
        /// </summary>
        public SignEnvelope SignIntegrity(string sessionId, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, ESFormat outputFormat, ResponseParams responseParams) { return Channel.SignIntegrity(sessionId, integrityFileEntries, profile, addPolicyReference, addTimeStamp, outputFormat, responseParams); }
        /// <summary>
        /// Init adds pemCert and keeps the same entries and output format. SignIntegrityFinish then
        /// needs only the session id and the signature.
        /// </summary>
        public SignInitEnvelope SignIntegrityInit(string sessionId, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, ESFormat outputFormat, string pemCert, ResponseParams responseParams) { return Channel.SignIntegrityInit(sessionId, integrityFileEntries, profile, addPolicyReference, addTimeStamp, outputFormat, pemCert, responseParams); }
        public SignFinishEnvelope SignIntegrityFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.SignIntegrityFinish(sessionId, signature, responseParams); }
        /// <summary>
        /// Adding a signature takes the existing SignedDocument, one IntegrityFileEntry passed
        /// separately, the entries array and one ProvingData. The proxy does not check whether the
        /// separate entry also appears in the array.
        /// </summary>
        public SignEnvelope AddIntegritySignature(string sessionId, SignedDocument signedDocument, IntegrityFileEntry signatureIntegrityFileEntry, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData provingData, ResponseParams responseParams) { return Channel.AddIntegritySignature(sessionId, signedDocument, signatureIntegrityFileEntry, integrityFileEntries, profile, addPolicyReference, addTimeStamp, provingData, responseParams); }
        /// <summary>
        /// The Init form drops provingData and adds pemCert, as the other two-step methods do.
        /// </summary>
        public SignInitEnvelope AddIntegritySignatureInit(string sessionId, SignedDocument signedDocument, IntegrityFileEntry signatureIntegrityFileEntry, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, string pemCert, ResponseParams responseParams) { return Channel.AddIntegritySignatureInit(sessionId, signedDocument, signatureIntegrityFileEntry, integrityFileEntries, profile, addPolicyReference, addTimeStamp, pemCert, responseParams); }
        public SignFinishEnvelope AddIntegritySignatureFinish(string sessionId, string signature, ResponseParams responseParams) { return Channel.AddIntegritySignatureFinish(sessionId, signature, responseParams); }
        /// <summary>
        /// Parsing needs only the SignedDocument; no profile or entries are sent.
        /// </summary>
        public ParseIntegrityEnvelope ParseIntegrity(string sessionId, SignedDocument signedDocument, ResponseParams responseParams) { return Channel.ParseIntegrity(sessionId, signedDocument, responseParams); }
        /// <summary>
        /// checkEntriesIntegrity and checkAllEntries are two independent flags, forwarded as given.
        /// The entries array and validationTime, which may be null, also pass through unchanged.
        /// </summary>
        public ValidateIntegrityEnvelope ValidateIntegrity(string sessionId, SignedDocument signedDocument, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool checkEntriesIntegrity, bool checkAllEntries, DateTime? validationTime, ResponseParams responseParams) { return Channel.ValidateIntegrity(sessionId, signedDocument, integrityFileEntries, profile, checkEntriesIntegrity, checkAllEntries, validationTime, responseParams); }
    }
}
