/*
 * Integration tests that drive the generated SOAP client and the JSON HTTP client against the
 * service app that StandInFixture starts in-process, so every call crosses real HTTP. Each test
 * builds its own clients from the shared fixture, and the tests that need documents create their
 * own through NewInvoice and NewFile. Failures are checked in three forms: a FaultException from
 * the SOAP client, a returned message whose ErrorLevelValue is Failure or ErrorCode is -1, and a
 * WebException from the HTTP client.
 */
using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading.Tasks;
using XFlowBusWebServiceClientLibrary.XFlowBusWebService;
using XFlowBusWebServiceGlobal;
using Xunit;
using DocResourceType = XFlowBusWebServiceClientLibrary.XFlowBusWebService.DocResourceType;
using static XFlowBusWebServiceClientLibrary.Tests.StandInFixture;

namespace XFlowBusWebServiceClientLibrary.Tests
{
    /// <summary>
    /// xUnit creates one StandInFixture for all tests of this class and passes the same instance to
    /// the constructor of each test, so the app starts only once.
    /// </summary>
    public class ClientTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture _standIn;

        public ClientTests(StandInFixture standIn)
        {
            this._standIn = standIn;
        }

        [Fact]
        public void Ping_GivesTheServiceTime_AndPingDetailsAfterSetAuthenticationShowsWhoCalls()
        {
            XFlowBusWebServiceClient client = this._standIn.CreateClient();
            Guid key = Guid.NewGuid();
            client.Credentials.UserName = "anna";
            client.Credentials.Password = "secret";

            // PingDetails answers with the caller text, the key and the caller's identity joined
            // by newlines; with basic authentication the identity is the user name.
            client.SetAuthentication(AuthenticationType.BasicUserNamePassword);
            Assert.Equal("tests\n" + key + "\nanna", ReadText(client.PingDetails("tests", key)));
            // The test calls SetAuthentication again after changing the name and expects the new,
            // non-ASCII name to arrive unchanged.
            client.Credentials.UserName = "jürgen";
            client.SetAuthentication(AuthenticationType.BasicUserNamePassword);
            Assert.Equal("tests\n" + key + "\njürgen", ReadText(client.PingDetails("tests", key)));

            client.SetAuthentication(AuthenticationType.None);
            // With no authentication the identity part is empty, which leaves a trailing newline.
            Assert.Equal("tests\n" + key + "\n", ReadText(client.PingDetails("tests", key)));

            client.Credentials.BearerToken = "token-1";
            client.SetAuthentication(AuthenticationType.BearerToken);
            // With a bearer token the identity part is the token itself.
            Assert.Equal("tests\n" + key + "\ntoken-1", ReadText(client.PingDetails("tests", key)));
            // Ping returns the service clock as text; a one-minute window on either side allows
            // for the time the call takes.
            Assert.InRange(DateTime.Parse(client.Ping()), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void Authenticate_GivesAToken_AndFailsWithoutPassword()
        {
            XFlowBusWebServiceClient client = this._standIn.CreateClient();
            XFlowBusHttpWebServiceClient httpClient = this._standIn.CreateHttpClient();

            // A token is expected as 32 lowercase hex characters; the HTTP client returns it in
            // ActionParameters under BearerToken.
            Assert.Matches("^[0-9a-f]{32}$", client.Authenticate("corp", "anna", "secret"));
            Assert.Matches("^[0-9a-f]{32}$", httpClient.Authenticate("corp", "anna", "secret").ActionParameters["BearerToken"]);
            // '#' and '&' in the user name and password must reach the service intact through the
            // HTTP client's request.
            Assert.Matches("^[0-9a-f]{32}$", httpClient.Authenticate("corp", "anna#1", "se&cret").ActionParameters["BearerToken"]);

            // An empty password fails differently per client: the SOAP client throws
            // FaultException, while the HTTP client returns a message with ErrorLevel Failure.
            Assert.Throws<FaultException>(() => client.Authenticate("corp", "anna", ""));
            Assert.Equal(ErrorLevel.Failure, httpClient.Authenticate("corp", "anna", "").ErrorLevelValue);
        }

        [Fact]
        public void GetData_EchoesTheValue_OverSoapAndJson()
        {
            XFlowBusWebServiceClient client = this._standIn.CreateClient();

            // Each echo goes through a different operation, and all of them are expected to answer
            // "You entered: " followed by the value.
            Assert.Equal("You entered: a", client.GetData("a"));
            Assert.Equal("You entered: b", client.WebGetXmlData("b"));
            Assert.Equal("You entered: c", client.WebGetJsonData("c"));
            Assert.Equal("You entered: d", this._standIn.CreateHttpClient().WebGetJsonData("d"));
            // Space, plus, ampersand and hash all have a meaning in a URL, so this value only
            // comes back unchanged if each is escaped on the way.
            Assert.Equal("You entered: a b+c&d#e", this._standIn.CreateHttpClient().WebGetJsonData("a b+c&d#e"));
            // With BoolValue true the service appends "Suffix" to StringValue.
            Assert.Equal("xSuffix", client.GetDataUsingDataContract(new CompositeType { BoolValue = true, StringValue = "x" }).StringValue);
        }

        [Fact]
        public void GetFieldDefinitions_KnownName_AndUnknownNameFails()
        {
            XFlowBusWebServiceClient client = this._standIn.CreateClient();
            XFlowBusHttpWebServiceClient httpClient = this._standIn.CreateHttpClient();

            // The field names are compared in order, so the catalog order is part of what is
            // checked.
            Assert.Equal(new[] { "InvoiceNumber", "InvoiceDate", "Amount" }, client.GetFieldDefinitions("Invoice").Document.Fields.Select(f => f.Name));
            Assert.Equal("Date", httpClient.GetFieldDefinitions("DeliveryNote").Document.Fields[1].DataType);

            // An unknown catalog is not a fault here: the SOAP client gets ErrorLevel Failure and
            // the HTTP client ErrorCode -1.
            Assert.Equal(ErrorLevel.Failure, client.GetFieldDefinitions("Unknown").ErrorLevelValue);
            Assert.Equal(-1, httpClient.GetFieldDefinitions("Unknown").ErrorCode);
            // The service must see the whole name with its ampersand, which is unknown, and so it
            // answers -1 rather than the Invoice fields.
            Assert.Equal(-1, httpClient.GetFieldDefinitions("Invoice&x").ErrorCode);
        }

        [Fact]
        public void Documents_CreateGetUpdateDelete()
        {
            XFlowBusWebServiceClient client = this._standIn.CreateClient();

            WebServiceMessage created = client.CreateDocument(NewInvoice("ERP", "D-1", NewFile("a.txt", "text/plain", "a")));
            Assert.NotEqual(Guid.Empty, created.DocumentID);
            // Fields[1] is the amount as NewInvoice builds it, so GetDocument must return the
            // stored value.
            Assert.Equal("1234.5", client.GetDocument(created.DocumentID).Document.Fields[1].Value);

            // The message returned by CreateDocument still holds the document, so it is edited and
            // sent back as the update.
            created.Document.Fields[1].Value = "99";
            client.UpdateDocument(created);
            WebServiceMessage fields = this._standIn.CreateHttpClient().GetDocumentFields(created.DocumentID);
            Assert.Equal("99", fields.Document.Fields[1].Value);
            // GetDocumentFields returns fields only; Resources stays null even though the document
            // has a file.
            Assert.Null(fields.Document.Resources);

            // Delete echoes the ID, and a later GetDocument fails with a Failure message instead
            // of throwing.
            Assert.Equal(created.DocumentID, client.DeleteDocument(created.DocumentID).DocumentID);
            Assert.Equal(ErrorLevel.Failure, client.GetDocument(created.DocumentID).ErrorLevelValue);
            // A message without document data is rejected with Failure.
            Assert.Equal(ErrorLevel.Failure, client.CreateDocument(new WebServiceMessage()).ErrorLevelValue);
        }

        [Fact]
        public void GetDocumentResource_PicksAFileByName()
        {
            XFlowBusWebServiceClient client = this._standIn.CreateClient();
            WebServiceMessage created = client.CreateDocument(NewInvoice("ERP", "R-1", NewFile("a.txt", "text/plain", "a"), NewFile("b.txt", "text/plain", "b")));

            // With type None and the other filters null or -1, the name b.txt alone selects the
            // file.
            DocResource[] resources = client.GetDocumentResource(created.DocumentID, DocResourceType.None, null, "b.txt", null, -1).Document.Resources;

            // Single fails unless exactly one resource matched.
            Assert.Equal("b", System.Text.Encoding.UTF8.GetString(resources.Single().Data));
        }

        [Fact]
        public void JobItems_RunListFetchUpdateDelete()
        {
            XFlowBusWebServiceClient client = this._standIn.CreateClient();
            // Both documents share the owner Owner7, with owner keys 10 and 9, so the job list
            // below can be queried by that owner.
            Guid first = client.CreateDocument(NewInvoice("Owner7", "10")).DocumentID;
            Guid second = client.CreateDocument(NewInvoice("Owner7", "9")).DocumentID;
            WebServiceMessage[] runs =
            {
                client.RunDocumentAction(new WebServiceMessage { DocumentID = first, ActionType = "DocOcr" }),
                client.RunDocumentService(new WebServiceMessage { DocumentID = second }),
                client.RunDocumentWorkflow(new WebServiceMessage { DocumentID = first }),
                client.InvokeDocumentAction("Classify", new WebServiceMessage { DocumentID = second }),
                this._standIn.CreateHttpClient().DocumentAction(new WebServiceMessage { DocumentID = first, ActionType = "DocExtraction" })
            };
            // Every run is expected to be finished, with status End, by the time it returns.
            Assert.All(runs, r => Assert.Equal(JobItemStatus.End, r.StatusValue));
            // A document ID that was never created fails.
            Assert.Equal(ErrorLevel.Failure, client.RunDocumentAction(new WebServiceMessage { DocumentID = Guid.NewGuid() }).ErrorLevelValue);

            // Five runs were made: three on the first document (key 10) and two on the second (key
            // 9); 9 comes before 10, numeric order, where plain text order would put "10" first.
            Assert.Equal(new[] { "9", "9", "10", "10", "10" }, client.GetProcessedDocumentJobItemInfoListByOwner("Owner7", "Custom", "", 0, 10).Select(i => i.OwnerKey));
            // The last two arguments act as start and count: start 1, count 2 of the list above
            // gives entries 1 and 2, "9" and "10"; the unknown key type "9999" still matches every
            // item.
            Assert.Equal(new[] { "9", "10" }, client.GetProcessedDocumentJobItemInfoListByOwner("Owner7", "9999", null, 1, 2).Select(i => i.OwnerKey));
            // With "1" as the third argument the list narrows to three entries.
            Assert.Equal(3, client.GetProcessedDocumentJobItemInfoListByOwner("Owner7", "", "1", 0, 10).Count);
            // The documents were stored with key type Custom; a different named key type yields
            // nothing, while empty, Custom and "9999" return every item.
            Assert.Empty(client.GetProcessedDocumentJobItemInfoListByOwner("Owner7", "SAPInterfaceRecordID", "", 0, 10));

            Guid jobItemID = runs[0].JobItemID;
            // Fetching with true keeps the item unchanged: the first run's action, its End status
            // and the document's amount.
            WebServiceMessage kept = client.FetchDocumentJobItem(jobItemID, true);
            Assert.Equal(("DocOcr", "End", "1234.5"), (kept.ActionType, kept.Status, kept.Document.Fields[1].Value));
            // Fetching with false marks the item Fetched, which drops it from the processed list,
            // so the count falls from 5 to 4.
            Assert.Equal(JobItemStatus.Fetched, client.FetchDocumentJobItem(jobItemID, false).StatusValue);
            Assert.Equal(4, client.GetProcessedDocumentJobItemInfoListByOwner("Owner7", "", "", 0, 10).Count);

            // Setting the status Error with an owner status brings the item back into the
            // processed list, so the count is 5 again.
            client.UpdateDocumentJobItem(new WebServiceMessage { JobItemID = jobItemID, Status = "Error", OwnerStatus = "Rejected" });
            Assert.Equal("Rejected", client.FetchDocumentJobItem(jobItemID, true).OwnerStatus);
            Assert.Equal(5, client.GetProcessedDocumentJobItemInfoListByOwner("Owner7", "", "", 0, 10).Count);

            client.DeleteDocumentJobItem(jobItemID);
            // After the delete, a fetch fails with Failure.
            Assert.Equal(ErrorLevel.Failure, client.FetchDocumentJobItem(jobItemID, true).ErrorLevelValue);
        }

        [Fact]
        public void ReleaseTenantDocument_OtherTenantFails_KeepDaysZeroRemoves()
        {
            XFlowBusWebServiceClient client = this._standIn.CreateClient();
            Guid documentID = client.CreateDocument(NewInvoice("ERP", "T-1")).DocumentID;

            // Client 200 does not match the document's client 100, so the release fails.
            Assert.Equal(ErrorLevel.Failure, client.ReleaseTenantDocument(documentID, "200", 0).ErrorLevelValue);
            // A positive number of keep days leaves the document waiting.
            Assert.Equal(JobItemStatus.Wait, client.ReleaseTenantDocument(documentID, "100", 5).StatusValue);
            // Zero keep days deletes the document at once, which the next GetDocument confirms.
            Assert.Equal(JobItemStatus.Delete, client.ReleaseTenantDocument(documentID, "100", 0).StatusValue);
            Assert.Equal(ErrorLevel.Failure, client.GetDocument(documentID).ErrorLevelValue);
        }

        [Fact]
        public void Viewer_DocumentFilesImagesRegionsAndPDF()
        {
            XFlowBusWebServiceClient client = this._standIn.CreateClient();
            XFlowBusHttpWebServiceClient httpClient = this._standIn.CreateHttpClient();
            // The three files sit at index 0 (a.txt), 1 (p1.png) and 2 (a.pdf), and the lookups
            // below pick them by these positions.
            Guid id = client.CreateDocument(NewInvoice("ERP", "V-1", NewFile("a.txt", "text/plain", "Invoice V-1\r\nTotal 1234.50"), NewFile("p1.png", "image/png", "PNG"), NewFile("a.pdf", "application/pdf", "%PDF"))).DocumentID;

            Document document = client.GetViewerDocument("ACME", "100", "V-1", "Custom", "Invoice", "de-DE");
            // Values are formatted for de-DE: the date in dotted form with a time part, the amount
            // with a decimal comma.
            Assert.Equal(new[] { "10.12.2026 00:00:00", "1234,5" }, document.Fields.Select(f => f.Value));
            Assert.Equal(new[] { "a.txt", "p1.png", "a.pdf" }, document.Files.Select(f => f.Name));
            // The viewer lists the files by name but without their bytes.
            Assert.All(document.Files, f => Assert.Null(f.Data));
            // The HTTP client looks the document up by ID, and an empty catalog name still finds
            // it.
            Assert.Equal(id, httpClient.GetViewerDocument(id, "", "en-US").ID);
            // A catalog name with an ampersand gives no fields rather than the Invoice fields.
            Assert.Empty(httpClient.GetViewerDocument(id, "Invoice&x", "en-US").Fields);
            // Key type DocumentID takes the ID as owner key; the DeliveryNote catalog gives no
            // fields for this invoice.
            Assert.Empty(client.GetViewerDocument("ACME", "100", id.ToString(), "DocumentID", "DeliveryNote", "de-DE").Fields);
            // Another customer's request faults.
            Assert.Throws<FaultException>(() => client.GetViewerDocument("OTHER", "100", "V-1", "Custom", "", "de-DE"));

            // "Source" with index 1 gives the PNG.
            Assert.Equal("PNG", ReadText(client.GetViewerDocumentFile("ACME", "100", id, "Source", 1)));
            // The numeric text "2" gives the file at index 2, the PDF, and "3" lies past the last
            // file and faults.
            Assert.Equal("%PDF", ReadText(client.GetViewerDocumentFile("ACME", "100", id, "2", 0)));
            Assert.Throws<FaultException>(() => client.GetViewerDocumentFile("ACME", "100", id, "3", 0));
            Assert.Equal("%PDF", ReadText(client.GetViewerDocumentPDF("ACME", "100", id)));

            // File 1, page 0 is the PNG, returned alike as image and thumbnail on both clients.
            Assert.Equal("PNG", ReadText(client.GetViewerDocumentImage("ACME", "100", id, 1, 0)));
            Assert.Equal("PNG", ReadText(client.GetViewerDocumentThumbnail("ACME", "100", id, 1, 0)));
            Assert.Equal("PNG", ReadText(httpClient.GetViewerDocumentImage(id, 1, 0)));
            Assert.Equal("PNG", ReadText(httpClient.GetViewerDocumentThumbnail(id, 1, 0)));
            // File 0 is the text file, on which the SOAP client faults.
            Assert.Throws<FaultException>(() => client.GetViewerDocumentImage("ACME", "100", id, 0, 0));
            // Page 1 of the PNG makes the HTTP client throw WebException.
            Assert.Throws<WebException>(() => httpClient.GetViewerDocumentThumbnail(id, 1, 1));

            DocumentFilePageRegion[] regions = client.GetViewerDocumentFullTextPageRegions("ACME", "100", id, 0, 0);
            // One region per text line of a.txt: Top is the line index and Width its character
            // count, 11 for "Invoice V-1" and 13 for "Total 1234.50".
            Assert.Equal(new[] { ("Invoice V-1", 0, 11), ("Total 1234.50", 1, 13) }, regions.Select(r => (r.Text, r.Top, r.Width)));
            Assert.Equal("Total 1234.50", httpClient.GetViewerDocumentFullTextPageRegions(id, 0, 0)[1].Text);
            // The PNG, file 1, has no text regions.
            Assert.Empty(client.GetViewerDocumentFullTextPageRegions("ACME", "100", id, 1, 0));

            PDF pdf = client.GetPDFViewerDocument("ACME", "100", "V-1", "Custom", "Invoice", "en-US");
            // The PDF carries the bytes of a.pdf and the amount in its stored form.
            Assert.Equal(("%PDF", "1234.5"), (System.Text.Encoding.UTF8.GetString(pdf.Data), pdf.Fields[1].Value));
        }

        [Fact]
        public void Trainings_DefinitionsThenSetAndGet()
        {
            XFlowBusWebServiceClient client = this._standIn.CreateClient();
            Guid id = client.CreateDocument(NewInvoice("ERP", "O-1")).DocumentID;

            // Invoice has three training fields, matching the three names that GetFieldDefinitions
            // returns.
            Assert.Equal(3, client.GetViewerTrainingFieldDefinitions("Invoice", "de-DE").Fields.Length);
            // Unlike GetFieldDefinitions, an unknown catalog faults here.
            Assert.Throws<FaultException>(() => client.GetViewerTrainingFieldDefinitions("Unknown", "de-DE"));
            // Before any training is set, Fields is null rather than empty.
            Assert.Null(client.GetViewerDocumentTrainings(id, "Invoice").Fields);

            client.SetViewerDocumentTrainings(id, new DocumentTraining { CatalogName = "Invoice", Fields = new[] { new DocField { Name = "Amount", Value = "17" } } });

            Assert.Equal("17", client.GetViewerDocumentTrainings(id, "Invoice").Fields.Single().Value);
        }

        [Fact]
        public async Task Async_CreateDocumentThenGetDocument()
        {
            XFlowBusWebServiceClient client = this._standIn.CreateClient();

            // The Task-based variants go through the same operations and are awaited one after the
            // other.
            WebServiceMessage created = await client.CreateDocumentAsync(NewInvoice("ERP", "A-1"));

            Assert.Equal("A-1", (await client.GetDocumentAsync(created.DocumentID)).OwnerKey);
        }
    }
}
