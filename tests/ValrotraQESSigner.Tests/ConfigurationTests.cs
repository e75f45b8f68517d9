/*
 * Checks that each of the five service clients built from one WcfConfiguration takes the endpoint
 * address and the binding that the configuration holds for its own contract interface. It also
 * checks that a client can be built from a binding and an address given directly. Addresses are
 * compared by value with Assert.Equal and bindings by reference with Assert.Same. So the test
 * expects each client to hold the configuration's own binding object, not an equal copy of it.
 */
using System.ServiceModel;
using Valrotra.DotnetCore.WcfUtils.Configuration;
using Valrotra.QESSigner.Clients;
using Xunit;

namespace Valrotra.QESSigner.Tests
{
    /// <summary>
    /// The Collection attribute keeps this class from running in parallel with the other classes of
    /// the StandIn collection, and xUnit passes the fixture in through the constructor.
    /// </summary>
    [Collection("StandIn")]
    public class ConfigurationTests
    {
        private readonly StandInFixture _standIn;

        public ConfigurationTests(StandInFixture standIn)
        {
            _standIn = standIn;
        }

        [Fact]
        public void EachClientTakesItsBindingAndAddressByContractTypeOrDirectly()
        {
            WcfConfiguration configuration = _standIn.Configuration;
            using (QESSignerClient signer = new QESSignerClient(configuration))
            using (DocumentManagerClient documents = new DocumentManagerClient(configuration))
            using (CryptoStoreManagerClient cryptoStore = new CryptoStoreManagerClient(configuration))
            using (MtomContentServiceClient mtom = new MtomContentServiceClient(configuration))
            using (RestContentServiceClient rest = new RestContentServiceClient(configuration))
            {
                Assert.Equal(configuration.GetEndpointAddress<IQESSigner>(), signer.Endpoint.Address);
                // Assert.Same fails on a binding that is merely equal in its settings, so the same
                // instance must be shared.
                Assert.Same(configuration.GetBinding<IQESSigner>(), signer.Endpoint.Binding);
                Assert.Equal(configuration.GetEndpointAddress<IDocumentManager>(), documents.Endpoint.Address);
                Assert.Same(configuration.GetBinding<IDocumentManager>(), documents.Endpoint.Binding);
                Assert.Equal(configuration.GetEndpointAddress<ICryptoStoreManager>(), cryptoStore.Endpoint.Address);
                Assert.Same(configuration.GetBinding<ICryptoStoreManager>(), cryptoStore.Endpoint.Binding);
                Assert.Equal(configuration.GetEndpointAddress<IMtomContentService>(), mtom.Endpoint.Address);
                Assert.Same(configuration.GetBinding<IMtomContentService>(), mtom.Endpoint.Binding);
                Assert.Equal(configuration.GetEndpointAddress<IRestContentService>(), rest.Endpoint.Address);
                Assert.Same(configuration.GetBinding<IRestContentService>(), rest.Endpoint.Binding);
            }

            // This is the direct path: a plain BasicHttpBinding and an address built from the
            // fixture's base URL, with no configuration involved. A SessionCreate that answers a
            // session id shows that this address reaches the signer service.
            EndpointAddress address = new EndpointAddress(_standIn.BaseUrl + "/QESSigner.svc");
            using (QESSignerClient signer = new QESSignerClient(new BasicHttpBinding(), address))
            {
                Assert.NotNull(signer.SessionCreate(StandInFixture.Params).Data.SessionId);
            }
        }
    }
}
