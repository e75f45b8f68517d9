using System.Linq;
using System.Text;
using Valrotra.QESSigner.Clients;
using Xunit;

namespace Valrotra.QESSigner.Tests
{
    [Collection("StandIn")]
    public class ManagerClientTests
    {
        private readonly StandInFixture _standIn;

        public ManagerClientTests(StandInFixture standIn)
        {
            _standIn = standIn;
        }

        [Fact]
        public void CryptoStoreUploads()
        {
            byte[] certificate = Encoding.ASCII.GetBytes("uploaded certificate");
            byte[] xsd = Encoding.ASCII.GetBytes("<xs:schema/>"), xslt = Encoding.ASCII.GetBytes("<xsl:stylesheet/>");
            using (CryptoStoreManagerClient cryptoStore = new CryptoStoreManagerClient(_standIn.Configuration))
            {
                // Every upload passes true as its first argument, and Store.Add files each one
                // under its kind.
                cryptoStore.AddCertificate(true, certificate);
                cryptoStore.AddCertificateRevocationList(true, new byte[] { 1 });
                cryptoStore.AddOcspResponse(true, new byte[] { 2 });
                cryptoStore.AddTrustListNbuDz(true, new byte[] { 3 }, "dz", "NBU DZ list", null);
                cryptoStore.AddTrustListEtsiTsl(true, new byte[] { 4 }, "tsl", "ETSI TSL list", null);
                cryptoStore.AddSignaturePolicy(true, new byte[] { 5 });
                // The names upload-xsd and upload-xslt are the ones XmlDataContainerCreate is
                // given below. Store.Last picks the latest upload of a kind with a matching name,
                // so uploads of the same kind by other tests do not interfere.
                cryptoStore.AddValidationSchema(true, xsd, "upload-xsd", "schema", "http://schemas.example/upload.xsd");
                cryptoStore.AddTransformationSchema(true, xslt, "upload-xslt", "view", "http://schemas.example/upload.xslt");
            }

            string sessionId = _standIn.NewSession();
            using (QESSignerClient signer = new QESSignerClient(_standIn.Configuration))
            {
                // The Validation test shows that certificate bytes not uploaded yet give
                // INDETERMINATE, so VALID here depends on the upload above.
                CertificateValidationResponse validated = signer.ValidateCertificate(sessionId, new Document { Data = certificate }, null, null, StandInFixture.Params).Data.CertificateValidationResponse;
                Assert.Equal(ValidationResultType.VALID, validated.CertificateValidationDetail.ValidationResult.Type);
                Document xml = new Document { Name = "upload.xml", Data = Encoding.ASCII.GetBytes("<upload/>") };
                // SchemaReferenceType.EmbedContent is expected to fill UsedSchemasEmbedded with
                // the schemas' bytes; the ReferenceOnly case is covered by the XmlDataContainers
                // test.
                UsedSchemasEmbedded embedded = signer.XmlDataContainerCreate(sessionId, xml, "upload-1", "1.0", "upload-xsd", "upload-xslt", SchemaReferenceType.EmbedContent, StandInFixture.Params).Data.XmlDataContainer.UsedSchemasEmbedded;
                Assert.Equal(xsd, embedded.UsedXsdEmbedded.Data.Data);
                Assert.Equal(xslt, embedded.UsedPresentationSchemaEmbedded.Data.Data);
            }
        }

        [Fact]
        public void SessionDocuments()
        {
            byte[] content = Encoding.ASCII.GetBytes("session document");
            // Two sessions, so that the copy below goes from one session to another.
            string sessionId = _standIn.NewSession(), otherSessionId = _standIn.NewSession();
            using (DocumentManagerClient documents = new DocumentManagerClient(_standIn.Configuration))
            {
                string docId = documents.CreateSessionDocument(sessionId, "letter.txt", "text/plain", "inbox");
                documents.SetSessionDocumentContent(sessionId, docId, content);
                Assert.Equal(content, documents.GetSessionDocumentContent(sessionId, docId));
                string copyId = documents.CreateSessionDocument(otherSessionId, "copy.txt");
                // The copy takes the source session and document first, then the target. The
                // target document is created just above, before anything is copied into it.
                documents.CopySessionDocumentContent(sessionId, docId, otherSessionId, copyId);
                Assert.Equal(content, documents.GetSessionDocumentContent(otherSessionId, copyId));

                DocumentDetails details = documents.GetSessionDocumentDetails(sessionId, docId);
                // Comparing two object arrays checks all five details in one assertion. Size is
                // compared as a boxed long, so the expected length is cast to long; a boxed int
                // would not equal it.
                Assert.Equal(new object[] { docId, "letter.txt", "text/plain", "inbox", (long)content.Length }, new object[] { details.DocId, details.Name, details.ContentType, details.Location, details.Size });
                // Each session lists only its own documents: the first holds just docId and the
                // second just copyId.
                Assert.Equal(new[] { docId }, documents.GetSessionDocuments(sessionId));
                Assert.Equal(copyId, Assert.Single(documents.GetSessionDocumentDetailsList(otherSessionId)).DocId);

                documents.SetSessionDocumentMetadata(sessionId, docId, new DocumentMetadata { Name = "a", Value = "1" });
                // The list call is expected to add b and c next to a rather than replace the set,
                // as the three names read back show.
                documents.SetSessionDocumentMetadataList(sessionId, docId, new[] { new DocumentMetadata { Name = "b", Value = "2" }, new DocumentMetadata { Name = "c", Value = "3" } });
                Assert.Equal("2", documents.GetSessionDocumentMetadata(sessionId, docId, "b").Value);
                // The names are sorted before comparing, so the test does not depend on the order
                // the metadata is listed in.
                Assert.Equal(new[] { "a", "b", "c" }, documents.GetSessionDocumentMetadataList(sessionId, docId).Select(m => m.Name).OrderBy(n => n));

                Assert.True(documents.SessionDocumentExists(sessionId, docId));
                documents.DeleteSessionDocument(sessionId, docId);
                // Deleting the source document leaves the copy in the other session in place.
                Assert.False(documents.SessionDocumentExists(sessionId, docId));
                Assert.True(documents.SessionDocumentExists(otherSessionId, copyId));
            }
        }
    }
}
