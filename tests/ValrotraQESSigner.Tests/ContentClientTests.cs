/*
 * Exercises the clients that move a session document's bytes: ContentServiceProxy, which
 * dispatches on a ContentServiceType, and RestContentServiceClient used directly. xUnit builds a
 * new instance for each test, so every test starts with a fresh session and a document named
 * content.bin created through DocumentManagerClient. The tests write through one transport and
 * read back through the other, and check which transport types are refused and with which
 * exception. They also check that the REST client keeps working from a thread whose
 * synchronization context never runs posted work, and how it fails once disposed.
 */
using System;
using System.IO;
using System.Net.Http;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Valrotra.QESSigner.Clients;
using Xunit;

namespace Valrotra.QESSigner.Tests
{
    [Collection("StandIn")]
    public class ContentClientTests
    {
        private readonly StandInFixture _standIn;
        private readonly string _sessionId;
        private readonly string _docId;

        public ContentClientTests(StandInFixture standIn)
        {
            _standIn = standIn;
            _sessionId = standIn.NewSession();
            // The document manager client is disposed as soon as the document exists; only its id
            // is kept for the tests.
            using (DocumentManagerClient documents = new DocumentManagerClient(standIn.Configuration))
            {
                _docId = documents.CreateSessionDocument(_sessionId, "content.bin");
            }
        }

        [Fact]
        public void ContentServiceProxyMovesContentOverSoapAndRest()
        {
            // Two different payloads, so the second read can only pass if the second write
            // replaced the first content.
            byte[] overSoap = Encoding.ASCII.GetBytes("sent over SOAP"), overRest = Encoding.ASCII.GetBytes("sent over REST");

            // Written over SOAP and read over REST, then the other way round: each transport must
            // see what the other stored in the same session document.
            ContentServiceProxy.SetSessionDocumentContent(_standIn.Configuration, ContentServiceType.SOAP, _sessionId, _docId, new MemoryStream(overSoap));
            Assert.Equal(overSoap, StandInFixture.ReadAll(ContentServiceProxy.GetSessionDocumentContent(_standIn.Configuration, ContentServiceType.REST, _sessionId, _docId)));
            ContentServiceProxy.SetSessionDocumentContent(_standIn.Configuration, ContentServiceType.REST, _sessionId, _docId, new MemoryStream(overRest));
            Assert.Equal(overRest, StandInFixture.ReadAll(ContentServiceProxy.GetSessionDocumentContent(_standIn.Configuration, ContentServiceType.SOAP, _sessionId, _docId)));
        }

        [Fact]
        public void ContentServiceProxyRefusesMtomAndUnknownTypes()
        {
            MemoryStream content = new MemoryStream(new byte[] { 1, 2, 3 });

            // MTOM is a named ContentServiceType, yet the proxy is expected to refuse it with
            // NotSupportedException in both directions.
            Assert.Throws<NotSupportedException>(() => ContentServiceProxy.SetSessionDocumentContent(_standIn.Configuration, ContentServiceType.MTOM, _sessionId, _docId, content));
            // The MTOM message is disposed, but the caller's stream is not.
            Assert.True(content.CanRead);
            Assert.Throws<NotSupportedException>(() => ContentServiceProxy.GetSessionDocumentContent(_standIn.Configuration, ContentServiceType.MTOM, _sessionId, _docId));
            // 3 cast to the enum is a type the test expects the proxy to refuse with a plain
            // Exception. Assert.Throws matches the exact type, so a subclass of Exception would
            // fail these two checks.
            Assert.Throws<Exception>(() => ContentServiceProxy.SetSessionDocumentContent(_standIn.Configuration, (ContentServiceType)3, _sessionId, _docId, content));
            Assert.Throws<Exception>(() => ContentServiceProxy.GetSessionDocumentContent(_standIn.Configuration, (ContentServiceType)3, _sessionId, _docId));
        }

        [Fact]
        public async Task RestContentClientTransfersUntilItsChannelFactoryCloses()
        {
            byte[] first = Encoding.ASCII.GetBytes("first"), second = Encoding.ASCII.GetBytes("second");
            // Built from a binding and the REST address rather than from the configuration. It is
            // not in a using block because the test disposes it itself partway through to check
            // how it behaves afterwards.
            RestContentServiceClient rest = new RestContentServiceClient(new BasicHttpBinding(), new EndpointAddress(_standIn.BaseUrl + "/REST"));

            rest.SetSessionDocumentContent(_sessionId, _docId, new MemoryStream(first));
            Assert.Equal(first, StandInFixture.ReadAll(rest.GetSessionDocumentContent(_sessionId, _docId)));
            // From a UI thread, whose context runs nothing while the thread waits, the sync calls still return.
            byte[] fromUiThread = null;
            // The sync calls run on their own background thread under a context that drops
            // everything posted to it. A blocking wait whose continuation had to come back through
            // that context would never finish there.
            Thread uiThread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WaitingUiThreadContext());
                rest.SetSessionDocumentContent(_sessionId, _docId, new MemoryStream(second));
                fromUiThread = StandInFixture.ReadAll(rest.GetSessionDocumentContent(_sessionId, _docId));
            }) { IsBackground = true };
            uiThread.Start();
            // The 30-second limit on Join turns a hang into a failed assertion instead of a stuck
            // run. IsBackground lets the test process exit even if the thread never returns.
            Assert.True(uiThread.Join(TimeSpan.FromSeconds(30)));
            Assert.Equal(second, fromUiThread);
            // The async calls are checked against the same document after the thread has written
            // to it.
            await rest.SetSessionDocumentContentAsync(_sessionId, _docId, new MemoryStream(second));
            Assert.Equal(second, StandInFixture.ReadAll(await rest.GetSessionDocumentContentAsync(_sessionId, _docId)));

            ((IDisposable)rest).Dispose();
            // After Dispose, the next sync call is expected to throw exactly
            // NullReferenceException.
            Assert.Throws<NullReferenceException>(() => rest.GetSessionDocumentContent(_sessionId, _docId));
        }

        /// <summary>
        /// Only Post is overridden to drop its callback; Send keeps the SynchronizationContext
        /// behaviour of running the callback on the calling thread.
        /// </summary>
        private class WaitingUiThreadContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                // The UI thread is waiting on the call, so what is posted to it never runs before the call returns.
            }
        }

        [Fact]
        public async Task RestContentClientRefusesMissingIdsAndUnknownDocuments()
        {
            // Unlike the client above, this one is built from the configuration and disposed by
            // the using block.
            using (RestContentServiceClient rest = new RestContentServiceClient(_standIn.Configuration))
            {
                // A null session id or a null document id is expected to give
                // ArgumentNullException, for the sync calls and the async call alike.
                Assert.Throws<ArgumentNullException>(() => rest.SetSessionDocumentContent(null, _docId, new MemoryStream()));
                Assert.Throws<ArgumentNullException>(() => rest.GetSessionDocumentContent(_sessionId, null));
                await Assert.ThrowsAsync<ArgumentNullException>(() => rest.GetSessionDocumentContentAsync(null, _docId));
                // An unknown document id in a real session is expected to surface as
                // HttpRequestException, both when reading and when writing.
                Assert.Throws<HttpRequestException>(() => rest.GetSessionDocumentContent(_sessionId, "unknown"));
                Assert.Throws<HttpRequestException>(() => rest.SetSessionDocumentContent(_sessionId, "unknown", new MemoryStream()));
            }
        }
    }
}
