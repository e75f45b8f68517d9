/*
 * Starts the stand-in server once for all tests, on a free 127.0.0.1 port, through the same start
 * method as its Main, and configures the clients for it through WcfConfiguration, as a caller does.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Valrotra.DotnetCore.WcfUtils.Configuration;
using Valrotra.QESSigner;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valrotra.QESSigner.Tests
{
    public class StandInFixture : IDisposable
    {
        private readonly WebApplication _server;

        public StandInFixture()
        {
            // A session lifetime of 0 makes every session expired for SessionDestroyExpired.
            _server = QESSignerServer.Program.Start(new[] { "--urls", "http://127.0.0.1:0", "--SessionLifetimeMinutes", "0" });
            BaseUrl = _server.Urls.First();
            Configuration = new WcfConfiguration();
            Configuration.SetEndpoint<IQESSigner>(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress(BaseUrl + "/QESSigner.svc"));
            Configuration.SetEndpoint<IDocumentManager>(new BasicHttpBinding(), new EndpointAddress(BaseUrl + "/DocumentManager.svc"));
            Configuration.SetEndpoint<ICryptoStoreManager>(new BasicHttpBinding(), new EndpointAddress(BaseUrl + "/CryptoStoreManager.svc"));
            Configuration.SetEndpoint<IMtomContentService>(new BasicHttpBinding(), new EndpointAddress(BaseUrl + "/MtomContentService.svc"));
            Configuration.SetEndpoint<IRestContentService>(new BasicHttpBinding(), new EndpointAddress(BaseUrl + "/REST"));
        }

        public string BaseUrl { get; }

        public WcfConfiguration Configuration { get; }

        public void Dispose()
        {
            _server.StopAsync().GetAwaiter().GetResult();
        }
    }
}
