using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Text;
using Valrotra.QESSigner.Clients;
using Xunit;

namespace Valrotra.QESSigner.Tests
{
    [Collection("StandIn")]
    public class QESSignerClientTests : IDisposable
    {
        /// <summary>
        /// These OID strings are passed as hash and signature algorithm identifiers.
        /// AssertInitFinish expects Init to report RsaSha256Oid back, because both profiles carry
        /// it.
        /// </summary>
        private const string Sha256Oid = "2.16.840.1.101.3.4.2.1";
        private const string RsaSha256Oid = "1.2.840.113549.1.1.11";
        private readonly StandInFixture _standIn;
        private readonly QESSignerClient _signer;
        private readonly string _sessionId;
        private readonly ResponseParams _params = StandInFixture.Params;
        /// <summary>
        /// The one content every helper signs and compares; each expected digest and signature is
        /// computed from it.
        /// </summary>
        private readonly byte[] _content = Encoding.ASCII.GetBytes("A contract to sign.");
        private readonly SigningProfile _profile = new SigningProfile { SignatureAlgorithmOID = RsaSha256Oid };
        private readonly EidasSigningProfile _eidasProfile = new EidasSigningProfile { SignatureAlgorithmOID = RsaSha256Oid };

        /// <summary>
        /// The constructor runs once per test, so no session, metadata or pending Init carries over
        /// between tests. The session is made through the client under test, not through the
        /// fixture.
        /// </summary>
        public QESSignerClientTests(StandInFixture standIn)
        {
            _standIn = standIn;
            _signer = new QESSignerClient(standIn.Configuration);
            // This session id is the one every call below works in, unless a test makes another on
            // purpose.
            _sessionId = _signer.SessionCreate(_params).Data.SessionId;
        }

        public void Dispose()
        {
            ((IDisposable)_signer).Dispose();
        }

        /// <summary>
        /// Each call gives a new Document with no DocId, but every one of them refers to the same
        /// _content array.
        /// </summary>
        private Document NewDocument()
        {
            return new Document { Name = "contract.txt", Data = _content };
        }

        /// <summary>
        /// A signed document whose old signature differs from the one the stand-in makes.
        /// </summary>
        private SignedDocument NewSignedDocument()
        {
            // Tests that expect the old signature left untouched look for this single byte 9.
            return new SignedDocument { Document = NewDocument(), ExternalSignature = new Document { Data = new byte[] { 9 } } };
        }

        private void AssertSigned(SignedDocument signed)
        {
            Assert.Equal(_content, signed.Document.Data);
            // The signature must be the Digest of the content. NewSignedDocument's old byte 9
            // fails this check, so the Add calls pass only if their signature was replaced.
            Assert.Equal(StandInFixture.Digest(_content), signed.ExternalSignature.Data);
        }

        /// <summary>
        /// Init answers the digest to sign; its Finish signs the document Init was given with the
        /// signature given.
        /// </summary>
        private void AssertInitFinish(Func<SignInitEnvelope> init, Func<string, SignFinishEnvelope> finish)
        {
            // Init is expected to answer the Base64 text of the content's digest as the data to
            // sign, together with the profile's algorithm OID.
            SignInitOutput output = init().Data.SignInitOutput;
            Assert.Equal(Convert.ToBase64String(StandInFixture.Digest(_content)), output.DataToSign);
            Assert.Equal(RsaSha256Oid, output.SignatureAlgorithmOID);
            // The Base64 text AQID is handed to Finish as the signature. The test expects the
            // bytes 1, 2, 3 back as the external signature, next to the unchanged content of the
            // document Init was given.
            SignedDocument signed = finish("AQID").Data.SignedDocument;
            Assert.Equal(_content, signed.Document.Data);
            Assert.Equal(new byte[] { 1, 2, 3 }, signed.ExternalSignature.Data);
        }

        private void AssertInfoAndPage(Func<Document, GetDocumentInfoEnvelope> info, Func<Document, int, GetDocumentPageEnvelope> page)
        {
            // Info on the text document is expected to report text/plain and one page. Page 1 is
            // expected to hold the whole content, and the page number is echoed in the answer.
            DocInfo docInfo = info(NewDocument()).Data.DocInfo;
            Assert.Equal("text/plain", docInfo.ContentType);
            Assert.Equal(1, docInfo.Pages);
            GetDocumentPageResponse first = page(NewDocument(), 1).Data;
            Assert.Equal(1, first.PageNumber);
            Assert.Equal(_content, first.Page.Data);
        }

        [Fact]
        public void ServiceStatusAndCertificates()
        {
            // A service certificate is initialized by name and password before the status is read.
            // Assert.Single then expects it to be the only certificate listed, and it must be
            // marked as initialized.
            _signer.InitializeServiceCertificate("signing-certificate", "secret", _params);

            ServiceCertificate certificate = Assert.Single(_signer.GetServiceStatus(_params).Data.ServiceStatus.ServiceCertificates);
            Assert.Equal("signing-certificate", certificate.Name);
            Assert.True(certificate.Initialized);
            // Both default profiles, the plain one and the eIDAS one, are expected to name the
            // initialized certificate as their signing certificate.
            GetDefaultSigningProfileResponse profiles = _signer.GetDefaultSigningProfile(_params).Data;
            Assert.Equal("signing-certificate", profiles.SigningProfile.SigningCertificateName);
            Assert.Equal("signing-certificate", profiles.EidasSigningProfile.SigningCertificateName);
            // PemEncoding.Write wraps the bytes in Base64 between CERTIFICATE header and footer
            // lines. The answer is expected to carry the original bytes again, not the PEM text.
            string pem = new string(System.Security.Cryptography.PemEncoding.Write("CERTIFICATE", _content));
            GetResponseSigningCertificateResponse issuer = _signer.GetResponseSigningCertificate(pem, _params).Data;
            Assert.Equal(_content, issuer.Certificate);
            Assert.Equal("nonce-1", issuer.Nonce);
        }

        [Fact]
        public void SessionsAndTheirMetadata()
        {
            // One entry is set alone and two are set as a list; the list call is expected to add
            // to what is there, as the three names read back show.
            _signer.SessionSetMetadata(_sessionId, new SessionMetadata { Name = "a", Value = "1" }, _params);
            _signer.SessionSetMetadataList(_sessionId, new[] { new SessionMetadata { Name = "b", Value = "2" }, new SessionMetadata { Name = "c", Value = "3" } }, _params);

            SessionGetMetadataResponse one = _signer.SessionGetMetadata(_sessionId, "b", _params).Data;
            Assert.Equal("2", one.SessionMetadata.Value);
            Assert.Equal(_sessionId, one.SessionId);
            // The names are sorted before comparing, so the listing order does not matter.
            Assert.Equal(new[] { "a", "b", "c" }, _signer.SessionGetMetadataList(_sessionId, _params).Data.SessionMetadata.Select(m => m.Name).OrderBy(n => n));
            // The stand-in runs with a session lifetime of 0, so this session has expired.
            Assert.True(_signer.SessionDestroyExpired(_params).Data.DestroySuccessful >= 1);
            // Once destroyed, the session is unknown, and the call reaches the client as a
            // FaultException carrying a QESSignerFault.
            Assert.Throws<FaultException<QESSignerFault>>(() => _signer.SessionGetMetadataList(_sessionId, _params));
        }

        [Fact]
        public void CallOnADestroyedSessionFaultsWithTheServersMessage()
        {
            _signer.SessionDestroy(_sessionId, _params);

            FaultException<QESSignerFault> fault = Assert.Throws<FaultException<QESSignerFault>>(() => _signer.SessionGetMetadata(_sessionId, "a", _params));
            // The fault detail's message is expected to be exactly the text Store.Session throws
            // for an unknown id, with this session's id in it.
            Assert.Equal($"Session {_sessionId} does not exist", fault.Detail.Message);
        }

        [Fact]
        public void TrustLists()
        {
            using (CryptoStoreManagerClient cryptoStore = new CryptoStoreManagerClient(_standIn.Configuration))
            {
                // Both lists are uploaded just before the checks, with the same content but
                // different names. Each details call is expected to report its own list's name as
                // the identifier.
                cryptoStore.AddTrustListNbuDz(true, _content, "dz-list", "NBU DZ list", null);
                cryptoStore.AddTrustListEtsiTsl(true, _content, "tsl-list", "ETSI TSL list", null);
            }

            Assert.Equal("dz-list", _signer.TrustListGetDetailsDZ(_params).Data.TrustListDetails.Identifier);
            Assert.Equal("tsl-list", _signer.TrustListGetDetailsTSL(_params).Data.TrustListDetails.Identifier);
            // All four validate and update calls are expected to answer the same nonce, nonce-1,
            // as GetResponseSigningCertificate does.
            Assert.Equal("nonce-1", _signer.TrustListValidateDz(_params).Data.Nonce);
            Assert.Equal("nonce-1", _signer.TrustListValidateTsl(_params).Data.Nonce);
            Assert.Equal("nonce-1", _signer.TrustListUpdateDz(_params).Data.Nonce);
            Assert.Equal("nonce-1", _signer.TrustListUpdateTsl(_params).Data.Nonce);
        }

        [Fact]
        public void Validation()
        {
            SignedDocument signed = new SignedDocument { Document = NewDocument(), ExternalSignature = new Document { Data = StandInFixture.Digest(_content) } };
            // The validation time is given in UTC. The answer's start time is compared after
            // ToUniversalTime, so it still matches if it comes back in local time.
            DateTime at = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);

            ValidationResponse valid = Assert.Single(_signer.Validate(_sessionId, signed, _profile, null, at, _params).Data.ValidationResponses);
            Assert.Equal(ValidationResultType.VALID, Assert.Single(valid.Signatures).OverallValidationResult.Type);
            Assert.Equal(at, valid.ValidationStartedAt.ToUniversalTime());
            // The validation response is also expected to return the signed document's original
            // content.
            Assert.Equal(_content, valid.OriginalDocument.Data);
            ValidationResponse invalid = _signer.EidasValidate(_sessionId, NewSignedDocument(), _eidasProfile, null, null, _params).Data.ValidationResponses[0];
            Assert.Equal(ValidationResultType.INVALID, invalid.Signatures[0].OverallValidationResult.Type);

            Document certificate = new Document { Data = Encoding.ASCII.GetBytes("validation certificate") };
            // These certificate bytes have not been uploaded yet, so they are expected to be
            // INDETERMINATE. After AddCertificate below, the same bytes are expected to be VALID
            // for both the eIDAS call and the plain call.
            Assert.Equal(ValidationResultType.INDETERMINATE, _signer.ValidateCertificate(_sessionId, certificate, _profile, null, _params).Data.CertificateValidationResponse.CertificateValidationDetail.ValidationResult.Type);
            using (CryptoStoreManagerClient cryptoStore = new CryptoStoreManagerClient(_standIn.Configuration))
            {
                cryptoStore.AddCertificate(true, certificate.Data);
            }

            Assert.Equal(ValidationResultType.VALID, _signer.EidasValidateCertificate(_sessionId, certificate, _eidasProfile, null, _params).Data.CertificateValidationResponse.CertificateValidationDetail.ValidationResult.Type);
            Assert.Equal(ValidationResultType.VALID, _signer.ValidateCertificate(_sessionId, certificate, _profile, null, _params).Data.CertificateValidationResponse.CertificateValidationDetail.ValidationResult.Type);
        }

        [Fact]
        public void TimeStamps()
        {
            AssertInfoAndPage(d => _signer.GetTimeStampDocumentInfo(_sessionId, d, _params), (d, p) => _signer.GetTimeStampDocumentPage(_sessionId, d, p, _params));
            AssertInfoAndPage(d => _signer.EidasGetTimeStampDocumentInfo(_sessionId, d, _params), (d, p) => _signer.EidasGetTimeStampDocumentPage(_sessionId, d, p, _params));
            // Time stamping a document is expected to behave like signing: the content comes back
            // unchanged, with the Digest of the content as the external signature.
            AssertSigned(_signer.TimeStampDocument(_sessionId, new[] { NewDocument() }, _profile, null, OutputFormat.RAW, _params).Data.TimeStampedDocument);
            AssertSigned(_signer.EidasTimeStampDocument(_sessionId, new[] { NewDocument() }, _eidasProfile, null, OutputFormat.RAW, _params).Data.TimeStampedDocument);
            // The AddDocumentTimeStamp calls get NewSignedDocument, whose old byte 9 must be
            // replaced by the digest for AssertSigned to pass.
            AssertSigned(_signer.AddDocumentTimeStamp(_sessionId, NewSignedDocument(), null, null, _profile, null, _params).Data.TimeStampedDocument);
            AssertSigned(_signer.EidasAddDocumentTimeStamp(_sessionId, NewSignedDocument(), null, null, _eidasProfile, null, _params).Data.TimeStampedDocument);
            // GetTimeStamp answers the token alone, and the test expects it to equal the digest of
            // the document.
            Assert.Equal(StandInFixture.Digest(_content), _signer.GetTimeStamp(_sessionId, NewDocument(), _profile, _params).Data.TimeStamp.Data);
            Assert.Equal(StandInFixture.Digest(_content), _signer.EidasGetTimeStamp(_sessionId, NewDocument(), _eidasProfile, _params).Data.TimeStamp.Data);

            // These six calls are expected to hand back the signed document with its old
            // signature, byte 9, left in place, unlike the document time stamp calls above.
            SignedDocument[] answered =
            {
                _signer.AddTimeStamp(_sessionId, NewSignedDocument(), _profile, null, _params).Data.SignedDocument,
                _signer.EidasAddTimeStamp(_sessionId, NewSignedDocument(), _eidasProfile, null, _params).Data.SignedDocument,
                _signer.AddArchiveTimeStamp(_sessionId, NewSignedDocument(), _profile, null, _params).Data.SignedDocument,
                _signer.EidasAddArchiveTimeStamp(_sessionId, NewSignedDocument(), _eidasProfile, null, _params).Data.SignedDocument,
                _signer.AddCompleteValidationInfo(_sessionId, NewSignedDocument(), _profile, null, _params).Data.SignedDocument,
                _signer.EidasAddCompleteValidationInfo(_sessionId, NewSignedDocument(), _eidasProfile, null, _params).Data.SignedDocument,
            };
            Assert.All(answered, signed => Assert.Equal(new byte[] { 9 }, signed.ExternalSignature.Data));
        }

        [Fact]
        public void SignedDocumentAndContainerTools()
        {
            // A document with a PDF header and a .pdf name, expected to be reported as
            // ContainerType.PDF and as application/pdf.
            SignedDocument pdf = new SignedDocument { Document = new Document { Name = "a.pdf", Data = Encoding.ASCII.GetBytes("%PDF-1.7") } };
            Assert.Equal(ContainerType.PDF, _signer.GetContainerInfo(_sessionId, pdf, _params).Data.ContainerInfo.ContainerType);
            Assert.Equal("application/pdf", _signer.GuessDocumentContentType(_sessionId, pdf.Document, _params).Data.ContentType);
            // The plain and the eIDAS analysis of a document with a separate signature are each
            // expected to report a CMS container holding one document info with exactly one
            // signature.
            foreach (AnalyseSignedDocumentEnvelope analysed in new[] { _signer.AnalyseSignedDocument(_sessionId, NewSignedDocument(), _params), _signer.EidasAnalyseSignedDocument(_sessionId, NewSignedDocument(), _params) })
            {
                Assert.Equal(ContainerType.CMS, analysed.Data.ContainerInfo.ContainerType);
                Assert.Single(Assert.Single(analysed.Data.SignedDocumentInfos).Signatures);
            }

            // Identifying signatures is expected to list the one existing signature with its
            // value, byte 9, for both variants.
            Assert.Equal(new byte[] { 9 }, Assert.Single(_signer.IdentifySignatures(_sessionId, NewSignedDocument(), Sha256Oid, null, _params).Data.SignatureIdentifications).SignatureValue);
            Assert.Equal(new byte[] { 9 }, Assert.Single(_signer.EidasIdentifySignatures(_sessionId, NewSignedDocument(), Sha256Oid, null, _params).Data.SignatureIdentifications).SignatureValue);
            // RemoveSignature is expected to return the document with no external signature left.
            Assert.Null(_signer.RemoveSignature(_sessionId, NewSignedDocument(), null, _params).Data.SignedDocument.ExternalSignature);
            Assert.Null(_signer.EidasRemoveSignature(_sessionId, NewSignedDocument(), null, _params).Data.SignedDocument.ExternalSignature);
            Assert.Equal(_content, _signer.ConvertDocument(_sessionId, NewDocument(), ConvertDocumentOutputFormat.PortableDocumentFormat, _params).Data.ConvertedDocument.Data);

            // A document carrying DocId doc-1 and the PDF bytes, to compare with the signed
            // document, which has no DocId.
            Document document = new Document { DocId = "doc-1", Data = pdf.Document.Data };
            // The signed documents' proof comes first, then the documents' proof. The first has no
            // DocId because NewSignedDocument's document has none; the second carries doc-1 and
            // the digest of the PDF bytes.
            ProvingData[] expected =
            {
                new ProvingData { HashOid = Sha256Oid, HashValue = Convert.ToBase64String(StandInFixture.Digest(_content)) },
                new ProvingData { DocId = "doc-1", HashOid = Sha256Oid, HashValue = Convert.ToBase64String(StandInFixture.Digest(document.Data)) },
            };
            // Assert.Equal on the two arrays compares them element by element with
            // ProvingData.Equals, so order and all three fields count.
            Assert.Equal(expected, _signer.GetProvingData(_sessionId, new[] { NewSignedDocument() }, new[] { document }, _params).Data.ProvingData);

            // Two entries with the same name, contract.txt, under RenameDuplicateFiles. The second
            // is expected as contract_1.txt, with the suffix placed before the extension.
            Document zip = _signer.CreateZip(_sessionId, "documents.zip", new[] { NewDocument(), NewDocument() }, ZipNamingConvention.RenameDuplicateFiles, _params).Data.ZipArchive;
            Assert.Equal("documents.zip", zip.Name);
            using (ZipArchive archive = new ZipArchive(new MemoryStream(zip.Data)))
            {
                Assert.Equal(new[] { "contract.txt", "contract_1.txt" }, archive.Entries.Select(e => e.FullName));
                // Entries[1] is the renamed entry, and its content is expected to be unchanged.
                Assert.Equal(_content, StandInFixture.ReadAll(archive.Entries[1].Open()));
            }
        }

        [Fact]
        public void XmlDataContainers()
        {
            // The schemas are uploaded under the names the create call below refers to; Store.Last
            // takes the latest upload with each name.
            using (CryptoStoreManagerClient cryptoStore = new CryptoStoreManagerClient(_standIn.Configuration))
            {
                cryptoStore.AddValidationSchema(true, Encoding.ASCII.GetBytes("<xs:schema/>"), "order-xsd", "Order schema", "http://schemas.example/order.xsd");
                cryptoStore.AddTransformationSchema(true, Encoding.ASCII.GetBytes("<xsl:stylesheet/>"), "order-xslt", "Order view", "http://schemas.example/order.xslt");
            }

            Document xml = new Document { Name = "order.xml", ContentType = "application/xml", Data = Encoding.ASCII.GetBytes("<order/>") };
            // ReferenceOnly is expected to give references whose identifiers are the URIs given at
            // upload, rather than the schemas' content.
            XmlDataContainer created = _signer.XmlDataContainerCreate(_sessionId, xml, "order-1", "1.0", "order-xsd", "order-xslt", SchemaReferenceType.ReferenceOnly, _params).Data.XmlDataContainer;
            Assert.Equal("order-1", created.XmlData.Identifier);
            Assert.Equal("http://schemas.example/order.xsd", created.UsedSchemasReferenced.UsedXsdReference.Identifier);
            Assert.Equal("http://schemas.example/order.xslt", created.UsedSchemasReferenced.UsedPresentationSchemaReference.Identifier);

            // The container is encoded to a document named container.xml and then parsed back;
            // this round trip must keep the version and the original XML bytes.
            Document encoded = _signer.XmlDataContainerEncode(_sessionId, created, _params, "container.xml").Data.XmlDataContainer;
            Assert.Equal("container.xml", encoded.Name);
            XmlDataContainer parsed = _signer.XmlDataContainerParse(_sessionId, encoded, _params).Data.XmlDataContainer;
            Assert.Equal("1.0", parsed.XmlData.Version);
            Assert.Equal(xml.Data, parsed.XmlData.Data.Data);
        }

        [Fact]
        public void CadesSigning()
        {
            AssertInfoAndPage(d => _signer.GetCadesDocumentInfo(_sessionId, d, _params), (d, p) => _signer.GetCadesDocumentPage(_sessionId, d, p, _params));
            AssertInfoAndPage(d => _signer.EidasGetCadesDocumentInfo(_sessionId, d, _params), (d, p) => _signer.EidasGetCadesDocumentPage(_sessionId, d, p, _params));
            AssertSigned(_signer.SignCades(_sessionId, NewDocument(), _profile, false, false, false, null, null, null, _params).Data.SignedDocument);
            AssertSigned(_signer.EidasSignCades(_sessionId, new[] { NewDocument() }, _eidasProfile, false, false, null, null, null, _params).Data.SignedDocument);
            AssertSigned(_signer.AddCadesSignature(_sessionId, NewSignedDocument(), _profile, false, false, false, null, null, _params).Data.SignedDocument);
            AssertSigned(_signer.EidasAddCadesSignature(_sessionId, NewSignedDocument(), null, null, _eidasProfile, false, false, null, null, _params).Data.SignedDocument);
            AssertInitFinish(() => _signer.SignCadesInit(_sessionId, NewDocument(), _profile, false, false, false, null, null, null, _params), s => _signer.SignCadesFinish(_sessionId, s, _params));
            AssertInitFinish(() => _signer.EidasSignCadesInit(_sessionId, new[] { NewDocument() }, _eidasProfile, false, false, null, null, null, _params), s => _signer.EidasSignCadesFinish(_sessionId, s, _params));
            AssertInitFinish(() => _signer.AddCadesSignatureInit(_sessionId, NewSignedDocument(), _profile, false, false, false, null, null, _params), s => _signer.AddCadesSignatureFinish(_sessionId, s, _params));
            AssertInitFinish(() => _signer.EidasAddCadesSignatureInit(_sessionId, NewSignedDocument(), null, null, _eidasProfile, false, false, null, null, _params), s => _signer.EidasAddCadesSignatureFinish(_sessionId, s, _params));
        }

        [Fact]
        public void XadesZepSigningOfXmlAndPdf()
        {
            // The options are kept per session in Session.XadesZepXmlOptions and
            // Session.XadesZepPdfOptions, and each Get is expected to answer what its Set stored.
            _signer.SetXadesZepXmlOptions(_sessionId, new XadesZepXmlOptions { ValidationSchemaName = "order-xsd", DataObjectIdentifier = "order-1" }, _params);
            XadesZepXmlOptions xmlOptions = _signer.GetXadesZepXmlOptions(_sessionId, _params).Data.XadesZepXmlOptions;
            // Comparing tuples checks both fields in one assertion.
            Assert.Equal(("order-xsd", "order-1"), (xmlOptions.ValidationSchemaName, xmlOptions.DataObjectIdentifier));
            _signer.SetXadesZepPdfOptions(_sessionId, new XadesZepPdfOptions { DataObjectFormatDescription = "contract", DataObjectIdentifier = "contract-1" }, _params);
            XadesZepPdfOptions pdfOptions = _signer.GetXadesZepPdfOptions(_sessionId, _params).Data.XadesZepPdfOptions;
            Assert.Equal(("contract", "contract-1"), (pdfOptions.DataObjectFormatDescription, pdfOptions.DataObjectIdentifier));

            AssertInfoAndPage(d => _signer.GetXadesZepXmlDocumentInfo(_sessionId, d, _params), (d, p) => _signer.GetXadesZepXmlDocumentPage(_sessionId, d, p, _params));
            AssertInfoAndPage(d => _signer.GetXadesZepPdfDocumentInfo(_sessionId, d, _params), (d, p) => _signer.GetXadesZepPdfDocumentPage(_sessionId, d, p, _params));
            // The XML and PDF sign calls both get the plain text document, and the test expects
            // both to sign it the same way.
            AssertSigned(_signer.SignXadesZepXml(_sessionId, NewDocument(), _profile, false, false, false, null, _params).Data.SignedDocument);
            AssertSigned(_signer.SignXadesZepPdf(_sessionId, NewDocument(), _profile, false, false, false, null, _params).Data.SignedDocument);
            // The Add call gets NewSignedDocument, whose byte 9 must be replaced for AssertSigned
            // to pass.
            AssertSigned(_signer.AddXadesZepSignature(_sessionId, NewSignedDocument(), _profile, false, false, false, null, _params).Data.SignedDocument);
            // Each Init/Finish pair runs in the same session, with nothing else between them, so
            // each Finish finds its own Init pending.
            AssertInitFinish(() => _signer.SignXadesZepXmlInit(_sessionId, NewDocument(), _profile, false, false, false, null, _params), s => _signer.SignXadesZepXmlFinish(_sessionId, s, _params));
            AssertInitFinish(() => _signer.SignXadesZepPdfInit(_sessionId, NewDocument(), _profile, false, false, false, null, _params), s => _signer.SignXadesZepPdfFinish(_sessionId, s, _params));
            AssertInitFinish(() => _signer.AddXadesZepSignatureInit(_sessionId, NewSignedDocument(), _profile, false, false, false, null, _params), s => _signer.AddXadesZepSignatureFinish(_sessionId, s, _params));
        }

        [Fact]
        public void EidasXadesSigning()
        {
            AssertInfoAndPage(d => _signer.EidasGetXadesDocumentInfo(_sessionId, d, _params), (d, p) => _signer.EidasGetXadesDocumentPage(_sessionId, d, p, _params));
            // The eIDAS sign call takes an array of documents, while the Add call takes the signed
            // document and two extra null arguments before the profile.
            AssertSigned(_signer.EidasSignXades(_sessionId, new[] { NewDocument() }, _eidasProfile, false, false, null, null, null, _params).Data.SignedDocument);
            AssertSigned(_signer.EidasAddXadesSignature(_sessionId, NewSignedDocument(), null, null, _eidasProfile, false, false, null, null, _params).Data.SignedDocument);
            AssertInitFinish(() => _signer.EidasSignXadesInit(_sessionId, new[] { NewDocument() }, _eidasProfile, false, false, null, null, null, _params), s => _signer.EidasSignXadesFinish(_sessionId, s, _params));
            AssertInitFinish(() => _signer.EidasAddXadesSignatureInit(_sessionId, NewSignedDocument(), null, null, _eidasProfile, false, false, null, null, _params), s => _signer.EidasAddXadesSignatureFinish(_sessionId, s, _params));
        }

        [Fact]
        public void PadesSigning()
        {
            // Session.PadesOptions keys the options by DocId, or by Name when there is none.
            // NewDocument has no DocId, so any new instance named contract.txt finds options set
            // through another instance.
            _signer.SetPadesOptions(_sessionId, NewDocument(), new PadesOptions { Reason = "approval" }, _params);
            GetPadesOptionsResponse options = _signer.GetPadesOptions(_sessionId, NewDocument(), _params).Data;
            Assert.Equal("approval", options.PadesOptions.Reason);
            // The Get answer is expected to echo the document it was asked about, by name.
            Assert.Equal("contract.txt", options.Document.Name);
            // The eIDAS Set comes after the plain Get, so whether the two share one entry does not
            // change what either assertion sees.
            _signer.EidasSetPadesOptions(_sessionId, NewDocument(), new PadesOptions { Reason = "receipt" }, _params);
            Assert.Equal("receipt", _signer.EidasGetPadesOptions(_sessionId, NewDocument(), _params).Data.PadesOptions.Reason);

            AssertInfoAndPage(d => _signer.GetPadesDocumentInfo(_sessionId, d, _params), (d, p) => _signer.GetPadesDocumentPage(_sessionId, d, p, _params));
            AssertInfoAndPage(d => _signer.EidasGetPadesDocumentInfo(_sessionId, d, _params), (d, p) => _signer.EidasGetPadesDocumentPage(_sessionId, d, p, _params));
            AssertSigned(_signer.SignPades(_sessionId, NewDocument(), _profile, false, false, false, null, null, _params).Data.SignedDocument);
            AssertSigned(_signer.EidasSignPades(_sessionId, NewDocument(), _eidasProfile, false, false, null, null, _params).Data.SignedDocument);
            // Unlike the other Add calls, the PAdES Add calls take a plain Document rather than a
            // SignedDocument.
            AssertSigned(_signer.AddPadesSignature(_sessionId, NewDocument(), _profile, false, false, false, null, null, _params).Data.SignedDocument);
            AssertSigned(_signer.EidasAddPadesSignature(_sessionId, NewDocument(), _eidasProfile, false, false, null, null, _params).Data.SignedDocument);
            // The PAdES document time stamp is checked with AssertSigned too, through
            // TimeStampedDocument.
            AssertSigned(_signer.AddPadesDocumentTimeStamp(_sessionId, NewDocument(), _profile, _params).Data.TimeStampedDocument);
            AssertSigned(_signer.EidasAddPadesDocumentTimeStamp(_sessionId, NewDocument(), _eidasProfile, _params).Data.TimeStampedDocument);
            AssertInitFinish(() => _signer.SignPadesInit(_sessionId, NewDocument(), _profile, false, false, false, null, null, _params), s => _signer.SignPadesFinish(_sessionId, s, _params));
            AssertInitFinish(() => _signer.EidasSignPadesInit(_sessionId, NewDocument(), _eidasProfile, false, false, null, null, _params), s => _signer.EidasSignPadesFinish(_sessionId, s, _params));
            AssertInitFinish(() => _signer.AddPadesSignatureInit(_sessionId, NewDocument(), _profile, false, false, false, null, null, _params), s => _signer.AddPadesSignatureFinish(_sessionId, s, _params));
            AssertInitFinish(() => _signer.EidasAddPadesSignatureInit(_sessionId, NewDocument(), _eidasProfile, false, false, null, null, _params), s => _signer.EidasAddPadesSignatureFinish(_sessionId, s, _params));
        }

        [Fact]
        public void IntegritySigning()
        {
            // The entry's hash is the Base64 digest of the content, so it matches its file and is
            // expected to validate as VALID below.
            IntegrityFileEntry entry = new IntegrityFileEntry { File = NewDocument(), HashOid = Sha256Oid, HashValue = Convert.ToBase64String(StandInFixture.Digest(_content)) };
            IntegrityFileEntry[] entries = { entry };

            AssertInfoAndPage(d => _signer.GetIntegrityDocumentInfo(_sessionId, d, _params), (d, p) => _signer.GetIntegrityDocumentPage(_sessionId, d, p, _params));
            AssertSigned(_signer.SignIntegrity(_sessionId, entries, _profile, false, false, null, _params).Data.SignedDocument);
            // The Add call is given the entry on its own and the whole list as well, next to a
            // signed document whose byte 9 must be replaced.
            AssertSigned(_signer.AddIntegritySignature(_sessionId, NewSignedDocument(), entry, entries, _profile, false, false, null, _params).Data.SignedDocument);
            AssertInitFinish(() => _signer.SignIntegrityInit(_sessionId, entries, _profile, false, false, null, null, _params), s => _signer.SignIntegrityFinish(_sessionId, s, _params));
            AssertInitFinish(() => _signer.AddIntegritySignatureInit(_sessionId, NewSignedDocument(), entry, entries, _profile, false, false, null, _params), s => _signer.AddIntegritySignatureFinish(_sessionId, s, _params));

            // Parse is expected to answer the content's entry first, with the same hash as entry,
            // and then an entry flagged as the integrity signature itself.
            IntegrityFileEntry[] parsed = _signer.ParseIntegrity(_sessionId, NewSignedDocument(), _params).Data.ParsedEntries;
            Assert.Equal(entry.HashValue, parsed[0].HashValue);
            Assert.True(parsed[1].IsIntegritySignature);
            // This entry has the same hash value as entry but different file bytes, so the hash no
            // longer matches its file.
            IntegrityFileEntry altered = new IntegrityFileEntry { File = new Document { Name = "altered.txt", Data = new byte[] { 1 } }, HashOid = Sha256Oid, HashValue = entry.HashValue };
            IntegrityValidationResponse validated = _signer.ValidateIntegrity(_sessionId, NewSignedDocument(), new[] { entry, altered }, _profile, true, true, null, _params).Data.ValidationResponses[0];
            // Results come per entry in the order given: VALID for the matching entry and INVALID
            // for the altered one.
            Assert.Equal(new[] { ValidationResultType.VALID, ValidationResultType.INVALID }, validated.Entries.Select(e => e.ValidationResult.Type));
        }

        [Fact]
        public void FinishFaultsUnlessItsOwnInitIsPendingInTheSession()
        {
            // With no Init pending in the session, Finish faults.
            Assert.Throws<FaultException<QESSignerFault>>(() => _signer.SignCadesFinish(_sessionId, "AQID", _params));

            // After a CAdES Init, Session.Pending holds it under its operation. So a PAdES Finish
            // faults, and so does a CAdES Finish in a different session.
            _signer.SignCadesInit(_sessionId, NewDocument(), _profile, false, false, false, null, null, null, _params);
            Assert.Throws<FaultException<QESSignerFault>>(() => _signer.SignPadesFinish(_sessionId, "AQID", _params));
            Assert.Throws<FaultException<QESSignerFault>>(() => _signer.SignCadesFinish(_standIn.NewSession(), "AQID", _params));
            // The matching Finish in the same session succeeds and uses up the pending entry, so a
            // second Finish faults again.
            _signer.SignCadesFinish(_sessionId, "AQID", _params);
            Assert.Throws<FaultException<QESSignerFault>>(() => _signer.SignCadesFinish(_sessionId, "AQID", _params));
        }
    }
}
