using System;
using System.IO;
using System.Text;
using System.ServiceModel;
using Valrotra.QESSigner.Clients;
using Xunit;

namespace Valrotra.QESSigner.Tests
{
    public class SmokeTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture _f;
        public SmokeTests(StandInFixture f) { _f = f; }

        [Fact]
        public void Works()
        {
            using (QESSignerClient c = new QESSignerClient(_f.Configuration))
            using (DocumentManagerClient d = new DocumentManagerClient(_f.Configuration))
            {
                var rp = new ResponseParams { Nonce = "n1", DocumentOutputFormat = DocumentOutputFormat.DocIdAndData };
                string sid = c.SessionCreate(rp).Data.SessionId;
                Assert.NotNull(sid);
                string doc = d.CreateSessionDocument(sid, "a.txt");
                ContentServiceProxy.SetSessionDocumentContent(_f.Configuration, ContentServiceType.REST, sid, doc, new MemoryStream(Encoding.ASCII.GetBytes("hello")));
                var signed = c.SignCades(sid, new Document { DocId = doc }, null, false, false, false, null, null, null, rp);
                Assert.Equal("n1", signed.Data.Nonce);
                Assert.Equal(sid, signed.Data.SessionId);
                var sig = ContentServiceProxy.GetSessionDocumentContent(_f.Configuration, ContentServiceType.SOAP, sid, signed.Data.SignedDocument.ExternalSignature.DocId);
                var v = c.Validate(sid, signed.Data.SignedDocument, null, null, DateTime.UtcNow, rp);
                Assert.Equal(ValidationResultType.VALID, v.Data.ValidationResponses[0].Signatures[0].OverallValidationResult.Type);
                c.GetProvingData(sid, new[] { signed.Data.SignedDocument }, new[] { new Document { DocId = doc } }, rp);
                c.SessionDestroy(sid, rp);
                var ex = Assert.Throws<FaultException<QESSignerFault>>(() => c.SessionGetMetadataList(sid, rp));
                Assert.Contains("does not exist", ex.Detail.Message);
                Assert.Throws<NotSupportedException>(() => ContentServiceProxy.GetSessionDocumentContent(_f.Configuration, ContentServiceType.MTOM, sid, doc));
                using (var r = new RestContentServiceClient(_f.Configuration)) { }
            }
        }
    }
}
