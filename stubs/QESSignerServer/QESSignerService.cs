/*
 * The stand-in's signing server (IQESSigner). Nothing is signed, time-stamped or validated for
 * real: the SHA-256 digest of the signed data stands in for each signature and time-stamp token,
 * and a signature validates where it equals that digest. A document given by DocId alone is read
 * from the session, and a document it produces is stored in the session when the response params
 * ask for a DocId. The dispatcher puts the nonce and the session into each envelope's Data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using Valrotra.QESSigner;

namespace QESSignerServer
{
    internal class QESSignerService : IQESSigner
    {
        private const string Sha256Oid = "2.16.840.1.101.3.4.2.1";
        private readonly Store _store;

        public QESSignerService(Store store)
        {
            _store = store;
        }

        /// <summary>
        /// Each name passed to InitializeServiceCertificate is reported as initialized, in the
        /// order given; this stub loads and checks no certificate.
        /// </summary>
        public GetServiceStatusEnvelope GetServiceStatus(ResponseParams responseParams) { return new GetServiceStatusEnvelope { Data = new GetServiceStatusResponse { ServiceStatus = new ServiceStatus { ServiceCertificates = _store.ServiceCertificates.Select(c => new ServiceCertificate { Name = c, Initialized = true }).ToList() } } }; }

        public GetDefaultSigningProfileEnvelope GetDefaultSigningProfile(ResponseParams responseParams)
        {
            // With no name given yet, this stub throws; otherwise both profiles take the first
            // name and leave their other fields at default.
            string name = _store.ServiceCertificates.FirstOrDefault() ?? throw new InvalidOperationException("No service certificate is initialized");
            return new GetDefaultSigningProfileEnvelope { Data = new GetDefaultSigningProfileResponse { SigningProfile = new SigningProfile { SigningCertificateName = name }, EidasSigningProfile = new EidasSigningProfile { SigningCertificateName = name } } };
        }

        public VoidEnvelope InitializeServiceCertificate(string name, string password, ResponseParams responseParams, string contextPassword = null)
        {
            // The password and contextPassword are ignored here and no key store is opened; a name
            // already known is not added a second time.
            if (!_store.ServiceCertificates.Contains(name)) _store.ServiceCertificates.Add(name);
            return new VoidEnvelope();
        }

        public GetResponseSigningCertificateEnvelope GetResponseSigningCertificate(string pemIssuerCertificate, ResponseParams responseParams)
        {
            PemFields pem = PemEncoding.Find(pemIssuerCertificate);
            // This stub issues nothing: it returns the DER bytes of the first PEM block, which is
            // the issuer certificate itself, and PemEncoding.Find throws on text with no PEM
            // block.
            return new GetResponseSigningCertificateEnvelope { Data = new GetResponseSigningCertificateResponse { Certificate = Convert.FromBase64String(pemIssuerCertificate[pem.Base64Data]) } };
        }

        public SessionCreateEnvelope SessionCreate(ResponseParams responseParams) { return new SessionCreateEnvelope { Data = new SessionCreateResponse { SessionId = _store.CreateSession() } }; }
        public VoidEnvelope SessionDestroy(string sessionId, ResponseParams responseParams) { _store.DestroySession(sessionId); return new VoidEnvelope(); }
        public SessionDestroyExpiredEnvelope SessionDestroyExpired(ResponseParams responseParams) { return new SessionDestroyExpiredEnvelope { Data = new SessionDestroyExpiredResponse { DestroySuccessful = (uint)_store.DestroyExpiredSessions() } }; }
        public VoidEnvelope SessionSetMetadata(string sessionId, SessionMetadata metadata, ResponseParams responseParams) { _store.Session(sessionId).Metadata[metadata.Name] = metadata; return new VoidEnvelope(); }
        public VoidEnvelope SessionSetMetadataList(string sessionId, SessionMetadata[] metadata, ResponseParams responseParams) { foreach (SessionMetadata m in metadata) SessionSetMetadata(sessionId, m, responseParams); return new VoidEnvelope(); }
        public SessionGetMetadataEnvelope SessionGetMetadata(string sessionId, string name, ResponseParams responseParams) { return new SessionGetMetadataEnvelope { Data = new SessionGetMetadataResponse { SessionMetadata = _store.Session(sessionId).Metadata.GetValueOrDefault(name) } }; }
        public SessionGetMetadataListEnvelope SessionGetMetadataList(string sessionId, ResponseParams responseParams) { return new SessionGetMetadataListEnvelope { Data = new SessionGetMetadataListResponse { SessionMetadata = _store.Session(sessionId).Metadata.Values.ToArray() } }; }

        /// <summary>
        /// The only detail given is the Name that was passed at upload, used as the Identifier.
        /// </summary>
        public TrustListGetDetailsEnvelope TrustListGetDetailsDZ(ResponseParams responseParams) { return TrustList("TrustListNbuDz"); }
        public TrustListGetDetailsEnvelope TrustListGetDetailsTSL(ResponseParams responseParams) { return TrustList("TrustListEtsiTsl"); }
        /// <summary>
        /// Validate and Update only look up the last upload of that kind and do nothing more; this
        /// stub fetches and checks no list.
        /// </summary>
        public VoidEnvelope TrustListValidateDz(ResponseParams responseParams) { _store.Last("TrustListNbuDz"); return new VoidEnvelope(); }
        public VoidEnvelope TrustListValidateTsl(ResponseParams responseParams) { _store.Last("TrustListEtsiTsl"); return new VoidEnvelope(); }
        public VoidEnvelope TrustListUpdateDz(ResponseParams responseParams) { _store.Last("TrustListNbuDz"); return new VoidEnvelope(); }
        public VoidEnvelope TrustListUpdateTsl(ResponseParams responseParams) { _store.Last("TrustListEtsiTsl"); return new VoidEnvelope(); }

        /// <summary>
        /// This stub ignores the profile, the signatureId and the responseParams, and each variant
        /// goes to the same digest comparison.
        /// </summary>
        public ValidateEnvelope Validate(string sessionId, SignedDocument signedDocument, SigningProfile profile, string signatureId, DateTime? validationTime, ResponseParams responseParams) { return Validate(sessionId, signedDocument, validationTime); }
        public ValidateEnvelope EidasValidate(string sessionId, SignedDocument signedDocument, EidasSigningProfile profile, string signatureId, DateTime? validationTime, ResponseParams responseParams) { return Validate(sessionId, signedDocument, validationTime); }
        public ValidateCertificateEnvelope ValidateCertificate(string sessionId, Document certificate, SigningProfile profile, DateTime? validationTime, ResponseParams responseParams) { return ValidateCertificate(sessionId, certificate, validationTime); }
        public ValidateCertificateEnvelope EidasValidateCertificate(string sessionId, Document certificate, EidasSigningProfile profile, DateTime? validationTime, ResponseParams responseParams) { return ValidateCertificate(sessionId, certificate, validationTime); }

        public GetDocumentInfoEnvelope GetTimeStampDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Info(sessionId, document); }
        public GetDocumentInfoEnvelope EidasGetTimeStampDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Info(sessionId, document); }
        public GetDocumentPageEnvelope GetTimeStampDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Page(sessionId, document, page); }
        public GetDocumentPageEnvelope EidasGetTimeStampDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Page(sessionId, document, page); }
        /// <summary>
        /// Only documents[0] is stamped, and an empty array throws IndexOutOfRangeException; this
        /// stub ignores the other documents, the profile, the proving data and the outputFormat.
        /// </summary>
        public TimeStampEnvelope TimeStampDocument(string sessionId, Document[] documents, SigningProfile profile, ProvingData[] provingData, OutputFormat outputFormat, ResponseParams responseParams) { return TimeStamp(sessionId, documents[0], responseParams); }
        public TimeStampEnvelope EidasTimeStampDocument(string sessionId, Document[] documents, EidasSigningProfile profile, ProvingData[] provingData, OutputFormat outputFormat, ResponseParams responseParams) { return TimeStamp(sessionId, documents[0], responseParams); }
        public TimeStampEnvelope AddDocumentTimeStamp(string sessionId, SignedDocument signedDocument, Document[] documents, string timestampId, SigningProfile profile, ProvingData[] provingData, ResponseParams responseParams) { return TimeStamp(sessionId, signedDocument.Document, responseParams); }
        public TimeStampEnvelope EidasAddDocumentTimeStamp(string sessionId, SignedDocument signedDocument, Document[] documents, string timestampId, EidasSigningProfile profile, ProvingData[] provingData, ResponseParams responseParams) { return TimeStamp(sessionId, signedDocument.Document, responseParams); }
        public GetTimeStampEnvelope GetTimeStamp(string sessionId, Document document, SigningProfile profile, ResponseParams responseParams) { return GetTimeStamp(sessionId, document, responseParams); }
        public GetTimeStampEnvelope EidasGetTimeStamp(string sessionId, Document document, EidasSigningProfile profile, ResponseParams responseParams) { return GetTimeStamp(sessionId, document, responseParams); }
        /// <summary>
        /// This stub adds nothing: the signed document comes back as it was given, with any part
        /// given by DocId filled in from the session.
        /// </summary>
        public AddTimeStampEnvelope AddTimeStamp(string sessionId, SignedDocument signedDocument, SigningProfile profile, string signatureId, ResponseParams responseParams) { return new AddTimeStampEnvelope { Data = new AddTimeStampResponse { SignedDocument = Load(sessionId, signedDocument) } }; }
        public AddTimeStampEnvelope EidasAddTimeStamp(string sessionId, SignedDocument signedDocument, EidasSigningProfile profile, string signatureId, ResponseParams responseParams) { return new AddTimeStampEnvelope { Data = new AddTimeStampResponse { SignedDocument = Load(sessionId, signedDocument) } }; }
        public AddArchiveTimeStampEnvelope AddArchiveTimeStamp(string sessionId, SignedDocument signedDocument, SigningProfile profile, string signatureId, ResponseParams responseParams) { return new AddArchiveTimeStampEnvelope { Data = new AddArchiveTimeStampResponse { SignedDocument = Load(sessionId, signedDocument) } }; }
        public AddArchiveTimeStampEnvelope EidasAddArchiveTimeStamp(string sessionId, SignedDocument signedDocument, EidasSigningProfile profile, string signatureId, ResponseParams responseParams) { return new AddArchiveTimeStampEnvelope { Data = new AddArchiveTimeStampResponse { SignedDocument = Load(sessionId, signedDocument) } }; }
        public AddCompleteValidationInfoEnvelope AddCompleteValidationInfo(string sessionId, SignedDocument signedDocument, SigningProfile profile, string signatureId, ResponseParams responseParams) { return new AddCompleteValidationInfoEnvelope { Data = new AddCompleteValidationInfoResponse { SignedDocument = Load(sessionId, signedDocument) } }; }
        public AddCompleteValidationInfoEnvelope EidasAddCompleteValidationInfo(string sessionId, SignedDocument signedDocument, EidasSigningProfile profile, string signatureId, ResponseParams responseParams) { return new AddCompleteValidationInfoEnvelope { Data = new AddCompleteValidationInfoResponse { SignedDocument = Load(sessionId, signedDocument) } }; }

        public GetContainerInfoEnvelope GetContainerInfo(string sessionId, SignedDocument signedDocument, ResponseParams responseParams) { return new GetContainerInfoEnvelope { Data = new GetContainerInfoResponse { ContainerInfo = Container(Load(sessionId, signedDocument)) } }; }
        public GuessDocumentContentTypeEnvelope GuessDocumentContentType(string sessionId, Document document, ResponseParams responseParams) { return new GuessDocumentContentTypeEnvelope { Data = new GuessDocumentContentTypeResponse { ContentType = Guess(Load(sessionId, document)) } }; }
        public AnalyseSignedDocumentEnvelope AnalyseSignedDocument(string sessionId, SignedDocument signedDocument, ResponseParams responseParams) { return Analyse(sessionId, signedDocument); }
        public AnalyseSignedDocumentEnvelope EidasAnalyseSignedDocument(string sessionId, SignedDocument signedDocument, ResponseParams responseParams) { return Analyse(sessionId, signedDocument); }
        public IdentifySignaturesEnvelope IdentifySignatures(string sessionId, SignedDocument signedDocument, string hashAlgOid, byte[] hashAlgDSId, ResponseParams responseParams) { return Identify(sessionId, signedDocument); }
        public IdentifySignaturesEnvelope EidasIdentifySignatures(string sessionId, SignedDocument signedDocument, string hashAlgOid, byte[] hashAlgDSId, ResponseParams responseParams) { return Identify(sessionId, signedDocument); }
        public RemoveSignatureEnvelope RemoveSignature(string sessionId, SignedDocument signedDocument, string[] signatureIds, ResponseParams responseParams) { return RemoveSignature(sessionId, signedDocument); }
        public RemoveSignatureEnvelope EidasRemoveSignature(string sessionId, SignedDocument signedDocument, string[] signatureIds, ResponseParams responseParams) { return RemoveSignature(sessionId, signedDocument); }
        /// <summary>
        /// This stub converts nothing: the bytes are returned unchanged, or stored as
        /// responseParams ask, and outputFormat is ignored.
        /// </summary>
        public ConvertDocumentEnvelope ConvertDocument(string sessionId, Document document, ConvertDocumentOutputFormat outputFormat, ResponseParams responseParams) { return new ConvertDocumentEnvelope { Data = new ConvertDocumentResponse { ConvertedDocument = Output(sessionId, responseParams, Load(sessionId, document)) } }; }

        public VoidEnvelope GetProvingData(string sessionId, SignedDocument[] signedDocuments, Document[] documents, ResponseParams responseParams)
        {
            // A null array counts as empty, and the signed documents come before the plain ones;
            // each one gets the Base64 SHA-256 of its bytes.
            IEnumerable<Document> given = (signedDocuments ?? []).Select(s => s.Document).Concat(documents ?? []);
            return new VoidEnvelope { Data = new VoidResponse { ProvingData = given.Select(d => new ProvingData { DocId = d.DocId, HashOid = Sha256Oid, HashValue = Convert.ToBase64String(Digest(Load(sessionId, d))) }).ToArray() } };
        }

        public CreateZipEnvelope CreateZip(string sessionId, string fileName, Document[] documents, ZipNamingConvention namingConvention, ResponseParams responseParams)
        {
            MemoryStream zip = new MemoryStream();
            // ZipArchive writes its central directory when it is disposed, so zip is read only
            // after this block ends; MemoryStream.ToArray still works once the archive has closed
            // the stream.
            using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create))
            {
                HashSet<string> names = new HashSet<string>();
                foreach (Document document in documents)
                {
                    string name = document.Name;
                    // With None the loop is skipped, so entries with the same name are written
                    // side by side. With RenameDuplicateFiles a second a.pdf becomes a_1.pdf, and
                    // a third tries a_1.pdf and then a_2.pdf. Any other convention gives 1/a.pdf,
                    // then 2/a.pdf.
                    for (int n = 1; namingConvention != ZipNamingConvention.None && !names.Add(name); n++)
                    {
                        name = namingConvention == ZipNamingConvention.RenameDuplicateFiles
                            ? $"{Path.GetFileNameWithoutExtension(document.Name)}_{n}{Path.GetExtension(document.Name)}"
                            : $"{n}/{document.Name}";
                    }

                    using (Stream entry = archive.CreateEntry(name).Open())
                    {
                        entry.Write(Load(sessionId, document).Data);
                    }
                }
            }

            return new CreateZipEnvelope { Data = new CreateZipResponse { ZipArchive = Output(sessionId, responseParams, new Document { Name = fileName, ContentType = "application/zip", Data = zip.ToArray() }) } };
        }

        public XmlDataContainerCreateEnvelope XmlDataContainerCreate(string sessionId, Document xmlData, string xmlDataIdentifier, string xmlDataVersion, string validationSchemaName, string tranformationSchemaName, SchemaReferenceType schemaReference, ResponseParams responseParams)
        {
            // Both schemas are uploads to the crypto store, picked by name; this stub validates
            // and transforms nothing.
            Upload xsd = _store.Last("ValidationSchema", validationSchemaName), xslt = _store.Last("TransformationSchema", tranformationSchemaName);
            XmlDataContainer container = new XmlDataContainer { XmlData = new XmlData { Data = Load(sessionId, xmlData), Identifier = xmlDataIdentifier, Version = xmlDataVersion, ContentType = xmlData.ContentType } };
            if (schemaReference == SchemaReferenceType.EmbedContent)
            {
                container.UsedSchemasEmbedded = new UsedSchemasEmbedded { UsedXsdEmbedded = new UsedXsdEmbedded { Data = new Document { Name = xsd.Name, Data = xsd.Data } }, UsedPresentationSchemaEmbedded = new UsedPresentationSchemaEmbedded { Data = new Document { Name = xslt.Name, Data = xslt.Data } } };
            }
            else
            {
                // Any schemaReference other than EmbedContent gives references: the uri from the
                // upload, and the SHA-256 of the schema bytes under the SHA-256 OID.
                container.UsedSchemasReferenced = new UsedSchemasReferenced { UsedXsdReference = new UsedXsdReference { Identifier = xsd.Uri, DigestMethod = Sha256Oid, DigestValue = SHA256.HashData(xsd.Data) }, UsedPresentationSchemaReference = new UsedPresentationSchemaReference { Identifier = xslt.Uri, DigestMethod = Sha256Oid, DigestValue = SHA256.HashData(xslt.Data) } };
            }

            return new XmlDataContainerCreateEnvelope { Data = new XmlDataContainerCreateResponse { XmlDataContainer = container } };
        }

        public XmlDataContainerEncodeEnvelope XmlDataContainerEncode(string sessionId, XmlDataContainer xmlDataContainer, ResponseParams responseParams, string fileName = null)
        {
            MemoryStream xml = new MemoryStream();
            // This stub writes DataContractSerializer XML of the object, not a real XML data
            // container document.
            new DataContractSerializer(typeof(XmlDataContainer)).WriteObject(xml, xmlDataContainer);
            return new XmlDataContainerEncodeEnvelope { Data = new XmlDataContainerEncodeResponse { XmlDataContainer = Output(sessionId, responseParams, new Document { Name = fileName, ContentType = "application/xml", Data = xml.ToArray() }) } };
        }

        public XmlDataContainerParseEnvelope XmlDataContainerParse(string sessionId, Document document, ResponseParams responseParams)
        {
            // Only XML of that serializer's form parses here; other input makes ReadObject throw.
            XmlDataContainer container = (XmlDataContainer)new DataContractSerializer(typeof(XmlDataContainer)).ReadObject(new MemoryStream(Load(sessionId, document).Data));
            return new XmlDataContainerParseEnvelope { Data = new XmlDataContainerParseResponse { XmlDataContainer = container } };
        }

        public GetDocumentInfoEnvelope GetCadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Info(sessionId, document); }
        public GetDocumentInfoEnvelope EidasGetCadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Info(sessionId, document); }
        public GetDocumentPageEnvelope GetCadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Page(sessionId, document, page); }
        public GetDocumentPageEnvelope EidasGetCadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Page(sessionId, document, page); }
        /// <summary>
        /// Here every sign call ignores the profile, the policy, the time-stamp, the format and the
        /// option arguments, and signs only the first document, so an empty array throws.
        /// </summary>
        public SignEnvelope SignCades(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, ESFormat outputFormat, CadesOptions options, ResponseParams responseParams) { return Sign(sessionId, document, responseParams); }
        public SignEnvelope EidasSignCades(string sessionId, Document[] documents, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData[] provingData, ESFormat outputFormat, CadesOptions options, ResponseParams responseParams) { return Sign(sessionId, documents[0], responseParams); }
        /// <summary>
        /// The pemCert is ignored; the profile's SignatureAlgorithmOID, null when there is no
        /// profile, is passed back as given.
        /// </summary>
        public SignInitEnvelope SignCadesInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ESFormat outputFormat, CadesOptions options, string pemCert, ResponseParams responseParams) { return Init(sessionId, document, profile?.SignatureAlgorithmOID); }
        public SignInitEnvelope EidasSignCadesInit(string sessionId, Document[] documents, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ESFormat outputFormat, CadesOptions options, string pemCert, ResponseParams responseParams) { return Init(sessionId, documents[0], profile?.SignatureAlgorithmOID); }
        public SignFinishEnvelope SignCadesFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }
        public SignFinishEnvelope EidasSignCadesFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }
        public SignEnvelope AddCadesSignature(string sessionId, SignedDocument signedDocument, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, CadesOptions options, ResponseParams responseParams) { return Sign(sessionId, signedDocument.Document, responseParams); }
        public SignEnvelope EidasAddCadesSignature(string sessionId, SignedDocument signedDocument, Document[] documents, string signatureId, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData[] provingData, CadesOptions options, ResponseParams responseParams) { return Sign(sessionId, signedDocument.Document, responseParams); }
        public SignInitEnvelope AddCadesSignatureInit(string sessionId, SignedDocument signedDocument, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, CadesOptions options, string pemCert, ResponseParams responseParams) { return Init(sessionId, signedDocument.Document, profile?.SignatureAlgorithmOID); }
        public SignInitEnvelope EidasAddCadesSignatureInit(string sessionId, SignedDocument signedDocument, Document[] documents, string signatureId, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, CadesOptions options, string pemCert, ResponseParams responseParams) { return Init(sessionId, signedDocument.Document, profile?.SignatureAlgorithmOID); }
        public SignFinishEnvelope AddCadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }
        public SignFinishEnvelope EidasAddCadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }

        /// <summary>
        /// The options are kept one set per session and handed back unchanged; this stub applies
        /// them to no signing.
        /// </summary>
        public VoidEnvelope SetXadesZepXmlOptions(string sessionId, XadesZepXmlOptions options, ResponseParams responseParams) { _store.Session(sessionId).XadesZepXmlOptions = options; return new VoidEnvelope(); }
        public GetXadesZepXmlOptionsEnvelope GetXadesZepXmlOptions(string sessionId, ResponseParams responseParams) { return new GetXadesZepXmlOptionsEnvelope { Data = new GetXadesZepXmlOptionsResponse { XadesZepXmlOptions = _store.Session(sessionId).XadesZepXmlOptions } }; }
        public GetDocumentInfoEnvelope GetXadesZepXmlDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Info(sessionId, document); }
        public GetDocumentPageEnvelope GetXadesZepXmlDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Page(sessionId, document, page); }
        public SignEnvelope SignXadesZepXml(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, ResponseParams responseParams) { return Sign(sessionId, document, responseParams); }
        public SignInitEnvelope SignXadesZepXmlInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, string pemCert, ResponseParams responseParams) { return Init(sessionId, document, profile?.SignatureAlgorithmOID); }
        public SignFinishEnvelope SignXadesZepXmlFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }
        public VoidEnvelope SetXadesZepPdfOptions(string sessionId, XadesZepPdfOptions options, ResponseParams responseParams) { _store.Session(sessionId).XadesZepPdfOptions = options; return new VoidEnvelope(); }
        public GetXadesZepPdfOptionsEnvelope GetXadesZepPdfOptions(string sessionId, ResponseParams responseParams) { return new GetXadesZepPdfOptionsEnvelope { Data = new GetXadesZepPdfOptionsResponse { XadesZepPdfOptions = _store.Session(sessionId).XadesZepPdfOptions } }; }
        public GetDocumentInfoEnvelope GetXadesZepPdfDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Info(sessionId, document); }
        public GetDocumentPageEnvelope GetXadesZepPdfDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Page(sessionId, document, page); }
        public SignEnvelope SignXadesZepPdf(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, ResponseParams responseParams) { return Sign(sessionId, document, responseParams); }
        public SignInitEnvelope SignXadesZepPdfInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, string pemCert, ResponseParams responseParams) { return Init(sessionId, document, profile?.SignatureAlgorithmOID); }
        public SignFinishEnvelope SignXadesZepPdfFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }
        public SignEnvelope AddXadesZepSignature(string sessionId, SignedDocument signedDocument, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, ResponseParams responseParams) { return Sign(sessionId, signedDocument.Document, responseParams); }
        public SignInitEnvelope AddXadesZepSignatureInit(string sessionId, SignedDocument signedDocument, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, string pemCert, ResponseParams responseParams) { return Init(sessionId, signedDocument.Document, profile?.SignatureAlgorithmOID); }
        public SignFinishEnvelope AddXadesZepSignatureFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }

        public GetDocumentInfoEnvelope EidasGetXadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Info(sessionId, document); }
        public GetDocumentPageEnvelope EidasGetXadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Page(sessionId, document, page); }
        public SignEnvelope EidasSignXades(string sessionId, Document[] documents, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData[] provingData, ESFormat outputFormat, XadesOptions options, ResponseParams responseParams) { return Sign(sessionId, documents[0], responseParams); }
        public SignInitEnvelope EidasSignXadesInit(string sessionId, Document[] documents, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ESFormat outputFormat, XadesOptions options, string pemCert, ResponseParams responseParams) { return Init(sessionId, documents[0], profile?.SignatureAlgorithmOID); }
        public SignFinishEnvelope EidasSignXadesFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }
        public SignEnvelope EidasAddXadesSignature(string sessionId, SignedDocument signedDocument, Document[] documents, string signatureId, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData[] provingData, XadesOptions options, ResponseParams responseParams) { return Sign(sessionId, signedDocument.Document, responseParams); }
        public SignInitEnvelope EidasAddXadesSignatureInit(string sessionId, SignedDocument signedDocument, Document[] documents, string signatureId, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, XadesOptions options, string pemCert, ResponseParams responseParams) { return Init(sessionId, signedDocument.Document, profile?.SignatureAlgorithmOID); }
        public SignFinishEnvelope EidasAddXadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }

        /// <summary>
        /// The key is the DocId, or the Name where DocId is null, so options set under a DocId are
        /// not found by a later call that gives only the name.
        /// </summary>
        public VoidEnvelope SetPadesOptions(string sessionId, Document document, PadesOptions options, ResponseParams responseParams) { _store.Session(sessionId).PadesOptions[document.DocId ?? document.Name] = options; return new VoidEnvelope(); }
        public VoidEnvelope EidasSetPadesOptions(string sessionId, Document document, PadesOptions options, ResponseParams responseParams) { return SetPadesOptions(sessionId, document, options, responseParams); }
        public GetPadesOptionsEnvelope GetPadesOptions(string sessionId, Document document, ResponseParams responseParams) { return new GetPadesOptionsEnvelope { Data = new GetPadesOptionsResponse { Document = document, PadesOptions = _store.Session(sessionId).PadesOptions.GetValueOrDefault(document.DocId ?? document.Name) } }; }
        public GetPadesOptionsEnvelope EidasGetPadesOptions(string sessionId, Document document, ResponseParams responseParams) { return GetPadesOptions(sessionId, document, responseParams); }
        public GetDocumentInfoEnvelope GetPadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Info(sessionId, document); }
        public GetDocumentInfoEnvelope EidasGetPadesDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Info(sessionId, document); }
        public GetDocumentPageEnvelope GetPadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Page(sessionId, document, page); }
        public GetDocumentPageEnvelope EidasGetPadesDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Page(sessionId, document, page); }
        public SignEnvelope SignPades(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, PadesOptions options, ResponseParams responseParams) { return Sign(sessionId, document, responseParams); }
        public SignEnvelope EidasSignPades(string sessionId, Document document, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData provingData, PadesOptions options, ResponseParams responseParams) { return Sign(sessionId, document, responseParams); }
        public SignInitEnvelope SignPadesInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, PadesOptions options, string pemCert, ResponseParams responseParams) { return Init(sessionId, document, profile?.SignatureAlgorithmOID); }
        public SignInitEnvelope EidasSignPadesInit(string sessionId, Document document, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, PadesOptions options, string pemCert, ResponseParams responseParams) { return Init(sessionId, document, profile?.SignatureAlgorithmOID); }
        public SignFinishEnvelope SignPadesFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }
        public SignFinishEnvelope EidasSignPadesFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }
        public SignEnvelope AddPadesSignature(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, ProvingData provingData, PadesOptions options, ResponseParams responseParams) { return Sign(sessionId, document, responseParams); }
        public SignEnvelope EidasAddPadesSignature(string sessionId, Document document, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData provingData, PadesOptions options, ResponseParams responseParams) { return Sign(sessionId, document, responseParams); }
        public SignInitEnvelope AddPadesSignatureInit(string sessionId, Document document, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, bool checkDocumentFormat, PadesOptions options, string pemCert, ResponseParams responseParams) { return Init(sessionId, document, profile?.SignatureAlgorithmOID); }
        public SignInitEnvelope EidasAddPadesSignatureInit(string sessionId, Document document, EidasSigningProfile profile, bool addPolicyReference, bool addTimeStamp, PadesOptions options, string pemCert, ResponseParams responseParams) { return Init(sessionId, document, profile?.SignatureAlgorithmOID); }
        public SignFinishEnvelope AddPadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }
        public SignFinishEnvelope EidasAddPadesSignatureFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }
        public TimeStampEnvelope AddPadesDocumentTimeStamp(string sessionId, Document document, SigningProfile profile, ResponseParams responseParams) { return TimeStamp(sessionId, document, responseParams); }
        public TimeStampEnvelope EidasAddPadesDocumentTimeStamp(string sessionId, Document document, EidasSigningProfile profile, ResponseParams responseParams) { return TimeStamp(sessionId, document, responseParams); }

        public GetDocumentInfoEnvelope GetIntegrityDocumentInfo(string sessionId, Document document, ResponseParams responseParams) { return Info(sessionId, document); }
        public GetDocumentPageEnvelope GetIntegrityDocumentPage(string sessionId, Document document, int page, ResponseParams responseParams) { return Page(sessionId, document, page); }
        /// <summary>
        /// Only the first entry's file is signed; an empty array throws.
        /// </summary>
        public SignEnvelope SignIntegrity(string sessionId, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, ESFormat outputFormat, ResponseParams responseParams) { return Sign(sessionId, integrityFileEntries[0].File, responseParams); }
        public SignInitEnvelope SignIntegrityInit(string sessionId, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, ESFormat outputFormat, string pemCert, ResponseParams responseParams) { return Init(sessionId, integrityFileEntries[0].File, profile?.SignatureAlgorithmOID); }
        public SignFinishEnvelope SignIntegrityFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }
        public SignEnvelope AddIntegritySignature(string sessionId, SignedDocument signedDocument, IntegrityFileEntry signatureIntegrityFileEntry, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, ProvingData provingData, ResponseParams responseParams) { return Sign(sessionId, signedDocument.Document, responseParams); }
        public SignInitEnvelope AddIntegritySignatureInit(string sessionId, SignedDocument signedDocument, IntegrityFileEntry signatureIntegrityFileEntry, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool addPolicyReference, bool addTimeStamp, string pemCert, ResponseParams responseParams) { return Init(sessionId, signedDocument.Document, profile?.SignatureAlgorithmOID); }
        public SignFinishEnvelope AddIntegritySignatureFinish(string sessionId, string signature, ResponseParams responseParams) { return Finish(sessionId, signature, responseParams); }

        /// <summary>
        /// The entries of a signed document as the stand-in signs one: its document, then its
        /// signature.
        /// </summary>
        public ParseIntegrityEnvelope ParseIntegrity(string sessionId, SignedDocument signedDocument, ResponseParams responseParams)
        {
            Load(sessionId, signedDocument);
            // IsIntegritySignature compares references, so only the object that came in as
            // ExternalSignature is marked; a missing part is left out.
            IntegrityFileEntry[] entries = new[] { signedDocument.Document, signedDocument.ExternalSignature }.Where(d => d != null)
                .Select(d => new IntegrityFileEntry { File = d, HashOid = Sha256Oid, HashValue = Convert.ToBase64String(Digest(d)), IsIntegritySignature = d == signedDocument.ExternalSignature }).ToArray();
            return new ParseIntegrityEnvelope { Data = new ParseIntegrityResponse { ParsedEntries = entries } };
        }

        public ValidateIntegrityEnvelope ValidateIntegrity(string sessionId, SignedDocument signedDocument, IntegrityFileEntry[] integrityFileEntries, SigningProfile profile, bool checkEntriesIntegrity, bool checkAllEntries, DateTime? validationTime, ResponseParams responseParams)
        {
            // An entry is VALID when its HashValue equals the Base64 SHA-256 of its file, as
            // ParseIntegrity writes it. The two check flags are ignored and every entry is
            // checked.
            IntegrityFileEntryValidationDetail[] entries = integrityFileEntries.Select(e => new IntegrityFileEntryValidationDetail { File = e.File.Name, ValidationResult = Result(e.HashValue == Convert.ToBase64String(Digest(Load(sessionId, e.File)))) }).ToArray();
            return new ValidateIntegrityEnvelope { Data = new ValidateIntegrityResponse { ValidationResponses = new[] { new IntegrityValidationResponse { Signature = Validation(Load(sessionId, signedDocument), validationTime), Entries = entries } } } };
        }

        private static byte[] Digest(Document document)
        {
            // Null data is hashed as empty input, so a document without bytes still gets a digest.
            return SHA256.HashData(document.Data ?? new byte[0]);
        }

        private static ValidationResult Result(bool valid)
        {
            return new ValidationResult { Type = valid ? ValidationResultType.VALID : ValidationResultType.INVALID };
        }

        /// <summary>
        /// Reads a document given by DocId alone from the session's documents.
        /// </summary>
        private Document Load(string sessionId, Document document)
        {
            Session session = _store.Session(sessionId);
            // The session is looked up even when nothing is read. Data that is already present
            // wins over the DocId, and a document with neither stays empty.
            if (document != null && document.Data == null && document.DocId != null)
            {
                // The content is set on the caller's own Document object, so every later use in
                // the same call sees it.
                document.Data = session.Document(document.DocId).Content;
            }

            return document;
        }

        private SignedDocument Load(string sessionId, SignedDocument signedDocument)
        {
            Load(sessionId, signedDocument.Document);
            Load(sessionId, signedDocument.ExternalSignature);
            return signedDocument;
        }

        /// <summary>
        /// Stores a produced document as a new session document where the response params ask for
        /// its DocId, and leaves its Data out where they ask for the DocId only.
        /// </summary>
        private Document Output(string sessionId, ResponseParams responseParams, Document document)
        {
            // Null responseParams, or OnlyData, return the bytes without storing them; any other
            // format stores the document in the session and sets its DocId.
            if (responseParams != null && responseParams.DocumentOutputFormat != DocumentOutputFormat.OnlyData)
            {
                document.DocId = _store.Session(sessionId).AddDocument(document.Name, document.ContentType, document.Location, document.Data);
                if (responseParams.DocumentOutputFormat == DocumentOutputFormat.OnlyDocId)
                {
                    document.Data = null;
                }
            }

            return document;
        }

        private SignedDocument Signed(string sessionId, ResponseParams responseParams, Document document, byte[] signature, string extension)
        {
            // The signature part is named after the document plus the extension, so a.pdf gives
            // a.pdf.sig; only that part goes through Output.
            return new SignedDocument { Document = document, ExternalSignature = Output(sessionId, responseParams, new Document { Name = document.Name + extension, ContentType = "application/octet-stream", Data = signature }) };
        }

        private SignEnvelope Sign(string sessionId, Document document, ResponseParams responseParams)
        {
            Load(sessionId, document);
            return new SignEnvelope { Data = new SignResponse { SignedDocument = Signed(sessionId, responseParams, document, Digest(document), ".sig") } };
        }

        /// <summary>
        /// Keeps the document to sign in the session under the operation's name less "Init".
        /// </summary>
        private SignInitEnvelope Init(string sessionId, Document document, string signatureAlgorithmOid, [CallerMemberName] string operation = null)
        {
            Load(sessionId, document);
            // The operation is the public caller's name, so SignPadesInit keys SignPades, which
            // SignPadesFinish then looks up. A second Init before its Finish replaces the first.
            _store.Session(sessionId).Pending[operation.Remove(operation.Length - "Init".Length)] = document;
            return new SignInitEnvelope { Data = new SignInitResponse { SignInitOutput = new SignInitOutput { DataToSign = Convert.ToBase64String(Digest(document)), SignatureAlgorithmOID = signatureAlgorithmOid } } };
        }

        /// <summary>
        /// Signs what the Init of the same operation (its name less "Finish") left in the session.
        /// </summary>
        private SignFinishEnvelope Finish(string sessionId, string signature, ResponseParams responseParams, [CallerMemberName] string operation = null)
        {
            string signing = operation.Remove(operation.Length - "Finish".Length);
            // Remove both checks for the entry and clears it, so each Init serves one Finish, and
            // a Finish without an Init throws.
            if (!_store.Session(sessionId).Pending.Remove(signing, out Document document))
            {
                throw new InvalidOperationException($"No {signing}Init is pending in session {sessionId}");
            }

            // The Base64 signature is stored as it is. Because DataToSign is the Base64 digest, a
            // client that sends it back unchanged later validates as VALID.
            return new SignFinishEnvelope { Data = new SignFinishResponse { SignedDocument = Signed(sessionId, responseParams, document, Convert.FromBase64String(signature), ".sig") } };
        }

        private TimeStampEnvelope TimeStamp(string sessionId, Document document, ResponseParams responseParams)
        {
            Load(sessionId, document);
            return new TimeStampEnvelope { Data = new TimeStampResponse { TimeStampedDocument = Signed(sessionId, responseParams, document, Digest(document), ".tst") } };
        }

        private GetTimeStampEnvelope GetTimeStamp(string sessionId, Document document, ResponseParams responseParams)
        {
            Load(sessionId, document);
            // Only the token is returned, though it is still stored when responseParams ask for
            // that.
            return new GetTimeStampEnvelope { Data = new GetTimeStampResponse { TimeStamp = Signed(sessionId, responseParams, document, Digest(document), ".tst").ExternalSignature } };
        }

        private TrustListGetDetailsEnvelope TrustList(string kind)
        {
            return new TrustListGetDetailsEnvelope { Data = new TrustListGetDetailsResponse { TrustListDetails = new TrustListDetails { Identifier = _store.Last(kind).Name } } };
        }

        private static ValidationResponse Validation(SignedDocument signedDocument, DateTime? validationTime)
        {
            // The result is VALID only when the signature bytes equal the SHA-256 of the document;
            // a missing signature gives INVALID, and validationTime is only echoed.
            bool valid = signedDocument.ExternalSignature?.Data != null && signedDocument.ExternalSignature.Data.SequenceEqual(Digest(signedDocument.Document));
            return new ValidationResponse
            {
                ValidatedDocument = signedDocument,
                OriginalDocument = signedDocument.Document,
                Signatures = new[] { new ESSignatureValidationDetail { OverallValidationResult = Result(valid) } },
                ValidationStartedAt = validationTime ?? DateTime.UtcNow
            };
        }

        private ValidateEnvelope Validate(string sessionId, SignedDocument signedDocument, DateTime? validationTime)
        {
            return new ValidateEnvelope { Data = new ValidateResponse { ValidationResponses = new[] { Validation(Load(sessionId, signedDocument), validationTime) } } };
        }

        private ValidateCertificateEnvelope ValidateCertificate(string sessionId, Document certificate, DateTime? validationTime)
        {
            Load(sessionId, certificate);
            // This stub checks no chain or revocation: a certificate is VALID when its bytes match
            // an uploaded Certificate, and INDETERMINATE otherwise.
            bool uploaded = _store.Uploads.GetValueOrDefault("Certificate")?.Any(u => u.Data.SequenceEqual(certificate.Data)) == true;
            ValidationResult result = new ValidationResult { Type = uploaded ? ValidationResultType.VALID : ValidationResultType.INDETERMINATE };
            return new ValidateCertificateEnvelope { Data = new ValidateCertificateResponse { CertificateValidationResponse = new CertificateValidationResponse { ValidatedCertificate = certificate, CertificateValidationDetail = new SeparateCertificateValidationDetail { ValidationResult = result }, ValidationStartedAt = validationTime ?? DateTime.UtcNow } } };
        }

        /// <summary>
        /// The content type from the first bytes.
        /// </summary>
        private static string Guess(Document document)
        {
            byte[] data = document?.Data ?? new byte[0];
            // Only the first four bytes are read as ASCII: "%PDF-1.7" gives pdf and "<?xml" gives
            // xml. Text that starts with "<" is therefore xml, and empty data falls through to
            // octet-stream.
            string start = System.Text.Encoding.ASCII.GetString(data, 0, Math.Min(4, data.Length));
            if (start == "%PDF") return "application/pdf";
            if (start.StartsWith("<")) return "application/xml";
            if (start.StartsWith("PK")) return "application/zip";
            if (data.Length > 0 && data.All(b => b >= 0x20 && b < 0x7f || b == '\t' || b == '\n' || b == '\r')) return "text/plain";
            return "application/octet-stream";
        }

        private GetDocumentInfoEnvelope Info(string sessionId, Document document)
        {
            string contentType = Guess(Load(sessionId, document));
            bool usableForZep = contentType == "application/pdf" || contentType == "application/xml" || contentType == "text/plain";
            // In this stub every document reports exactly one page, whatever its content.
            return new GetDocumentInfoEnvelope { Data = new GetDocumentInfoResponse { DocInfo = new DocInfo { ContentType = contentType, Pages = 1, UsableForZep = usableForZep } } };
        }

        private GetDocumentPageEnvelope Page(string sessionId, Document document, int page)
        {
            Load(sessionId, document);
            // Page 1 is the whole document as loaded, not a rendered page.
            if (page != 1)
            {
                throw new ArgumentOutOfRangeException(nameof(page), $"Page {page} does not exist");
            }

            return new GetDocumentPageEnvelope { Data = new GetDocumentPageResponse { Page = document, PageNumber = 1 } };
        }

        private static ContainerInfo Container(SignedDocument signedDocument)
        {
            ContainerType type;
            switch (Guess(signedDocument.Document))
            {
                case "application/pdf": type = ContainerType.PDF; break;
                case "application/xml": type = ContainerType.XML; break;
                case "application/zip": type = ContainerType.ASIC_E; break;
                // Bytes of an unknown type count as CMS only when a separate signature is
                // attached.
                default: type = signedDocument.ExternalSignature != null ? ContainerType.CMS : ContainerType.UNKNOWN; break;
            }

            return new ContainerInfo { ContainerType = type };
        }

        private AnalyseSignedDocumentEnvelope Analyse(string sessionId, SignedDocument signedDocument)
        {
            Load(sessionId, signedDocument);
            // One empty signature info is given where a signature exists, and none otherwise.
            ESSignatureInfo[] signatures = signedDocument.ExternalSignature == null ? new ESSignatureInfo[0] : new[] { new ESSignatureInfo() };
            SignedDocumentInfo info = new SignedDocumentInfo { Signatures = signatures, OriginalDocument = signedDocument.Document };
            return new AnalyseSignedDocumentEnvelope { Data = new AnalyseSignedDocumentResponse { ContainerInfo = Container(signedDocument), SignedDocumentInfos = new[] { info } } };
        }

        private IdentifySignaturesEnvelope Identify(string sessionId, SignedDocument signedDocument)
        {
            Load(sessionId, signedDocument);
            return new IdentifySignaturesEnvelope { Data = new IdentifySignaturesResponse { SignatureIdentifications = new[] { new SignatureIdentification { SignatureValue = signedDocument.ExternalSignature?.Data } } } };
        }

        private RemoveSignatureEnvelope RemoveSignature(string sessionId, SignedDocument signedDocument)
        {
            // This clears the signature on the given object whatever the signatureIds say, and
            // nothing is stored in the session.
            Load(sessionId, signedDocument).ExternalSignature = null;
            return new RemoveSignatureEnvelope { Data = new RemoveSignatureResponse { SignedDocument = signedDocument } };
        }
    }
}
