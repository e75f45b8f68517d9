/*
 * A plain stand-in for the QES signing server, which can't be had here. It signs, time-stamps and
 * validates nothing for real: each answer is computed from the request by plain rules (the SHA-256
 * digest of the data stands in for every signature and time-stamp token), and all state is kept in
 * memory. It answers the SOAP contracts of 001 and the REST content URLs that the clients call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Valrotra.QESSigner;

namespace QESSignerServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Start(args).WaitForShutdown();
        }

        /// <summary>
        /// Builds and starts the stand-in where the settings say (--urls). Its Main and the tests
        /// both start it here. SessionLifetimeMinutes (default 30) sets when a session has expired.
        /// </summary>
        public static WebApplication Start(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            WebApplication app = builder.Build();

            Store store = new Store(TimeSpan.FromMinutes(app.Configuration.GetValue("SessionLifetimeMinutes", 30.0)));
            DocumentManagerService documents = new DocumentManagerService(store);
            SoapDispatcher.Map<IQESSigner>(app, "/QESSigner.svc", new QESSignerService(store), store);
            SoapDispatcher.Map<IDocumentManager>(app, "/DocumentManager.svc", documents, store);
            SoapDispatcher.Map<ICryptoStoreManager>(app, "/CryptoStoreManager.svc", new CryptoStoreManagerService(store), store);

            app.MapPost("/REST/SetSessionDocumentContent", async (HttpContext context, string sessionId, string docId) =>
            {
                MemoryStream content = new MemoryStream();
                await context.Request.Body.CopyToAsync(content);
                return Rest("SetSessionDocumentContent", sessionId, store, () => { documents.SetSessionDocumentContent(sessionId, docId, content.ToArray()); return Results.Ok(); });
            });
            app.MapGet("/REST/GetSessionDocumentContent", (string sessionId, string docId) =>
                Rest("GetSessionDocumentContent", sessionId, store, () => Results.Bytes(documents.GetSessionDocumentContent(sessionId, docId))));

            app.Start();
            return app;
        }

        /// <summary>
        /// Runs one REST call; an unknown session or document is answered with 404.
        /// </summary>
        private static IResult Rest(string operation, string sessionId, Store store, Func<IResult> call)
        {
            Console.WriteLine($"REST {operation} {sessionId}");
            lock (store)
            {
                try
                {
                    return call();
                }
                catch (KeyNotFoundException)
                {
                    return Results.NotFound();
                }
            }
        }
    }
}
