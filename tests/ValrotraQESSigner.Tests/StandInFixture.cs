/*
 * Starts the stand-in server once for all tests, on a free 127.0.0.1 port, through the same start
 * method as its Main, and configures the clients for it through WcfConfiguration, as a caller does.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Valrotra.DotnetCore.WcfUtils.Configuration;
using Valrotra.QESSigner.Clients;
using Xunit;

namespace Valrotra.QESSigner.Tests
{
    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }

    public class StandInFixture : IDisposable
    {
        private readonly WebApplication _server;

        public StandInFixture()
        {
            // A session lifetime of 0 makes every session expired for SessionDestroyExpired.
            _server = QESSignerServer.Program.Start(new[] { "--urls", "http://127.0.0.1:0", "--SessionLifetimeMinutes", "0" });
            BaseUrl = _server.Urls.First();
            Configuration = new WcfConfiguration();
            Configuration.SetEndpoint<IQESSigner>(new BasicHttpBinding(), new EndpointAddress(BaseUrl + "/QESSigner.svc"));
            Configuration.SetEndpoint<IDocumentManager>(new BasicHttpBinding(), new EndpointAddress(BaseUrl + "/DocumentManager.svc"));
            Configuration.SetEndpoint<ICryptoStoreManager>(new BasicHttpBinding(), new EndpointAddress(BaseUrl + "/CryptoStoreManager.svc"));
            Configuration.SetEndpoint<IMtomContentService>(new BasicHttpBinding(), new EndpointAddress(BaseUrl + "/MtomContentService.svc"));
            Configuration.SetEndpoint<IRestContentService>(new BasicHttpBinding(), new EndpointAddress(BaseUrl + "/REST"));
        }

        public string BaseUrl { get; }

        public WcfConfiguration Configuration { get; }

        /// <summary>
        /// Response params that ask for documents with their data and no DocId.
        /// </summary>
        public static ResponseParams Params { get; } = new ResponseParams { Nonce = "nonce-1", DocumentOutputFormat = DocumentOutputFormat.OnlyData };

        public static byte[] Digest(byte[] data)
        {
            return SHA256.HashData(data);
        }

        public static byte[] ReadAll(Stream stream)
        {
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }

        public string NewSession()
        {
            using (QESSignerClient signer = new QESSignerClient(Configuration))
            {
                return signer.SessionCreate(Params).Data.SessionId;
            }
        }

        public void Dispose()
        {
            _server.StopAsync().GetAwaiter().GetResult();
        }
    }
}
