/*
 * Declares the WCF service contract for a document signing service. Every operation is a
 * request-reply SOAP call that returns an envelope type and may raise a typed QESSignerFault.
 * ResponseParams is the last argument except where an optional parameter has to follow it. The
 * status, default-profile, certificate, trust-list, SessionCreate and SessionDestroyExpired calls
 * take no session id; every other operation takes a session id first, which a client first obtains
 * from SessionCreate. Signing is offered either as a one-shot call or as an Init/Finish pair, and
 * many operations have an Eidas-prefixed twin that takes an EidasSigningProfile instead of a
 * SigningProfile.
 */
namespace Valrotra.QESSigner;

using System;
using System.ServiceModel;

/// <summary>
/// The Namespace string becomes the XML namespace of the contract, and so part of every SOAP action
/// and message element name; changing it breaks every client built against the current value. Each
/// method name becomes an operation name, and WCF requires these to be unique within a contract.
/// That is why format and eIDAS variants have distinct names rather than overloads, and why
/// renaming a method or a parameter changes the wire format.
/// </summary>
[ServiceContract(Namespace = "http://www.valrotra.sk/QESSigner/OperationContract/2020/04/14")]
public interface IQESSigner
{
    /// <summary>
    /// Needs no session, so it can be called before SessionCreate. The FaultContract attribute
    /// repeated on every operation declares QESSignerFault as the detail type clients can catch as
    /// FaultException&lt;QESSignerFault&gt;. Exceptions the service does not raise as that fault do
    /// not reach the client as this typed fault.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetServiceStatusEnvelope GetServiceStatus(ResponseParams responseParams);

    /// <summary>
    /// Session-free like GetServiceStatus. The signing and validation operations further down each
    /// receive their profile as an explicit argument on every call.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDefaultSigningProfileEnvelope GetDefaultSigningProfile(ResponseParams responseParams);

    /// <summary>
    /// contextPassword must come after responseParams because C# requires optional parameters to
    /// follow required ones. Its null default is applied by the compiler only for callers that use
    /// this interface directly. It is not part of the service description, so clients built from a
    /// generated proxy see it as an ordinary parameter.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    VoidEnvelope InitializeServiceCertificate(string name, string password, ResponseParams responseParams, string contextPassword = null);

    /// <summary>
    /// The issuer certificate is passed as a string named for PEM, like the pemCert arguments of
    /// the Init operations. ValidateCertificate, by contrast, takes its certificate as a Document.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetResponseSigningCertificateEnvelope GetResponseSigningCertificate(string pemIssuerCertificate, ResponseParams responseParams);

    /// <summary>
    /// The only operation in the contract that yields a session without needing one. Every
    /// session-scoped call below takes the resulting id as a plain string.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SessionCreateEnvelope SessionCreate(ResponseParams responseParams);

    /// <summary>
    /// Ends one session by its id. SessionDestroyExpired needs no id and returns its own envelope
    /// type rather than VoidEnvelope.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    VoidEnvelope SessionDestroy(string sessionId, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SessionDestroyExpiredEnvelope SessionDestroyExpired(ResponseParams responseParams);

    /// <summary>
    /// Setting one entry and setting a list of entries are separate operations, so a single entry
    /// is not sent wrapped in an array.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    VoidEnvelope SessionSetMetadata(string sessionId, SessionMetadata metadata, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    VoidEnvelope SessionSetMetadataList(string sessionId, SessionMetadata[] metadata, ResponseParams responseParams);

    /// <summary>
    /// Reading one entry takes a name string. SessionGetMetadataList takes only the session and
    /// returns every entry.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SessionGetMetadataEnvelope SessionGetMetadata(string sessionId, string name, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SessionGetMetadataListEnvelope SessionGetMetadataList(string sessionId, ResponseParams responseParams);

    /// <summary>
    /// The DZ and TSL trust lists each have a details, validate and update operation, and none of
    /// them takes a session id. The casing of DZ differs between the details operation and the
    /// validate and update operations, and these names must be kept exactly as written because they
    /// are wire names.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    TrustListGetDetailsEnvelope TrustListGetDetailsDZ(ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    TrustListGetDetailsEnvelope TrustListGetDetailsTSL(ResponseParams responseParams);

    /// <summary>
    /// Validation and update of trust lists return VoidEnvelope, so any failure can reach the
    /// caller only as a fault.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    VoidEnvelope TrustListValidateDz(ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    VoidEnvelope TrustListValidateTsl(ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    VoidEnvelope TrustListUpdateDz(ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    VoidEnvelope TrustListUpdateTsl(ResponseParams responseParams);

    /// <summary>
    /// validationTime is nullable, so a caller may leave it unset. Validate and EidasValidate
    /// differ only in the profile type. Because they are separate operations, adding a parameter to
    /// one leaves the other's message unchanged.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    ValidateEnvelope Validate(string sessionId, SignedDocument signedDocument, SigningProfile profile, string signatureId, DateTime? validationTime, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    ValidateEnvelope EidasValidate(string sessionId, SignedDocument signedDocument, EidasSigningProfile profile, string signatureId, DateTime? validationTime, ResponseParams responseParams);

    /// <summary>
    /// The certificate is sent as a Document rather than as a PEM string, and no signatureId
    /// applies here.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    ValidateCertificateEnvelope ValidateCertificate(string sessionId, Document certificate, SigningProfile profile, DateTime? validationTime, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    ValidateCertificateEnvelope EidasValidateCertificate(string sessionId, Document certificate, EidasSigningProfile profile, DateTime? validationTime, ResponseParams responseParams);

    /// <summary>
    /// Each format has this Info/Page pair. The page argument is a plain int whose range the
    /// contract does not constrain.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentInfoEnvelope GetTimeStampDocumentInfo(string sessionId, Document document, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentInfoEnvelope EidasGetTimeStampDocumentInfo(string sessionId, Document document, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentPageEnvelope GetTimeStampDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentPageEnvelope EidasGetTimeStampDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams);

    /// <summary>
    /// Takes arrays of documents and proving data with an OutputFormat, which is a different type
    /// from the ESFormat used by the signing calls and the ConvertDocumentOutputFormat used by
    /// ConvertDocument.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    TimeStampEnvelope TimeStampDocument(string sessionId, Document[] documents, SigningProfile profile, ProvingData[] provingData, OutputFormat outputFormat, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    TimeStampEnvelope EidasTimeStampDocument(string sessionId, Document[] documents, EidasSigningProfile profile, ProvingData[] provingData, OutputFormat outputFormat, ResponseParams responseParams);

    /// <summary>
    /// Works on an existing SignedDocument plus extra documents, and identifies the timestamp with
    /// a timestampId string rather than a signatureId.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    TimeStampEnvelope AddDocumentTimeStamp(string sessionId, SignedDocument signedDocument, Document[] documents, string timestampId, SigningProfile profile, ProvingData[] provingData, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    TimeStampEnvelope EidasAddDocumentTimeStamp(string sessionId, SignedDocument signedDocument, Document[] documents, string timestampId, EidasSigningProfile profile, ProvingData[] provingData, ResponseParams responseParams);

    /// <summary>
    /// Takes one Document and no proving data, and returns GetTimeStampEnvelope rather than the
    /// TimeStampEnvelope of the document timestamp calls.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetTimeStampEnvelope GetTimeStamp(string sessionId, Document document, SigningProfile profile, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetTimeStampEnvelope EidasGetTimeStamp(string sessionId, Document document, EidasSigningProfile profile, ResponseParams responseParams);

    /// <summary>
    /// AddTimeStamp, AddArchiveTimeStamp and AddCompleteValidationInfo, and their Eidas twins,
    /// share one parameter shape: a SignedDocument, a profile and a signatureId string. Each
    /// returns its own envelope type.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    AddTimeStampEnvelope AddTimeStamp(string sessionId, SignedDocument signedDocument, SigningProfile profile, string signatureId, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    AddTimeStampEnvelope EidasAddTimeStamp(string sessionId, SignedDocument signedDocument, EidasSigningProfile profile, string signatureId, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    AddArchiveTimeStampEnvelope AddArchiveTimeStamp(string sessionId, SignedDocument signedDocument, SigningProfile profile, string signatureId, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    AddArchiveTimeStampEnvelope EidasAddArchiveTimeStamp(string sessionId, SignedDocument signedDocument, EidasSigningProfile profile, string signatureId, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    AddCompleteValidationInfoEnvelope AddCompleteValidationInfo(string sessionId, SignedDocument signedDocument, SigningProfile profile, string signatureId, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    AddCompleteValidationInfoEnvelope EidasAddCompleteValidationInfo(string sessionId, SignedDocument signedDocument, EidasSigningProfile profile, string signatureId, ResponseParams responseParams);

    /// <summary>
    /// GetContainerInfo has no Eidas twin. AnalyseSignedDocument and IdentifySignatures do.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetContainerInfoEnvelope GetContainerInfo(string sessionId, SignedDocument signedDocument, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GuessDocumentContentTypeEnvelope GuessDocumentContentType(string sessionId, Document document, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    AnalyseSignedDocumentEnvelope AnalyseSignedDocument(string sessionId, SignedDocument signedDocument, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    AnalyseSignedDocumentEnvelope EidasAnalyseSignedDocument(string sessionId, SignedDocument signedDocument, ResponseParams responseParams);

    /// <summary>
    /// Both hashAlgOid, a string, and hashAlgDSId, a byte array, are sent with the signed document.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    IdentifySignaturesEnvelope IdentifySignatures(string sessionId, SignedDocument signedDocument, string hashAlgOid, byte[] hashAlgDSId, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    IdentifySignaturesEnvelope EidasIdentifySignatures(string sessionId, SignedDocument signedDocument, string hashAlgOid, byte[] hashAlgDSId, ResponseParams responseParams);

    /// <summary>
    /// signatureIds is an array, so several signatures can be named in one call.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    RemoveSignatureEnvelope RemoveSignature(string sessionId, SignedDocument signedDocument, string[] signatureIds, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    RemoveSignatureEnvelope EidasRemoveSignature(string sessionId, SignedDocument signedDocument, string[] signatureIds, ResponseParams responseParams);

    /// <summary>
    /// Uses ConvertDocumentOutputFormat, which is separate from the ESFormat and OutputFormat enums
    /// used elsewhere.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    ConvertDocumentEnvelope ConvertDocument(string sessionId, Document document, ConvertDocumentOutputFormat outputFormat, ResponseParams responseParams);

    /// <summary>
    /// Accepts both signed and unsigned document arrays and returns VoidEnvelope.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    VoidEnvelope GetProvingData(string sessionId, SignedDocument[] signedDocuments, Document[] documents, ResponseParams responseParams);

    /// <summary>
    /// The zip takes its name from fileName, and ZipNamingConvention is passed alongside the
    /// document array.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    CreateZipEnvelope CreateZip(string sessionId, string fileName, Document[] documents, ZipNamingConvention namingConvention, ResponseParams responseParams);

    /// <summary>
    /// tranformationSchemaName is the wire name of this parameter and must keep its exact spelling
    /// to stay compatible. schemaReference is a SchemaReferenceType value sent alongside the schema
    /// names.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    XmlDataContainerCreateEnvelope XmlDataContainerCreate(string sessionId, Document xmlData, string xmlDataIdentifier, string xmlDataVersion, string validationSchemaName, string tranformationSchemaName, SchemaReferenceType schemaReference, ResponseParams responseParams);

    /// <summary>
    /// fileName follows responseParams for the same reason as contextPassword above. Encode takes a
    /// structured XmlDataContainer, whereas Create and Parse take a Document.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    XmlDataContainerEncodeEnvelope XmlDataContainerEncode(string sessionId, XmlDataContainer xmlDataContainer, ResponseParams responseParams, string fileName = null);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    XmlDataContainerParseEnvelope XmlDataContainerParse(string sessionId, Document document, ResponseParams responseParams);

    /// <summary>
    /// CAdES document inspection follows the same Info/Page pair pattern as the timestamp and other
    /// format operations.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentInfoEnvelope GetCadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentInfoEnvelope EidasGetCadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentPageEnvelope GetCadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentPageEnvelope EidasGetCadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams);

    /// <summary>
    /// The non-eIDAS one-shot form takes a single Document, a single ProvingData and a
    /// checkDocumentFormat flag. EidasSignCades instead takes arrays of documents and proving data
    /// and has no checkDocumentFormat.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope SignCades(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, ESFormat outputFormat, CadesOptions options, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope EidasSignCades(string sessionId, Document[] documents, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData[] provingData, ESFormat outputFormat, CadesOptions options, ResponseParams responseParams);

    /// <summary>
    /// Every Init operation in this contract drops the ProvingData argument of its one-shot
    /// counterpart and adds a pemCert string. It returns a SignInitEnvelope rather than a finished
    /// signature.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope SignCadesInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ESFormat outputFormat, CadesOptions options, string pemCert, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope EidasSignCadesInit(string sessionId, Document[] documents, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ESFormat outputFormat, CadesOptions options, string pemCert, ResponseParams responseParams);

    /// <summary>
    /// Like every Finish operation, it receives no document, profile or certificate: the only input
    /// it shares with the Init call is the session id, next to the signature string.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope SignCadesFinish(string sessionId, string signature, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope EidasSignCadesFinish(string sessionId, string signature, ResponseParams responseParams);

    /// <summary>
    /// Adds to an existing SignedDocument. The Eidas twin additionally takes documents and a
    /// signatureId, and arrays of proving data.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope AddCadesSignature(string sessionId, SignedDocument signedDocument, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, CadesOptions options, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope EidasAddCadesSignature(string sessionId, SignedDocument signedDocument, Document[] documents, string signatureId, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData[] provingData, CadesOptions options, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope AddCadesSignatureInit(string sessionId, SignedDocument signedDocument, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, CadesOptions options, string pemCert, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope EidasAddCadesSignatureInit(string sessionId, SignedDocument signedDocument, Document[] documents, string signatureId, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, CadesOptions options, string pemCert, ResponseParams responseParams);

    /// <summary>
    /// Completes AddCadesSignatureInit. It has the same shape as SignCadesFinish and differs only
    /// in operation name.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope AddCadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope EidasAddCadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams);

    /// <summary>
    /// XAdES ZEP options, for both XML and PDF, are set per session with no document argument.
    /// PAdES options, by contrast, are set with a Document.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    VoidEnvelope SetXadesZepXmlOptions(string sessionId, XadesZepXmlOptions options, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetXadesZepXmlOptionsEnvelope GetXadesZepXmlOptions(string sessionId, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentInfoEnvelope GetXadesZepXmlDocumentInfo(string sessionId, Document document, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentPageEnvelope GetXadesZepXmlDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams);

    /// <summary>
    /// Takes neither an output format nor an options argument, unlike SignCades. The only options
    /// operations for this format are the session-level Set/Get pair.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope SignXadesZepXml(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope SignXadesZepXmlInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, string pemCert, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope SignXadesZepXmlFinish(string sessionId, string signature, ResponseParams responseParams);

    /// <summary>
    /// The PDF variant mirrors the XML options pair exactly, each with its own options type.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    VoidEnvelope SetXadesZepPdfOptions(string sessionId, XadesZepPdfOptions options, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetXadesZepPdfOptionsEnvelope GetXadesZepPdfOptions(string sessionId, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentInfoEnvelope GetXadesZepPdfDocumentInfo(string sessionId, Document document, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentPageEnvelope GetXadesZepPdfDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope SignXadesZepPdf(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope SignXadesZepPdfInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, string pemCert, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope SignXadesZepPdfFinish(string sessionId, string signature, ResponseParams responseParams);

    /// <summary>
    /// A single Add trio serves XAdES ZEP; there is no separate XML and PDF version for adding a
    /// signature. It takes a SignedDocument and a single ProvingData.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope AddXadesZepSignature(string sessionId, SignedDocument signedDocument, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope AddXadesZepSignatureInit(string sessionId, SignedDocument signedDocument, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, string pemCert, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope AddXadesZepSignatureFinish(string sessionId, string signature, ResponseParams responseParams);

    /// <summary>
    /// The eIDAS XAdES operations have no non-eIDAS counterparts of the same name; the non-eIDAS
    /// XAdES route is the XadesZep family.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentInfoEnvelope EidasGetXadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentPageEnvelope EidasGetXadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams);

    /// <summary>
    /// Unlike XadesZep signing, XadesOptions and ESFormat are passed on every call.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope EidasSignXades(string sessionId, Document[] documents, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData[] provingData, ESFormat outputFormat, XadesOptions options, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope EidasSignXadesInit(string sessionId, Document[] documents, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ESFormat outputFormat, XadesOptions options, string pemCert, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope EidasSignXadesFinish(string sessionId, string signature, ResponseParams responseParams);

    /// <summary>
    /// Takes the existing SignedDocument plus documents and a signatureId, matching the shape of
    /// EidasAddCadesSignature.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope EidasAddXadesSignature(string sessionId, SignedDocument signedDocument, Document[] documents, string signatureId, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData[] provingData, XadesOptions options, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope EidasAddXadesSignatureInit(string sessionId, SignedDocument signedDocument, Document[] documents, string signatureId, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, XadesOptions options, string pemCert, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope EidasAddXadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams);

    /// <summary>
    /// PAdES options are tied to a Document as well as the session, so GetPadesOptions also needs
    /// the document.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    VoidEnvelope SetPadesOptions(string sessionId, Document document, PadesOptions options, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    VoidEnvelope EidasSetPadesOptions(string sessionId, Document document, PadesOptions options, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetPadesOptionsEnvelope GetPadesOptions(string sessionId, Document document, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetPadesOptionsEnvelope EidasGetPadesOptions(string sessionId, Document document, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentInfoEnvelope GetPadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentInfoEnvelope EidasGetPadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentPageEnvelope GetPadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentPageEnvelope EidasGetPadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams);

    /// <summary>
    /// Even the Eidas twin takes a single Document and a single ProvingData, unlike the eIDAS CAdES
    /// and XAdES calls, which take arrays.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope SignPades(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, PadesOptions options, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope EidasSignPades(string sessionId, Document document, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData provingData, PadesOptions options, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope SignPadesInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, PadesOptions options, string pemCert, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope EidasSignPadesInit(string sessionId, Document document, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, PadesOptions options, string pemCert, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope SignPadesFinish(string sessionId, string signature, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope EidasSignPadesFinish(string sessionId, string signature, ResponseParams responseParams);

    /// <summary>
    /// Adding a PAdES signature takes a plain Document rather than a SignedDocument, unlike the
    /// CAdES, XAdES and integrity Add operations.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope AddPadesSignature(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, PadesOptions options, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope EidasAddPadesSignature(string sessionId, Document document, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData provingData, PadesOptions options, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope AddPadesSignatureInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, PadesOptions options, string pemCert, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope EidasAddPadesSignatureInit(string sessionId, Document document, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, PadesOptions options, string pemCert, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope AddPadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope EidasAddPadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams);

    /// <summary>
    /// Takes neither proving data nor a timestampId, unlike AddDocumentTimeStamp.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    TimeStampEnvelope AddPadesDocumentTimeStamp(string sessionId, Document document, SigningProfile profile, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    TimeStampEnvelope EidasAddPadesDocumentTimeStamp(string sessionId, Document document, EidasSigningProfile profile, ResponseParams responseParams);

    /// <summary>
    /// The integrity operations have no Eidas twins.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentInfoEnvelope GetIntegrityDocumentInfo(string sessionId, Document document, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    GetDocumentPageEnvelope GetIntegrityDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams);

    /// <summary>
    /// Signs a set of IntegrityFileEntry values rather than Documents, and takes no proving data or
    /// checkDocumentFormat flag.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope SignIntegrity(string sessionId, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, ESFormat outputFormat, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope SignIntegrityInit(string sessionId, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, ESFormat outputFormat, string pemCert, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope SignIntegrityFinish(string sessionId, string signature, ResponseParams responseParams);

    /// <summary>
    /// Takes the existing signed document, a single signatureIntegrityFileEntry and the array of
    /// entries. The Init variant below drops provingData and adds pemCert, following the same rule
    /// as the other Init operations.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignEnvelope AddIntegritySignature(string sessionId, SignedDocument signedDocument, IntegrityFileEntry signatureIntegrityFileEntry, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData provingData, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignInitEnvelope AddIntegritySignatureInit(string sessionId, SignedDocument signedDocument, IntegrityFileEntry signatureIntegrityFileEntry, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, string pemCert, ResponseParams responseParams);

    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    SignFinishEnvelope AddIntegritySignatureFinish(string sessionId, string signature, ResponseParams responseParams);

    /// <summary>
    /// Needs only the signed document, with no profile or validation time.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    ParseIntegrityEnvelope ParseIntegrity(string sessionId, SignedDocument signedDocument, ResponseParams responseParams);

    /// <summary>
    /// checkEntriesIntegrity and checkAllEntries are independent flags. validationTime is nullable,
    /// as in Validate.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(QESSignerFault))]
    ValidateIntegrityEnvelope ValidateIntegrity(string sessionId, SignedDocument signedDocument, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool checkEntriesIntegrity, bool checkAllEntries, DateTime? validationTime, ResponseParams responseParams);
}
