// Example: stores an invoice in XFlowBus, runs an action on it and reads it back, over SOAP and JSON.
// Usage: dotnet run --project examples/XFlowBusClientExample -- [base address, default http://127.0.0.1:5080/]
using System;
using System.ServiceModel;
using System.Text;
using XFlowBusWebServiceClientLibrary.XFlowBusWebService;
using JobItemActionType = XFlowBusWebServiceGlobal.JobItemActionType;

namespace XFlowBusClientExample
{
    public class Program
    {
        /// <summary>
        /// Runs one pass against a single service address: authenticate, create an invoice, run an
        /// action on it, list processed job items, fetch the result, view it and read its fields
        /// over JSON; nothing is caught, so any failing call throws and ends the run.
        /// </summary>
        public static void Main(string[] args)
        {
            string baseAddress = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            EndpointAddress address = new EndpointAddress(baseAddress + "XFlowBusWebService.svc");

            // WCF applies the header behavior of SetAuthentication when a client opens (its first call),
            // so the token comes from one client and is set on a new one before its first call.
            string token = new XFlowBusWebServiceClient(new BasicHttpBinding(), address).Authenticate("", "demo", "demo-password");
            XFlowBusWebServiceClient client = new XFlowBusWebServiceClient(new BasicHttpBinding(), address);
            client.Credentials.BearerToken = token;
            client.SetAuthentication(AuthenticationType.BearerToken);
            Console.WriteLine("Token: " + client.Credentials.BearerToken);

            // Customer, Client, Owner, OwnerKey and OwnerKeyType are repeated as literals in the
            // owner listing and the viewer lookup below, so changing one here means changing it
            // there too.
            WebServiceMessage message = new WebServiceMessage();
            message.Customer = "ACME";
            message.Client = "100";
            message.Owner = "ERP";
            message.OwnerKey = "INV-1001";
            message.OwnerKeyType = "Custom";
            // Dates and amounts travel as strings typed only by DataType; the text file is sent as
            // the main resource in UTF-8 bytes.
            message.Document = new Doc
            {
                Fields = new[]
                {
                    new DocField { Name = "InvoiceDate", DataType = "Date", Value = "2026-12-10" },
                    new DocField { Name = "Amount", DataType = "Currency", Value = "1234.5" }
                },
                Resources = new[]
                {
                    new DocResource { ResourceType = DocResourceType.MainFile, MimeType = "text/plain", Name = "invoice.txt", Data = Encoding.UTF8.GetBytes("Invoice INV-1001\nAmount 1234.50") }
                }
            };
            // Only DocumentID from the returned message is used, for the action and the JSON read.
            WebServiceMessage created = client.CreateDocument(message);
            Console.WriteLine("Document: " + created.DocumentID);

            WebServiceMessage action = new WebServiceMessage();
            action.DocumentID = created.DocumentID;
            action.ActionTypeValue = JobItemActionType.DocOcr;
            // The returned JobItemID ties this action run to the fetch below.
            WebServiceMessage run = client.RunDocumentAction(action);
            Console.WriteLine("Job item: " + run.JobItemID + " " + run.Status);

            // The listing uses the same owner and key type as the created message; each returned
            // item is printed on one line.
            foreach (DocJobItemInfo info in client.GetProcessedDocumentJobItemInfoListByOwner("ERP", "Custom", "", 0, 10))
            {
                Console.WriteLine("Processed: " + info.OwnerKey + " " + info.ActionType + " " + info.Status + " " + info.JobItemID);
            }

            WebServiceMessage fetched = client.FetchDocumentJobItem(run.JobItemID, false);
            PrintFields("Fetched document " + fetched.DocumentID + " (" + fetched.Status + ")", fetched.Document.Fields);

            // Finds the document by customer, client, owner key and key type instead of its ID,
            // passing "de-DE" as the culture.
            Document viewerDocument = client.GetViewerDocument("ACME", "100", "INV-1001", "Custom", "Invoice", "de-DE");
            PrintFields("Viewer document (de-DE)", viewerDocument.Fields);

            // The JSON client has its own endpoint under the same service path and is given no
            // token here.
            XFlowBusHttpWebServiceClient httpClient = new XFlowBusHttpWebServiceClient(new BasicHttpBinding(), new EndpointAddress(baseAddress + "XFlowBusWebService.svc/json/"));
            PrintFields("Document fields (JSON)", httpClient.GetDocumentFields(created.DocumentID).Document.Fields);
        }

        /// <summary>
        /// Prints the title, then one indented line per field, such as "  Amount (Currency):
        /// 1234.5"; a null array throws in the loop.
        /// </summary>
        private static void PrintFields(string title, DocField[] fields)
        {
            Console.WriteLine(title + ":");
            foreach (DocField field in fields)
            {
                Console.WriteLine("  " + field.Name + " (" + field.DataType + "): " + field.Value);
            }
        }
    }
}
