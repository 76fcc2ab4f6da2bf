using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading.Tasks;

namespace XFlowBusWebServiceClientLibrary.XFlowBusWebService
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DocKeyType", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceGlobal")]
    public enum DocKeyType : int
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        XFlowBusDocumentID = 1,
        [EnumMember]
        XFlowInterfaceRecordID = 2,
        [EnumMember]
        XFlowWFLWorkItemID = 3,
        [EnumMember]
        SAPInterfaceRecordID = 4,
        [EnumMember]
        OTRISInterfaceRecordID = 5,
        [EnumMember]
        Custom = 9999,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DocResourceType", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceGlobal")]
    public enum DocResourceType : int
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        RawFile = 1,

        [EnumMember]
        RawAttachmentFile = 2,

        [EnumMember]
        MainFile = 3,

        [EnumMember]
        AttachmentFile = 4,
    }

    public enum AuthenticationType
    {
        None = 0,
        BasicUserNamePassword = 1,
        BearerToken = 2
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "XFlowBusWebService.IXFlowBusWebService")]
    public interface IXFlowBusWebService
    {
        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/Authenticate", ReplyAction = "http://tempuri.org/IXFlowBusWebService/AuthenticateResponse")]
        string Authenticate(string domain, string userName, string password);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/Authenticate", ReplyAction = "http://tempuri.org/IXFlowBusWebService/AuthenticateResponse")]
        Task<string> AuthenticateAsync(string domain, string userName, string password);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/Ping", ReplyAction = "http://tempuri.org/IXFlowBusWebService/PingResponse")]
        string Ping();

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/Ping", ReplyAction = "http://tempuri.org/IXFlowBusWebService/PingResponse")]
        Task<string> PingAsync();

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/PingDetails", ReplyAction = "http://tempuri.org/IXFlowBusWebService/PingDetailsResponse")]
        Stream PingDetails(string sender, Guid key);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/PingDetails", ReplyAction = "http://tempuri.org/IXFlowBusWebService/PingDetailsResponse")]
        Task<Stream> PingDetailsAsync(string sender, Guid key);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetData", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetDataResponse")]
        string GetData(string value);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetData", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetDataResponse")]
        Task<string> GetDataAsync(string value);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/WebGetXmlData", ReplyAction = "http://tempuri.org/IXFlowBusWebService/WebGetXmlDataResponse")]
        string WebGetXmlData(string value);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/WebGetXmlData", ReplyAction = "http://tempuri.org/IXFlowBusWebService/WebGetXmlDataResponse")]
        Task<string> WebGetXmlDataAsync(string value);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/WebGetJsonData", ReplyAction = "http://tempuri.org/IXFlowBusWebService/WebGetJsonDataResponse")]
        string WebGetJsonData(string value);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/WebGetJsonData", ReplyAction = "http://tempuri.org/IXFlowBusWebService/WebGetJsonDataResponse")]
        Task<string> WebGetJsonDataAsync(string value);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetDataUsingDataContract", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetDataUsingDataContractResponse")]
        CompositeType GetDataUsingDataContract(CompositeType composite);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetDataUsingDataContract", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetDataUsingDataContractResponse")]
        Task<CompositeType> GetDataUsingDataContractAsync(CompositeType composite);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetFieldDefinitions", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetFieldDefinitionsResponse")]
        WebServiceMessage GetFieldDefinitions(string systemName);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetFieldDefinitions", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetFieldDefinitionsResponse")]
        Task<WebServiceMessage> GetFieldDefinitionsAsync(string systemName);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetDocument", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetDocumentResponse")]
        WebServiceMessage GetDocument(Guid documentID);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetDocument", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetDocumentResponse")]
        Task<WebServiceMessage> GetDocumentAsync(Guid documentID);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetDocumentResource", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetDocumentResourceResponse")]
        WebServiceMessage GetDocumentResource(Guid documentID, DocResourceType resourceType, string mimeType, string name, string groupName, int groupPositionIndex);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetDocumentResource", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetDocumentResourceResponse")]
        Task<WebServiceMessage> GetDocumentResourceAsync(Guid documentID, DocResourceType resourceType, string mimeType, string name, string groupName, int groupPositionIndex);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetProcessedDocumentJobItemInfoListByOwner", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetProcessedDocumentJobItemInfoListByOwnerResponse")]
        DocJobItemInfoList GetProcessedDocumentJobItemInfoListByOwner(string name, string keyType, string filter, int skip, int take);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetProcessedDocumentJobItemInfoListByOwner", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetProcessedDocumentJobItemInfoListByOwnerResponse")]
        Task<DocJobItemInfoList> GetProcessedDocumentJobItemInfoListByOwnerAsync(string name, string keyType, string filter, int skip, int take);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/FetchDocumentJobItem", ReplyAction = "http://tempuri.org/IXFlowBusWebService/FetchDocumentJobItemResponse")]
        WebServiceMessage FetchDocumentJobItem(Guid jobItemID, bool keepJobItem);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/FetchDocumentJobItem", ReplyAction = "http://tempuri.org/IXFlowBusWebService/FetchDocumentJobItemResponse")]
        Task<WebServiceMessage> FetchDocumentJobItemAsync(Guid jobItemID, bool keepJobItem);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/UpdateDocumentJobItem", ReplyAction = "http://tempuri.org/IXFlowBusWebService/UpdateDocumentJobItemResponse")]
        WebServiceMessage UpdateDocumentJobItem(WebServiceMessage message);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/UpdateDocumentJobItem", ReplyAction = "http://tempuri.org/IXFlowBusWebService/UpdateDocumentJobItemResponse")]
        Task<WebServiceMessage> UpdateDocumentJobItemAsync(WebServiceMessage message);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/DeleteDocumentJobItem", ReplyAction = "http://tempuri.org/IXFlowBusWebService/DeleteDocumentJobItemResponse")]
        WebServiceMessage DeleteDocumentJobItem(Guid jobItemID);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/DeleteDocumentJobItem", ReplyAction = "http://tempuri.org/IXFlowBusWebService/DeleteDocumentJobItemResponse")]
        Task<WebServiceMessage> DeleteDocumentJobItemAsync(Guid jobItemID);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/InvokeDocumentAction", ReplyAction = "http://tempuri.org/IXFlowBusWebService/InvokeDocumentActionResponse")]
        WebServiceMessage InvokeDocumentAction(string action, WebServiceMessage message);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/InvokeDocumentAction", ReplyAction = "http://tempuri.org/IXFlowBusWebService/InvokeDocumentActionResponse")]
        Task<WebServiceMessage> InvokeDocumentActionAsync(string action, WebServiceMessage message);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/CreateDocument", ReplyAction = "http://tempuri.org/IXFlowBusWebService/CreateDocumentResponse")]
        WebServiceMessage CreateDocument(WebServiceMessage message);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/CreateDocument", ReplyAction = "http://tempuri.org/IXFlowBusWebService/CreateDocumentResponse")]
        Task<WebServiceMessage> CreateDocumentAsync(WebServiceMessage message);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/UpdateDocument", ReplyAction = "http://tempuri.org/IXFlowBusWebService/UpdateDocumentResponse")]
        WebServiceMessage UpdateDocument(WebServiceMessage message);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/UpdateDocument", ReplyAction = "http://tempuri.org/IXFlowBusWebService/UpdateDocumentResponse")]
        Task<WebServiceMessage> UpdateDocumentAsync(WebServiceMessage message);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/DeleteDocument", ReplyAction = "http://tempuri.org/IXFlowBusWebService/DeleteDocumentResponse")]
        WebServiceMessage DeleteDocument(Guid documentID);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/DeleteDocument", ReplyAction = "http://tempuri.org/IXFlowBusWebService/DeleteDocumentResponse")]
        Task<WebServiceMessage> DeleteDocumentAsync(Guid documentID);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/ReleaseTenantDocument", ReplyAction = "http://tempuri.org/IXFlowBusWebService/ReleaseTenantDocumentResponse")]
        WebServiceMessage ReleaseTenantDocument(Guid documentID, string tenant, int keepDays);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/ReleaseTenantDocument", ReplyAction = "http://tempuri.org/IXFlowBusWebService/ReleaseTenantDocumentResponse")]
        Task<WebServiceMessage> ReleaseTenantDocumentAsync(Guid documentID, string tenant, int keepDays);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/RunDocumentService", ReplyAction = "http://tempuri.org/IXFlowBusWebService/RunDocumentServiceResponse")]
        WebServiceMessage RunDocumentService(WebServiceMessage message);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/RunDocumentService", ReplyAction = "http://tempuri.org/IXFlowBusWebService/RunDocumentServiceResponse")]
        Task<WebServiceMessage> RunDocumentServiceAsync(WebServiceMessage message);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/RunDocumentAction", ReplyAction = "http://tempuri.org/IXFlowBusWebService/RunDocumentActionResponse")]
        WebServiceMessage RunDocumentAction(WebServiceMessage message);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/RunDocumentAction", ReplyAction = "http://tempuri.org/IXFlowBusWebService/RunDocumentActionResponse")]
        Task<WebServiceMessage> RunDocumentActionAsync(WebServiceMessage message);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/RunDocumentWorkflow", ReplyAction = "http://tempuri.org/IXFlowBusWebService/RunDocumentWorkflowResponse")]
        WebServiceMessage RunDocumentWorkflow(WebServiceMessage message);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/RunDocumentWorkflow", ReplyAction = "http://tempuri.org/IXFlowBusWebService/RunDocumentWorkflowResponse")]
        Task<WebServiceMessage> RunDocumentWorkflowAsync(WebServiceMessage message);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerDocument", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentResponse")]
        Document GetViewerDocument(string customer, string client, string key, string keyType, string catalogName, string culture);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerDocument", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentResponse")]
        Task<Document> GetViewerDocumentAsync(string customer, string client, string key, string keyType, string catalogName, string culture);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentFile", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentFileResponse")]
        Stream GetViewerDocumentFile(string customer, string client, Guid documentId, string fileCategory, int fileIndex);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentFile", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentFileResponse")]
        Task<Stream> GetViewerDocumentFileAsync(string customer, string client, Guid documentId, string fileCategory, int fileIndex);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentPDF", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentPDFResponse")]
        Stream GetViewerDocumentPDF(string customer, string client, Guid documentId);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentPDF", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentPDFResponse")]
        Task<Stream> GetViewerDocumentPDFAsync(string customer, string client, Guid documentId);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentImage", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentImageResponse")]
        Stream GetViewerDocumentImage(string customer, string client, Guid documentId, int fileIndex, int pageIndex);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentImage", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentImageResponse")]
        Task<Stream> GetViewerDocumentImageAsync(string customer, string client, Guid documentId, int fileIndex, int pageIndex);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentThumbnail", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentThumbnailResponse")]
        Stream GetViewerDocumentThumbnail(string customer, string client, Guid documentId, int fileIndex, int pageIndex);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentThumbnail", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentThumbnailResponse")]
        Task<Stream> GetViewerDocumentThumbnailAsync(string customer, string client, Guid documentId, int fileIndex, int pageIndex);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentFullTextPageRegions", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentFullTextPageRegionsResponse")]
        DocumentFilePageRegion[] GetViewerDocumentFullTextPageRegions(string customer, string client, Guid documentId, int fileIndex, int pageIndex);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentFullTextPageRegions", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentFullTextPageRegionsResponse")]
        Task<DocumentFilePageRegion[]> GetViewerDocumentFullTextPageRegionsAsync(string customer, string client, Guid documentId, int fileIndex, int pageIndex);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerTrainingFieldDefinitions", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerTrainingFieldDefinitionsResponse")]
        DocumentTrainingDefinition GetViewerTrainingFieldDefinitions(string catalogName, string culture);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerTrainingFieldDefinitions", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerTrainingFieldDefinitionsResponse")]
        Task<DocumentTrainingDefinition> GetViewerTrainingFieldDefinitionsAsync(string catalogName, string culture);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentTrainings", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentTrainingsResponse")]
        DocumentTraining GetViewerDocumentTrainings(Guid documentId, string catalogName);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentTrainings", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetViewerDocumentTrainingsResponse")]
        Task<DocumentTraining> GetViewerDocumentTrainingsAsync(Guid documentId, string catalogName);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/SetViewerDocumentTrainings", ReplyAction = "http://tempuri.org/IXFlowBusWebService/SetViewerDocumentTrainingsResponse")]
        void SetViewerDocumentTrainings(Guid documentId, DocumentTraining training);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/SetViewerDocumentTrainings", ReplyAction = "http://tempuri.org/IXFlowBusWebService/SetViewerDocumentTrainingsResponse")]
        Task SetViewerDocumentTrainingsAsync(Guid documentId, DocumentTraining training);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetPDFViewerDocument", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetPDFViewerDocumentResponse")]
        PDF GetPDFViewerDocument(string customer, string client, string key, string keyType, string catalogName, string culture);

        [OperationContract(Action = "http://tempuri.org/IXFlowBusWebService/GetPDFViewerDocument", ReplyAction = "http://tempuri.org/IXFlowBusWebService/GetPDFViewerDocumentResponse")]
        Task<PDF> GetPDFViewerDocumentAsync(string customer, string client, string key, string keyType, string catalogName, string culture);
    }
}
