// Stand-in of the XFlowBus web service: serves the in-memory XFlowBusWebService over SOAP (SoapCore)
// at /XFlowBusWebService.svc and over JSON at /XFlowBusWebService.svc/json/<MethodName>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using SoapCore;
using XFlowBusWebServiceClientLibrary.XFlowBusWebService;

namespace XFlowBusWebServiceLibrary
{
    public class Program
    {
        public static void Main(string[] args)
        {
            BuildApp(args).Run();
        }

        /// <summary>
        /// Builds the stand-in; it listens where --urls says.
        /// </summary>
        public static WebApplication BuildApp(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            string fieldDefinitions = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "FieldDefinitions.json"));
            builder.Services.AddSingleton(JsonSerializer.Deserialize<Dictionary<string, DocField[]>>(fieldDefinitions, new JsonSerializerOptions { ReadCommentHandling = JsonCommentHandling.Skip }));
            builder.Services.AddHttpContextAccessor();
            builder.Services.AddSingleton<XFlowBusWebService>();
            builder.Services.AddSoapCore();

            WebApplication app = builder.Build();
            ((IEndpointRouteBuilder)app).UseSoapEndpoint<XFlowBusWebService>("/XFlowBusWebService.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);

            RouteGroupBuilder json = app.MapGroup("/XFlowBusWebService.svc/json");
            json.MapGet("/Authenticate", (string domain, string userName, string password, XFlowBusWebService service) =>
            {
                WebServiceMessage message;
                try
                {
                    string token = service.Authenticate(domain, userName, password);
                    message = new WebServiceMessage();
                    message.ActionParameters["BearerToken"] = token;
                }
                catch (FaultException e)
                {
                    message = XFlowBusWebService.Failure(e.Message);
                }
                return Json(message);
            });
            json.MapGet("/WebGetJsonData", (string text, XFlowBusWebService service) => Json(service.WebGetJsonData(text)));
            json.MapGet("/GetFieldDefinitions", (string systemName, XFlowBusWebService service) => Json(service.GetFieldDefinitions(systemName)));
            json.MapGet("/GetDocumentFields", (Guid documentID, XFlowBusWebService service) =>
            {
                WebServiceMessage message = service.GetDocument(documentID);
                if (message.Document != null)
                {
                    message = XFlowBusWebService.Copy(message);
                    message.Document.Resources = null;
                }
                return Json(message);
            });
            json.MapPost("/DocumentAction", async (HttpRequest request, XFlowBusWebService service) =>
            {
                MemoryStream body = new MemoryStream();
                await request.Body.CopyToAsync(body);
                body.Position = 0;
                WebServiceMessage message = (WebServiceMessage)new DataContractJsonSerializer(typeof(WebServiceMessage)).ReadObject(body);
                return Json(service.RunDocumentAction(message));
            });
            json.MapGet("/GetViewerDocument", (Guid documentId, string catalogName, string culture, XFlowBusWebService service) => NotFoundOnFault(() =>
            {
                WebServiceMessage document = service.GetStoredDocument(documentId);
                return Json(service.GetViewerDocument(document.Customer, document.Client, documentId.ToString(), "1", catalogName, culture));
            }));
            json.MapGet("/GetViewerDocumentImage", (Guid documentId, int fileIndex, int pageIndex, XFlowBusWebService service) => NotFoundOnFault(() =>
            {
                WebServiceMessage document = service.GetStoredDocument(documentId);
                return Results.Stream(service.GetViewerDocumentImage(document.Customer, document.Client, documentId, fileIndex, pageIndex));
            }));
            json.MapGet("/GetViewerDocumentThumbnail", (Guid documentId, int fileIndex, int pageIndex, XFlowBusWebService service) => NotFoundOnFault(() =>
            {
                WebServiceMessage document = service.GetStoredDocument(documentId);
                return Results.Stream(service.GetViewerDocumentThumbnail(document.Customer, document.Client, documentId, fileIndex, pageIndex));
            }));
            json.MapGet("/GetViewerDocumentFullTextPageRegions", (Guid documentId, int fileIndex, int pageIndex, XFlowBusWebService service) => NotFoundOnFault(() =>
            {
                WebServiceMessage document = service.GetStoredDocument(documentId);
                return Json(service.GetViewerDocumentFullTextPageRegions(document.Customer, document.Client, documentId, fileIndex, pageIndex));
            }));
            return app;
        }

        private static IResult Json<T>(T value)
        {
            MemoryStream stream = new MemoryStream();
            new DataContractJsonSerializer(typeof(T)).WriteObject(stream, value);
            return Results.Bytes(stream.ToArray(), "application/json");
        }

        private static IResult NotFoundOnFault(Func<IResult> answer)
        {
            try
            {
                return answer();
            }
            catch (FaultException)
            {
                return Results.NotFound();
            }
        }
    }
}
