/*
 * Builds the service app in-process, starts it on a port the operating system picks, and records
 * the bound address so clients can point at the SOAP endpoint or its json path beneath it. The
 * static helpers build invoice messages and files and read response streams as text; Dispose stops
 * the app.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using XFlowBusWebServiceClientLibrary.XFlowBusWebService;

namespace XFlowBusWebServiceClientLibrary.Tests
{
    /// <summary>
    /// Starts the stand-in of the XFlowBus web service in-process on a free loopback port, once for a test class.
    /// </summary>
    public class StandInFixture : IDisposable
    {
        private readonly WebApplication _app;

        public StandInFixture()
        {
            // Port 0 lets the operating system pick a free port, and the Warning log level keeps
            // test output quiet.
            this._app = XFlowBusWebServiceLibrary.Program.BuildApp(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
            this._app.Start();
            // Only after Start does Urls hold the bound port; the trailing slash lets the endpoint
            // paths be appended.
            this.BaseAddress = this._app.Urls.First() + "/";
        }

        public string BaseAddress { get; }

        public XFlowBusWebServiceClient CreateClient()
        {
            return new XFlowBusWebServiceClient(new BasicHttpBinding(), new EndpointAddress(this.BaseAddress + "XFlowBusWebService.svc"));
        }

        public XFlowBusHttpWebServiceClient CreateHttpClient()
        {
            return new XFlowBusHttpWebServiceClient(new BasicHttpBinding(), new EndpointAddress(this.BaseAddress + "XFlowBusWebService.svc/json/"));
        }

        /// <summary>
        /// A new message of an invoice of customer ACME, client 100: a date, an amount, and the given files.
        /// </summary>
        public static WebServiceMessage NewInvoice(string owner, string ownerKey, params DocResource[] files)
        {
            WebServiceMessage message = new WebServiceMessage();
            message.Customer = "ACME";
            message.Client = "100";
            message.Owner = owner;
            message.OwnerKey = ownerKey;
            // The tests that filter job items by key type rely on this being Custom.
            message.OwnerKeyType = "Custom";
            // Fields[1] is the amount, an index the tests read back.
            message.Document = new Doc
            {
                Fields = new[]
                {
                    new DocField { Name = "InvoiceDate", DataType = "Date", Value = "2026-12-10" },
                    new DocField { Name = "Amount", DataType = "Currency", Value = "1234.5" }
                },
                Resources = files
            };
            return message;
        }

        public static DocResource NewFile(string name, string mimeType, string content)
        {
            // The content is stored as UTF-8 bytes, which the tests decode the same way.
            return new DocResource { ResourceType = DocResourceType.MainFile, Name = name, MimeType = mimeType, Data = Encoding.UTF8.GetBytes(content) };
        }

        public static string ReadText(Stream stream)
        {
            // Disposing the reader also closes the stream.
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        public void Dispose()
        {
            // Blocks until the app has stopped.
            this._app.StopAsync().Wait();
        }
    }
}
