/*
 * Exposes the session-document content contract through a WCF ClientBase, but sends every upload
 * and download, sync or async, to a CustomRestContentServiceClient built from the endpoint URI.
 * The base class supplies the binding, address and channel factory, and the helper does the
 * transfers. Both constructors subscribe to the factory's Closing event. Its handler disposes the
 * helper and clears the field, so the helper lives only as long as the factory.
 */
using System;
using System.Threading.Tasks;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.IO;
using Valrotra.DotnetCore.WcfUtils.Configuration;

namespace Valrotra.QESSigner.Clients
{
    public class RestContentServiceClient : ClientBase<IRestContentService>, IRestContentService
    {
        private CustomRestContentServiceClient _customClient;

        public RestContentServiceClient(WcfConfiguration wcfConfiguration) 
            : base(wcfConfiguration.GetBinding<IRestContentService>(), wcfConfiguration.GetEndpointAddress<IRestContentService>())
        {
            // The same configured endpoint is read again here so that its Uri can be handed to the
            // helper.
            var address = wcfConfiguration.GetEndpointAddress<IRestContentService>();
            _customClient = new CustomRestContentServiceClient(address.Uri);
            // This subscription makes closing the channel factory release the helper.
            ChannelFactory.Closing += RestContentServiceClient_Closing;
        }

        public RestContentServiceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
            _customClient = new CustomRestContentServiceClient(remoteAddress.Uri);
            ChannelFactory.Closing += RestContentServiceClient_Closing;
        }

        public void SetSessionDocumentContent(string sessionId, string docId, Stream content)
        {
            _customClient.SetSessionDocumentContent(sessionId, docId, content);
        }

        public Stream GetSessionDocumentContent(string sessionId, string docId)
        {
            return _customClient.GetSessionDocumentContent(sessionId, docId);
        }

		public async Task SetSessionDocumentContentAsync(string sessionId, string docId, Stream content)
		{
			await _customClient.SetSessionDocumentContentAsync(sessionId, docId, content);
		}

		public async Task<Stream> GetSessionDocumentContentAsync(string sessionId, string docId)
		{
			return await _customClient.GetSessionDocumentContentAsync(sessionId, docId);
		}

        private void RestContentServiceClient_Closing(object sender, EventArgs e)
        {
            // The null check and reset mean that a repeated Closing event disposes the helper only
            // once.
            if (_customClient != null)
            {
                _customClient.Dispose();
                _customClient = null;
            }
        }

    }
}
