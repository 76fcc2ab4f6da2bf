// Stand-in of the XFlowBus web service: an in-memory store that answers each call from what it was sent.
// It runs no OCR, classification, workflow or rendering engine.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using XFlowBusWebServiceClientLibrary.XFlowBusWebService;
using XFlowBusWebServiceGlobal;
using XFlowBusWebServiceGlobal.Tools;
using DocResourceType = XFlowBusWebServiceClientLibrary.XFlowBusWebService.DocResourceType;

namespace XFlowBusWebServiceLibrary
{
    public class XFlowBusWebService : IXFlowBusWebService
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly Dictionary<string, DocField[]> _fieldDefinitions;
        private readonly ConcurrentDictionary<Guid, WebServiceMessage> _documents = new ConcurrentDictionary<Guid, WebServiceMessage>();
        private readonly ConcurrentDictionary<Guid, WebServiceMessage> _jobItems = new ConcurrentDictionary<Guid, WebServiceMessage>();
        private readonly ConcurrentDictionary<string, DocumentTraining> _trainings = new ConcurrentDictionary<string, DocumentTraining>();

        public XFlowBusWebService(IHttpContextAccessor httpContextAccessor, Dictionary<string, DocField[]> fieldDefinitions)
        {
            this._httpContextAccessor = httpContextAccessor;
            this._fieldDefinitions = fieldDefinitions;
        }

        #region Helpers

        internal static WebServiceMessage Failure(string text)
        {
            WebServiceMessage message = new WebServiceMessage();
            message.ErrorCode = (int)WebServiceExceptionCode.ERROR;
            message.ErrorLevelValue = ErrorLevel.Failure;
            message.ErrorText = text;
            return message;
        }

        internal static T Copy<T>(T value)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        /// <summary>
        /// Gets the stored document, or throws a fault when there is none.
        /// </summary>
        public WebServiceMessage GetStoredDocument(Guid documentID)
        {
            if (!this._documents.TryGetValue(documentID, out WebServiceMessage document))
                throw new FaultException("Document " + documentID + " not found.");
            return document;
        }

        private WebServiceMessage GetViewerStoredDocument(string customer, string client, Guid documentID)
        {
            WebServiceMessage document = this.GetStoredDocument(documentID);
            if (document.Customer != customer || document.Client != client)
                throw new FaultException("Document " + documentID + " not found.");
            return document;
        }

        private WebServiceMessage FindViewerDocument(string customer, string client, string key, string keyType)
        {
            string typeName = null;
            XFlowBusWebServiceGlobal.DocKeyType type = XFlowBusWebServiceGlobal.DocKeyType.None;
            string system = null;
            WebService.GetDocKeyPropertiesByKeyType(keyType, ref typeName, ref type, ref system);
            if (type == XFlowBusWebServiceGlobal.DocKeyType.XFlowBusDocumentID)
                return this.GetViewerStoredDocument(customer, client, Guid.Parse(key));
            WebServiceMessage document = this._documents.Values.FirstOrDefault(d => d.OwnerKeyType == typeName && d.OwnerKey == key && d.Customer == customer && d.Client == client);
            if (document == null)
                throw new FaultException("Document " + key + " not found.");
            return document;
        }

        private DocField[] GetViewerFields(WebServiceMessage document, string catalogName, string culture)
        {
            DocField[] catalog = null;
            if (!string.IsNullOrEmpty(catalogName) && !this._fieldDefinitions.TryGetValue(catalogName, out catalog))
                catalog = new DocField[0];
            return (document.Document.Fields ?? new DocField[0])
                .Where(f => catalog == null || catalog.Any(c => c.Name == f.Name))
                .Select(f => new DocField { Name = f.Name, DataType = f.DataType, Value = ServiceValue.GetFormattedValue(f.Value, f.DataType, culture, null) })
                .ToArray();
        }

        private static DocResource[] GetFiles(WebServiceMessage document)
        {
            return document.Document.Resources ?? new DocResource[0];
        }

        private static DocResource GetFile(WebServiceMessage document, int fileIndex)
        {
            DocResource[] files = GetFiles(document);
            if (fileIndex < 0 || fileIndex >= files.Length)
                throw new FaultException("File " + fileIndex + " not found.");
            return files[fileIndex];
        }

        private static DocResource GetPDFFile(WebServiceMessage document)
        {
            DocResource file = GetFiles(document).FirstOrDefault(r => r.MimeType == "application/pdf");
            if (file == null)
                throw new FaultException("The document has no PDF file.");
            return file;
        }

        private static Stream GetImageFile(WebServiceMessage document, int fileIndex, int pageIndex)
        {
            DocResource file = GetFile(document, fileIndex);
            if (pageIndex != 0 || file.MimeType == null || !file.MimeType.StartsWith("image/"))
                throw new FaultException("The stand-in renders no page " + pageIndex + " of file " + fileIndex + ".");
            return new MemoryStream(file.Data);
        }

        private WebServiceMessage RecordJobItem(WebServiceMessage message)
        {
            if (!this._documents.TryGetValue(message.DocumentID, out WebServiceMessage document))
                return Failure("Document " + message.DocumentID + " not found.");
            WebServiceMessage jobItem = Copy(message);
            jobItem.JobItemID = Guid.NewGuid();
            jobItem.Owner = document.Owner;
            jobItem.OwnerKey = document.OwnerKey;
            jobItem.OwnerKeyType = document.OwnerKeyType;
            jobItem.StatusValue = JobItemStatus.End;
            this._jobItems[jobItem.JobItemID] = jobItem;
            WebServiceMessage result = new WebServiceMessage();
            result.DocumentID = jobItem.DocumentID;
            result.JobItemID = jobItem.JobItemID;
            result.Status = jobItem.Status;
            return result;
        }

        #endregion

        #region IXFlowBusWebService members

        public string Authenticate(string domain, string userName, string password)
        {
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
                throw new FaultException("User name and password are required.");
            return Guid.NewGuid().ToString("N");
        }

        public string Ping()
        {
            return DateTime.Now.ToString("o");
        }

        public Stream PingDetails(string sender, Guid key)
        {
            string authorization = this._httpContextAccessor.HttpContext.Request.Headers.Authorization.ToString();
            string who = string.Empty;
            if (authorization.StartsWith("Basic "))
                who = XFlowBusWebServiceGlobal.Tools.Encoding.GetPlainTextFromBase64String(authorization.Substring(6)).Split(':')[0];
            else if (authorization.StartsWith("Bearer "))
                who = authorization.Substring(7);
            return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(sender + "\n" + key + "\n" + who));
        }

        public string GetData(string value)
        {
            return "You entered: " + value;
        }

        public string WebGetXmlData(string value)
        {
            return this.GetData(value);
        }

        public string WebGetJsonData(string value)
        {
            return this.GetData(value);
        }

        public CompositeType GetDataUsingDataContract(CompositeType composite)
        {
            if (composite == null)
                throw new FaultException("composite is null.");
            if (composite.BoolValue)
                composite.StringValue += "Suffix";
            return composite;
        }

        public WebServiceMessage GetFieldDefinitions(string systemName)
        {
            if (systemName == null || !this._fieldDefinitions.TryGetValue(systemName, out DocField[] fields))
                return Failure("Unknown system name " + systemName + ".");
            WebServiceMessage message = new WebServiceMessage();
            message.Document = new Doc { Fields = fields };
            return message;
        }

        public WebServiceMessage GetDocument(Guid documentID)
        {
            if (!this._documents.TryGetValue(documentID, out WebServiceMessage document))
                return Failure("Document " + documentID + " not found.");
            return document;
        }

        public WebServiceMessage GetDocumentResource(Guid documentID, DocResourceType resourceType, string mimeType, string name, string groupName, int groupPositionIndex)
        {
            if (!this._documents.TryGetValue(documentID, out WebServiceMessage document))
                return Failure("Document " + documentID + " not found.");
            WebServiceMessage message = new WebServiceMessage();
            message.DocumentID = documentID;
            message.Document = new Doc
            {
                Resources = GetFiles(document).Where(r =>
                    (resourceType == DocResourceType.None || r.ResourceType == resourceType) &&
                    (string.IsNullOrEmpty(mimeType) || r.MimeType == mimeType) &&
                    (string.IsNullOrEmpty(name) || r.Name == name) &&
                    (string.IsNullOrEmpty(groupName) || r.GroupName == groupName) &&
                    (groupPositionIndex < 0 || r.GroupPositionIndex == groupPositionIndex)).ToArray()
            };
            return message;
        }

        public DocJobItemInfoList GetProcessedDocumentJobItemInfoListByOwner(string name, string keyType, string filter, int skip, int take)
        {
            string typeName = null;
            XFlowBusWebServiceGlobal.DocKeyType type = XFlowBusWebServiceGlobal.DocKeyType.None;
            string system = null;
            if (!string.IsNullOrEmpty(keyType))
                WebService.GetDocKeyPropertiesByKeyType(keyType, ref typeName, ref type, ref system);
            DocJobItemInfoList list = new DocJobItemInfoList();
            list.AddRange(this._jobItems.Values
                .Where(j => j.Owner == name && (j.StatusValue == JobItemStatus.End || j.StatusValue == JobItemStatus.Error))
                .Where(j => typeName == null || j.OwnerKeyType == typeName)
                .Where(j => string.IsNullOrEmpty(filter) || (j.OwnerKey ?? string.Empty).Contains(filter))
                .OrderBy(j => j.OwnerKey, new AlphaNumericStringComparer())
                .Skip(skip)
                .Take(take)
                .Select(j => new DocJobItemInfo { JobItemID = j.JobItemID, DocumentID = j.DocumentID, ActionType = j.ActionType, Status = j.Status, OwnerKey = j.OwnerKey }));
            return list;
        }

        public WebServiceMessage FetchDocumentJobItem(Guid jobItemID, bool keepJobItem)
        {
            if (!this._jobItems.TryGetValue(jobItemID, out WebServiceMessage jobItem))
                return Failure("Job item " + jobItemID + " not found.");
            if (!keepJobItem)
                jobItem.StatusValue = JobItemStatus.Fetched;
            WebServiceMessage message = Copy(jobItem);
            if (this._documents.TryGetValue(jobItem.DocumentID, out WebServiceMessage document))
                message.Document = document.Document;
            return message;
        }

        public WebServiceMessage UpdateDocumentJobItem(WebServiceMessage message)
        {
            if (!this._jobItems.TryGetValue(message.JobItemID, out WebServiceMessage jobItem))
                return Failure("Job item " + message.JobItemID + " not found.");
            jobItem.Status = message.Status;
            jobItem.OwnerStatus = message.OwnerStatus;
            return jobItem;
        }

        public WebServiceMessage DeleteDocumentJobItem(Guid jobItemID)
        {
            if (!this._jobItems.TryRemove(jobItemID, out WebServiceMessage jobItem))
                return Failure("Job item " + jobItemID + " not found.");
            return jobItem;
        }

        public WebServiceMessage InvokeDocumentAction(string action, WebServiceMessage message)
        {
            message.Action = action;
            return this.RecordJobItem(message);
        }

        public WebServiceMessage CreateDocument(WebServiceMessage message)
        {
            if (message == null || message.Document == null)
                return Failure("The message holds no document.");
            message.DocumentID = Guid.NewGuid();
            this._documents[message.DocumentID] = message;
            return message;
        }

        public WebServiceMessage UpdateDocument(WebServiceMessage message)
        {
            if (!this._documents.TryGetValue(message.DocumentID, out WebServiceMessage document))
                return Failure("Document " + message.DocumentID + " not found.");
            document.Document = message.Document;
            return document;
        }

        public WebServiceMessage DeleteDocument(Guid documentID)
        {
            if (!this._documents.TryRemove(documentID, out WebServiceMessage document))
                return Failure("Document " + documentID + " not found.");
            return document;
        }

        public WebServiceMessage ReleaseTenantDocument(Guid documentID, string tenant, int keepDays)
        {
            if (!this._documents.TryGetValue(documentID, out WebServiceMessage document) || document.Client != tenant)
                return Failure("Document " + documentID + " of tenant " + tenant + " not found.");
            if (keepDays <= 0)
            {
                this._documents.TryRemove(documentID, out document);
                document.StatusValue = JobItemStatus.Delete;
            }
            else
                document.StatusValue = JobItemStatus.Wait;
            return document;
        }

        public WebServiceMessage RunDocumentService(WebServiceMessage message)
        {
            return this.RecordJobItem(message);
        }

        public WebServiceMessage RunDocumentAction(WebServiceMessage message)
        {
            return this.RecordJobItem(message);
        }

        public WebServiceMessage RunDocumentWorkflow(WebServiceMessage message)
        {
            return this.RecordJobItem(message);
        }

        public Document GetViewerDocument(string customer, string client, string key, string keyType, string catalogName, string culture)
        {
            WebServiceMessage document = this.FindViewerDocument(customer, client, key, keyType);
            return new Document
            {
                ID = document.DocumentID,
                Fields = this.GetViewerFields(document, catalogName, culture),
                Files = GetFiles(document).Select(r => new DocResource { ResourceType = r.ResourceType, MimeType = r.MimeType, Name = r.Name, GroupName = r.GroupName, GroupPositionIndex = r.GroupPositionIndex }).ToArray()
            };
        }

        public Stream GetViewerDocumentFile(string customer, string client, Guid documentId, string fileCategory, int fileIndex)
        {
            WebServiceMessage document = this.GetViewerStoredDocument(customer, client, documentId);
            switch (fileCategory)
            {
                case "1":
                case "Source":
                    return new MemoryStream(GetFile(document, fileIndex).Data);
                case "2":
                case "Composite":
                    return new MemoryStream(GetPDFFile(document).Data);
                default:
                    throw new FaultException("Unknown file category " + fileCategory + ".");
            }
        }

        public Stream GetViewerDocumentPDF(string customer, string client, Guid documentId)
        {
            return new MemoryStream(GetPDFFile(this.GetViewerStoredDocument(customer, client, documentId)).Data);
        }

        public Stream GetViewerDocumentImage(string customer, string client, Guid documentId, int fileIndex, int pageIndex)
        {
            return GetImageFile(this.GetViewerStoredDocument(customer, client, documentId), fileIndex, pageIndex);
        }

        public Stream GetViewerDocumentThumbnail(string customer, string client, Guid documentId, int fileIndex, int pageIndex)
        {
            return GetImageFile(this.GetViewerStoredDocument(customer, client, documentId), fileIndex, pageIndex);
        }

        public DocumentFilePageRegion[] GetViewerDocumentFullTextPageRegions(string customer, string client, Guid documentId, int fileIndex, int pageIndex)
        {
            DocResource file = GetFile(this.GetViewerStoredDocument(customer, client, documentId), fileIndex);
            if (file.MimeType != "text/plain")
                return new DocumentFilePageRegion[0];
            string[] lines = Text.GetLines(System.Text.Encoding.UTF8.GetString(file.Data));
            return lines.Select((line, i) => new DocumentFilePageRegion { Text = line, Left = 0, Top = i, Width = line.Length, Height = 1 }).ToArray();
        }

        public DocumentTrainingDefinition GetViewerTrainingFieldDefinitions(string catalogName, string culture)
        {
            if (catalogName == null || !this._fieldDefinitions.TryGetValue(catalogName, out DocField[] fields))
                throw new FaultException("Unknown catalog name " + catalogName + ".");
            return new DocumentTrainingDefinition { CatalogName = catalogName, Fields = fields };
        }

        public DocumentTraining GetViewerDocumentTrainings(Guid documentId, string catalogName)
        {
            if (!this._trainings.TryGetValue(documentId + "/" + catalogName, out DocumentTraining training))
                training = new DocumentTraining { CatalogName = catalogName };
            return training;
        }

        public void SetViewerDocumentTrainings(Guid documentId, DocumentTraining training)
        {
            this._trainings[documentId + "/" + training.CatalogName] = training;
        }

        public PDF GetPDFViewerDocument(string customer, string client, string key, string keyType, string catalogName, string culture)
        {
            WebServiceMessage document = this.FindViewerDocument(customer, client, key, keyType);
            return new PDF
            {
                ID = document.DocumentID,
                Fields = this.GetViewerFields(document, catalogName, culture),
                Data = GetPDFFile(document).Data
            };
        }

        #endregion

        #region Async operations (they call the sync ones)

        public Task<string> AuthenticateAsync(string domain, string userName, string password)
        {
            return Task.FromResult(this.Authenticate(domain, userName, password));
        }

        public Task<string> PingAsync()
        {
            return Task.FromResult(this.Ping());
        }

        public Task<Stream> PingDetailsAsync(string sender, Guid key)
        {
            return Task.FromResult(this.PingDetails(sender, key));
        }

        public Task<string> GetDataAsync(string value)
        {
            return Task.FromResult(this.GetData(value));
        }

        public Task<string> WebGetXmlDataAsync(string value)
        {
            return Task.FromResult(this.WebGetXmlData(value));
        }

        public Task<string> WebGetJsonDataAsync(string value)
        {
            return Task.FromResult(this.WebGetJsonData(value));
        }

        public Task<CompositeType> GetDataUsingDataContractAsync(CompositeType composite)
        {
            return Task.FromResult(this.GetDataUsingDataContract(composite));
        }

        public Task<WebServiceMessage> GetFieldDefinitionsAsync(string systemName)
        {
            return Task.FromResult(this.GetFieldDefinitions(systemName));
        }

        public Task<WebServiceMessage> GetDocumentAsync(Guid documentID)
        {
            return Task.FromResult(this.GetDocument(documentID));
        }

        public Task<WebServiceMessage> GetDocumentResourceAsync(Guid documentID, DocResourceType resourceType, string mimeType, string name, string groupName, int groupPositionIndex)
        {
            return Task.FromResult(this.GetDocumentResource(documentID, resourceType, mimeType, name, groupName, groupPositionIndex));
        }

        public Task<DocJobItemInfoList> GetProcessedDocumentJobItemInfoListByOwnerAsync(string name, string keyType, string filter, int skip, int take)
        {
            return Task.FromResult(this.GetProcessedDocumentJobItemInfoListByOwner(name, keyType, filter, skip, take));
        }

        public Task<WebServiceMessage> FetchDocumentJobItemAsync(Guid jobItemID, bool keepJobItem)
        {
            return Task.FromResult(this.FetchDocumentJobItem(jobItemID, keepJobItem));
        }

        public Task<WebServiceMessage> UpdateDocumentJobItemAsync(WebServiceMessage message)
        {
            return Task.FromResult(this.UpdateDocumentJobItem(message));
        }

        public Task<WebServiceMessage> DeleteDocumentJobItemAsync(Guid jobItemID)
        {
            return Task.FromResult(this.DeleteDocumentJobItem(jobItemID));
        }

        public Task<WebServiceMessage> InvokeDocumentActionAsync(string action, WebServiceMessage message)
        {
            return Task.FromResult(this.InvokeDocumentAction(action, message));
        }

        public Task<WebServiceMessage> CreateDocumentAsync(WebServiceMessage message)
        {
            return Task.FromResult(this.CreateDocument(message));
        }

        public Task<WebServiceMessage> UpdateDocumentAsync(WebServiceMessage message)
        {
            return Task.FromResult(this.UpdateDocument(message));
        }

        public Task<WebServiceMessage> DeleteDocumentAsync(Guid documentID)
        {
            return Task.FromResult(this.DeleteDocument(documentID));
        }

        public Task<WebServiceMessage> ReleaseTenantDocumentAsync(Guid documentID, string tenant, int keepDays)
        {
            return Task.FromResult(this.ReleaseTenantDocument(documentID, tenant, keepDays));
        }

        public Task<WebServiceMessage> RunDocumentServiceAsync(WebServiceMessage message)
        {
            return Task.FromResult(this.RunDocumentService(message));
        }

        public Task<WebServiceMessage> RunDocumentActionAsync(WebServiceMessage message)
        {
            return Task.FromResult(this.RunDocumentAction(message));
        }

        public Task<WebServiceMessage> RunDocumentWorkflowAsync(WebServiceMessage message)
        {
            return Task.FromResult(this.RunDocumentWorkflow(message));
        }

        public Task<Document> GetViewerDocumentAsync(string customer, string client, string key, string keyType, string catalogName, string culture)
        {
            return Task.FromResult(this.GetViewerDocument(customer, client, key, keyType, catalogName, culture));
        }

        public Task<Stream> GetViewerDocumentFileAsync(string customer, string client, Guid documentId, string fileCategory, int fileIndex)
        {
            return Task.FromResult(this.GetViewerDocumentFile(customer, client, documentId, fileCategory, fileIndex));
        }

        public Task<Stream> GetViewerDocumentPDFAsync(string customer, string client, Guid documentId)
        {
            return Task.FromResult(this.GetViewerDocumentPDF(customer, client, documentId));
        }

        public Task<Stream> GetViewerDocumentImageAsync(string customer, string client, Guid documentId, int fileIndex, int pageIndex)
        {
            return Task.FromResult(this.GetViewerDocumentImage(customer, client, documentId, fileIndex, pageIndex));
        }

        public Task<Stream> GetViewerDocumentThumbnailAsync(string customer, string client, Guid documentId, int fileIndex, int pageIndex)
        {
            return Task.FromResult(this.GetViewerDocumentThumbnail(customer, client, documentId, fileIndex, pageIndex));
        }

        public Task<DocumentFilePageRegion[]> GetViewerDocumentFullTextPageRegionsAsync(string customer, string client, Guid documentId, int fileIndex, int pageIndex)
        {
            return Task.FromResult(this.GetViewerDocumentFullTextPageRegions(customer, client, documentId, fileIndex, pageIndex));
        }

        public Task<DocumentTrainingDefinition> GetViewerTrainingFieldDefinitionsAsync(string catalogName, string culture)
        {
            return Task.FromResult(this.GetViewerTrainingFieldDefinitions(catalogName, culture));
        }

        public Task<DocumentTraining> GetViewerDocumentTrainingsAsync(Guid documentId, string catalogName)
        {
            return Task.FromResult(this.GetViewerDocumentTrainings(documentId, catalogName));
        }

        public Task SetViewerDocumentTrainingsAsync(Guid documentId, DocumentTraining training)
        {
            this.SetViewerDocumentTrainings(documentId, training);
            return Task.CompletedTask;
        }

        public Task<PDF> GetPDFViewerDocumentAsync(string customer, string client, string key, string keyType, string catalogName, string culture)
        {
            return Task.FromResult(this.GetPDFViewerDocument(customer, client, key, keyType, catalogName, culture));
        }

        #endregion
    }
}
