using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using XFlowBusWebServiceClientLibrary.XFlowBusWebService;

namespace XFlowBusWebServiceClientLibrary.XFlowBusWebService
{
    /// <summary>
    /// This is the actual WCF client
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class XFlowBusWebServiceClient : System.ServiceModel.ClientBase<IXFlowBusWebService>, IXFlowBusWebService
    {
        private Credentials _credentials = new Credentials();
        private string _webServiceBaseAddress;
        private AuthenticationType _authenticationType;

        public Credentials Credentials { get { return _credentials; } set { _credentials = value; } }
        public AuthenticationType AuthenticationType { get { return _authenticationType; } }

        /// <summary>
        /// Sets the Authentication.
        /// </summary>
        /// <param name="authenticationType">Type of authentication.</param>
        public void SetAuthentication(AuthenticationType authenticationType)
        {
            _authenticationType = authenticationType;
            string authValue;
            switch (authenticationType)
            {
                case AuthenticationType.BasicUserNamePassword:
                    // Basic authentication: username:password
                    authValue = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_credentials.UserName + ":" + _credentials.Password));
                    break;
                case AuthenticationType.BearerToken:
                    authValue = "Bearer " + _credentials.BearerToken;
                    break;
                default:
                    authValue = string.Empty;
                    break;
            }

            // Find existing endpoint behavior
            AddHttpHeaderMessageEndpointBehavior existingEndpointBehavior = null;
            foreach (System.ServiceModel.Description.IEndpointBehavior behavior in this.Endpoint.EndpointBehaviors)
            {
                if (behavior.GetType() == typeof(AddHttpHeaderMessageEndpointBehavior))
                {
                    existingEndpointBehavior = behavior as AddHttpHeaderMessageEndpointBehavior;
                    if (existingEndpointBehavior.Headers.ContainsKey("Authorization"))
                        break;
                }
            }

            if (authenticationType == AuthenticationType.None)
            {
                if (existingEndpointBehavior != null)
                    existingEndpointBehavior.Headers.Remove("Authorization");
            }
            else
            {
                if (existingEndpointBehavior != null)
                    existingEndpointBehavior.Headers["Authorization"] = authValue;
                else
                {
                    Dictionary<string, string> headers = new Dictionary<string, string>();
                    headers.Add("Authorization", authValue);
                    existingEndpointBehavior = new AddHttpHeaderMessageEndpointBehavior(headers);
                    this.Endpoint.EndpointBehaviors.Add(existingEndpointBehavior);
                }
            }
        }

        /// <summary>
        /// Intializes a new instance of the XFlowBusWebServiceClient class.
        /// </summary>
        public XFlowBusWebServiceClient()
        {
        }

        /// <summary>
        /// Initializes a new instance of the XFlowBusWebServiceClient class with the specified endpoint configuration name.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        public XFlowBusWebServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the XFlowBusWebServiceClient class with the specified endpoint configuration name and remote address.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public XFlowBusWebServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Initializes a new instance of the XFlowBusWebServiceClient class with the specified endpoint configuration name and remote address.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration name.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public XFlowBusWebServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Initializes a new instance of the XFlowBusWebServiceClient class that uses the specified remote address and WCF binding.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public XFlowBusWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Authenticates the client by domain name, username, and password.
        /// </summary>
        /// <param name="domain">The domain of the account.</param>
        /// <param name="userName">The name of the account.</param>
        /// <param name="password">The password of the account.</param>
        /// <returns>The authentication result.</returns>
        public string Authenticate(string domain, string userName, string password)
        {
            return base.Channel.Authenticate(domain, userName, password);
        }

        /// <summary>
        /// Authenticates the client by domain name, username, and password.
        /// </summary>
        /// <param name="domain">The domain of the account.</param>
        /// <param name="userName">The name of the account.</param>
        /// <param name="password">The password of the account.</param>
        /// <returns>The authentication result.</returns>
        public System.Threading.Tasks.Task<string> AuthenticateAsync(string domain, string userName, string password)
        {
            return base.Channel.AuthenticateAsync(domain, userName, password);
        }

        /// <summary>
        /// Pings the host.
        /// </summary>
        /// <returns>The ping result.</returns>
        public string Ping()
        {
            return base.Channel.Ping();
        }

        /// <summary>
        /// Pings the host.
        /// </summary>
        /// <returns>The ping result.</returns>
        public System.Threading.Tasks.Task<string> PingAsync()
        {
            return base.Channel.PingAsync();
        }

        /// <summary>
        /// Pings the host with details.
        /// </summary>
        /// <param name="sender">The ping sender.</param>
        /// <param name="key">The ping key.</param>
        /// <returns>The ping details result.</returns>
        public System.IO.Stream PingDetails(string sender, System.Guid key)
        {
            return base.Channel.PingDetails(sender, key);
        }

        /// <summary>
        /// Pings the host with details.
        /// </summary>
        /// <param name="sender">The ping sender.</param>
        /// <param name="key">The ping key.</param>
        /// <returns>The ping details result.</returns>
        public System.Threading.Tasks.Task<System.IO.Stream> PingDetailsAsync(string sender, System.Guid key)
        {
            return base.Channel.PingDetailsAsync(sender, key);
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns>The result as <see cref="string"/>.</returns>
        public string GetData(string value)
        {
            return base.Channel.GetData(value);
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns>The result as <see cref="string"/>.</returns>
        public System.Threading.Tasks.Task<string> GetDataAsync(string value)
        {
            return base.Channel.GetDataAsync(value);
        }

        /// <summary>
        /// Gets the data by XML.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns>The result as <see cref="string"/>.</returns>
        public string WebGetXmlData(string value)
        {
            return base.Channel.WebGetXmlData(value);
        }

        /// <summary>
        /// Gets the data by XML.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns>The result as <see cref="string"/>.</returns>
        public System.Threading.Tasks.Task<string> WebGetXmlDataAsync(string value)
        {
            return base.Channel.WebGetXmlDataAsync(value);
        }

        /// <summary>
        /// Gets the data by JSON.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns>The result as <see cref="string"/>.</returns>
        public string WebGetJsonData(string value)
        {
            return base.Channel.WebGetJsonData(value);
        }

        /// <summary>
        /// Gets the data by JSON.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <returns>The result as <see cref="string"/>.</returns>
        public System.Threading.Tasks.Task<string> WebGetJsonDataAsync(string value)
        {
            return base.Channel.WebGetJsonDataAsync(value);
        }


        /// <summary>
        /// Gets the data using data contract.
        /// </summary>
        /// <param name="composite">The <see cref="XFlowBusWebServiceClientLibrary.XFlowBusWebService.CompositeType"/> instance.</param>
        /// <returns>The result as <see cref="XFlowBusWebServiceClientLibrary.XFlowBusWebService.CompositeType"/>.</returns>
        public CompositeType GetDataUsingDataContract(CompositeType composite)
        {
            return base.Channel.GetDataUsingDataContract(composite);
        }

        /// <summary>
        /// Gets the data using data contract.
        /// </summary>
        /// <param name="composite">The <see cref="XFlowBusWebServiceClientLibrary.XFlowBusWebService.CompositeType"/> instance.</param>
        /// <returns>The result as <see cref="XFlowBusWebServiceClientLibrary.XFlowBusWebService.CompositeType"/>.</returns>
        public System.Threading.Tasks.Task<XFlowBusWebServiceClientLibrary.XFlowBusWebService.CompositeType> GetDataUsingDataContractAsync(XFlowBusWebServiceClientLibrary.XFlowBusWebService.CompositeType composite)
        {
            return base.Channel.GetDataUsingDataContractAsync(composite);
        }


        /// <summary>
        /// Gets the field definitions.
        /// </summary>
        /// <param name="systemName">The name of the system to create the webservice message for.</param>
        /// <returns>The web service message.</returns>
        public WebServiceMessage GetFieldDefinitions(string systemName)
        {
            return base.Channel.GetFieldDefinitions(systemName);
        }

        /// <summary>
        /// Gets the field definitions.
        /// </summary>
        /// <param name="systemName">Name of the system.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<WebServiceMessage> GetFieldDefinitionsAsync(string systemName)
        {
            return base.Channel.GetFieldDefinitionsAsync(systemName);
        }

        /// <summary>
        /// Gets the document using the specified document ID.
        /// </summary>
        /// <param name="documentID">The document ID.</param>
        /// <returns>The web service message.</returns>
        public WebServiceMessage GetDocument(Guid documentID)
        {
            return base.Channel.GetDocument(documentID);
        }

        /// <summary>
        /// Gets the document using the specified document ID.
        /// </summary>
        /// <param name="documentID">The document ID.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<WebServiceMessage> GetDocumentAsync(Guid documentID)
        {
            return base.Channel.GetDocumentAsync(documentID);
        }

        /// <summary>
        /// Gets the document resource.
        /// </summary>
        /// <param name="documentID">The document ID.</param>
        /// <param name="resourceType">Type of the resource.</param>
        /// <param name="mimeType">The mime type.</param>
        /// <param name="name">The name.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="groupPositionIndex">Index of the group position.</param>
        /// <returns>The web service message.</returns>
        public WebServiceMessage GetDocumentResource(Guid documentID, DocResourceType resourceType, string mimeType, string name, string groupName, int groupPositionIndex)
        {
            return base.Channel.GetDocumentResource(documentID, resourceType, mimeType, name, groupName, groupPositionIndex);
        }

        /// <summary>
        /// Gets the document resource.
        /// </summary>
        /// <param name="documentID">The document ID.</param>
        /// <param name="resourceType">Type of the resource.</param>
        /// <param name="mimeType">The mime type.</param>
        /// <param name="name">The name.</param>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="groupPositionIndex">Index of the group position.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<WebServiceMessage> GetDocumentResourceAsync(Guid documentID, DocResourceType resourceType, string mimeType, string name, string groupName, int groupPositionIndex)
        {
            return base.Channel.GetDocumentResourceAsync(documentID, resourceType, mimeType, name, groupName, groupPositionIndex);
        }

        /// <summary>
        /// Gets the processed document job item information list by owner.
        /// </summary>
        /// <param name="name">Name of the system.</param>
        /// <param name="keyType">Type of the key.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="skip">The skip.</param>
        /// <param name="take">The take.</param>
        /// <returns>The document job item information list.</returns>
        public DocJobItemInfoList GetProcessedDocumentJobItemInfoListByOwner(string name, string keyType, string filter, int skip, int take)
        {
            return base.Channel.GetProcessedDocumentJobItemInfoListByOwner(name, keyType, filter, skip, take);
        }

        /// <summary>
        /// Gets the processed document job item information list by owner.
        /// </summary>
        /// <param name="name">Name of the system.</param>
        /// <param name="keyType">Type of the key.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="skip">The skip.</param>
        /// <param name="take">The take.</param>
        /// <returns>
        /// The document job item information list.
        /// </returns>
        public System.Threading.Tasks.Task<DocJobItemInfoList> GetProcessedDocumentJobItemInfoListByOwnerAsync(string name, string keyType, string filter, int skip, int take)
        {
            return base.Channel.GetProcessedDocumentJobItemInfoListByOwnerAsync(name, keyType, filter, skip, take);
        }

        /// <summary>
        /// Fetches the document job item.
        /// </summary>
        /// <param name="jobItemID">The job item ID.</param>
        /// <param name="keepJobItem">if set to <c>true</c> [keep job item].</param>
        /// <returns>The web service message.</returns>
        public WebServiceMessage FetchDocumentJobItem(Guid jobItemID, bool keepJobItem)
        {
            return base.Channel.FetchDocumentJobItem(jobItemID, keepJobItem);
        }

        /// <summary>
        /// Fetches the document job item.
        /// </summary>
        /// <param name="jobItemID">The job item ID.</param>
        /// <param name="keepJobItem">if set to <c>true</c> [keep job item].</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<WebServiceMessage> FetchDocumentJobItemAsync(Guid jobItemID, bool keepJobItem)
        {
            return base.Channel.FetchDocumentJobItemAsync(jobItemID, keepJobItem);
        }

        /// <summary>
        /// Updates the document job item.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>The web service message.</returns>
        public WebServiceMessage UpdateDocumentJobItem(WebServiceMessage message)
        {
            return base.Channel.UpdateDocumentJobItem(message);
        }

        /// <summary>
        /// Updates the document job item.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<WebServiceMessage> UpdateDocumentJobItemAsync(WebServiceMessage message)
        {
            return base.Channel.UpdateDocumentJobItemAsync(message);
        }

        /// <summary>
        /// Deletes the document job item.
        /// </summary>
        /// <param name="jobItemID">The job item ID.</param>
        /// <returns>The web service message.</returns>
        public WebServiceMessage DeleteDocumentJobItem(Guid jobItemID)
        {
            return base.Channel.DeleteDocumentJobItem(jobItemID);
        }

        /// <summary>
        /// Deletes the document job item.
        /// </summary>
        /// <param name="jobItemID">The job item ID.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<WebServiceMessage> DeleteDocumentJobItemAsync(Guid jobItemID)
        {
            return base.Channel.DeleteDocumentJobItemAsync(jobItemID);
        }

        /// <summary>
        /// Invokes the document action.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="message">The message.</param>
        /// <returns>The web service message.</returns>
        public WebServiceMessage InvokeDocumentAction(string action, WebServiceMessage message)
        {
            return base.Channel.InvokeDocumentAction(action, message);
        }

        /// <summary>
        /// Invokes the document action.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="message">The message.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<WebServiceMessage> InvokeDocumentActionAsync(string action, WebServiceMessage message)
        {
            return base.Channel.InvokeDocumentActionAsync(action, message);
        }

        /// <summary>
        /// Creates the document.
        /// </summary>
        /// <param name="message">Te <see cref="XFlowBusWebServiceClientLibrary.XFlowBusWebService.WebServiceMessage"/> instance.</param>
        /// <returns>The web service message.</returns>
        public WebServiceMessage CreateDocument(WebServiceMessage message)
        {
            return base.Channel.CreateDocument(message);
        }

        /// <summary>
        /// Creates the document.
        /// </summary>
        /// <param name="message">Te <see cref="XFlowBusWebServiceClientLibrary.XFlowBusWebService.WebServiceMessage"/> instance.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<WebServiceMessage> CreateDocumentAsync(WebServiceMessage message)
        {
            return base.Channel.CreateDocumentAsync(message);
        }

        /// <summary>
        /// Updates the document.
        /// </summary>
        /// <param name="message">Te <see cref="XFlowBusWebServiceClientLibrary.XFlowBusWebService.WebServiceMessage"/> instance.</param>
        /// <returns>The web service message.</returns>
        public WebServiceMessage UpdateDocument(WebServiceMessage message)
        {
            return base.Channel.UpdateDocument(message);
        }

        /// <summary>
        /// Updates the document.
        /// </summary>
        /// <param name="message">Te <see cref="XFlowBusWebServiceClientLibrary.XFlowBusWebService.WebServiceMessage"/> instance.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<WebServiceMessage> UpdateDocumentAsync(WebServiceMessage message)
        {
            return base.Channel.UpdateDocumentAsync(message);
        }

        /// <summary>
        /// Deletes the document.
        /// </summary>
        /// <param name="documentID">The document ID.</param>
        /// <returns>The web service message.</returns>
        public WebServiceMessage DeleteDocument(Guid documentID)
        {
            return base.Channel.DeleteDocument(documentID);
        }

        /// <summary>
        /// Deletes the document.
        /// </summary>
        /// <param name="documentID">The document ID.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<WebServiceMessage> DeleteDocumentAsync(Guid documentID)
        {
            return base.Channel.DeleteDocumentAsync(documentID);
        }

        /// <summary>
        /// Releases the tenant document.
        /// </summary>
        /// <param name="documentID">The document ID.</param>
        /// <param name="tenant">The tenant.</param>
        /// <param name="keepDays">The keep days.</param>
        /// <returns>The web service message.</returns>
        public WebServiceMessage ReleaseTenantDocument(Guid documentID, string tenant, int keepDays)
        {
            return base.Channel.ReleaseTenantDocument(documentID, tenant, keepDays);
        }

        /// <summary>
        /// Releases the tenant document.
        /// </summary>
        /// <param name="documentID">The document ID.</param>
        /// <param name="tenant">The tenant.</param>
        /// <param name="keepDays">The keep days.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<WebServiceMessage> ReleaseTenantDocumentAsync(Guid documentID, string tenant, int keepDays)
        {
            return base.Channel.ReleaseTenantDocumentAsync(documentID, tenant, keepDays);
        }

        /// <summary>
        /// Runs the document service.
        /// </summary>
        /// <param name="message">The web service message.</param>
        /// <returns>The web service message.</returns>
        public WebServiceMessage RunDocumentService(WebServiceMessage message)
        {
            return base.Channel.RunDocumentService(message);
        }

        /// <summary>
        /// Runs the document service.
        /// </summary>
        /// <param name="message">The web service message.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<WebServiceMessage> RunDocumentServiceAsync(WebServiceMessage message)
        {
            return base.Channel.RunDocumentServiceAsync(message);
        }

        /// <summary>
        /// Runs the document action.
        /// </summary>
        /// <param name="message">The web service message.</param>
        /// <returns>The web service message.</returns>
        public WebServiceMessage RunDocumentAction(WebServiceMessage message)
        {
            return base.Channel.RunDocumentAction(message);
        }

        /// <summary>
        /// Runs the document action.
        /// </summary>
        /// <param name="message">The web service message.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<WebServiceMessage> RunDocumentActionAsync(WebServiceMessage message)
        {
            return base.Channel.RunDocumentActionAsync(message);
        }

        /// <summary>
        /// Runs the document workflow.
        /// </summary>
        /// <param name="message">The web service message.</param>
        /// <returns>The web service message.</returns>
        public WebServiceMessage RunDocumentWorkflow(WebServiceMessage message)
        {
            return base.Channel.RunDocumentWorkflow(message);
        }

        /// <summary>
        /// Runs the document workflow.
        /// </summary>
        /// <param name="message">The web service message.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<WebServiceMessage> RunDocumentWorkflowAsync(WebServiceMessage message)
        {
            return base.Channel.RunDocumentWorkflowAsync(message);
        }

        /// <summary>
        /// Gets the viewer document.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="client">The client.</param>
        /// <param name="key">The key.</param>
        /// <param name="keyType">Type of the key (XDocumentID or XJobID, ...</param>
        /// <param name="catalogName">Name of the catalog.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The web service message.</returns>
        public Document GetViewerDocument(string customer, string client, string key, string keyType, string catalogName, string culture)
        {
            return base.Channel.GetViewerDocument(customer, client, key, keyType, catalogName, culture);
        }

        /// <summary>
        /// Gets the viewer document.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="client">The client.</param>
        /// <param name="key">The key.</param>
        /// <param name="keyType">Type of the key (XDocumentID or XJobID, ...</param>
        /// <param name="catalogName">Name of the catalog.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<Document> GetViewerDocumentAsync(string customer, string client, string key, string keyType, string catalogName, string culture)
        {
            return base.Channel.GetViewerDocumentAsync(customer, client, key, keyType, catalogName, culture);
        }

        /// <summary>
        /// Gets the viewer document file.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="client">The client.</param>
        /// <param name="documentId">The document identifier.</param>
        /// <param name="fileCategory">File category. use FileCategory.Source = 1 or FileCategory.Composite = 2.</param>
        /// <param name="fileIndex">Index of the file.</param>
        /// <returns>The document file.</returns>
        public System.IO.Stream GetViewerDocumentFile(string customer, string client, Guid documentId, string fileCategory, int fileIndex)
        {
            return base.Channel.GetViewerDocumentFile(customer, client, documentId, fileCategory, fileIndex);
        }

        /// <summary>
        /// Gets the viewer document file.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="client">The client.</param>
        /// <param name="documentId">The document identifier.</param>
        /// <param name="fileCategory">File category. use FileCategory.Source = 1 or FileCategory.Composite = 2.</param>
        /// <param name="fileIndex">Index of the file.</param>
        /// <returns>The document file.</returns>
        public System.Threading.Tasks.Task<System.IO.Stream> GetViewerDocumentFileAsync(string customer, string client, Guid documentId, string fileCategory, int fileIndex)
        {
            return base.Channel.GetViewerDocumentFileAsync(customer, client, documentId, fileCategory, fileIndex);
        }

        /// <summary>
        /// Gets the viewer document PDF.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="client">The client.</param>
        /// <param name="documentId">The document identifier.</param>
        /// <returns>The document PDF file.</returns>
        public System.IO.Stream GetViewerDocumentPDF(string customer, string client, Guid documentId)
        {
            return base.Channel.GetViewerDocumentPDF(customer, client, documentId);
        }

        /// <summary>
        /// Gets the viewer document PDF.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="client">The client.</param>
        /// <param name="documentId">The document identifier.</param>
        /// <returns>The document PDF file.</returns>
        public System.Threading.Tasks.Task<System.IO.Stream> GetViewerDocumentPDFAsync(string customer, string client, Guid documentId)
        {
            return base.Channel.GetViewerDocumentPDFAsync(customer, client, documentId);
        }

        /// <summary>
        /// Gets the viewer document image.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="client">The client.</param>
        /// <param name="documentId">The document identifier.</param>
        /// <param name="fileIndex">Index of the file.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <returns>The document image file.</returns>
        public System.IO.Stream GetViewerDocumentImage(string customer, string client, Guid documentId, int fileIndex, int pageIndex)
        {
            return base.Channel.GetViewerDocumentImage(customer, client, documentId, fileIndex, pageIndex);
        }

        /// <summary>
        /// Gets the viewer document image.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="client">The client.</param>
        /// <param name="documentId">The document identifier.</param>
        /// <param name="fileIndex">Index of the file.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <returns>The document image file.</returns>
        public System.Threading.Tasks.Task<System.IO.Stream> GetViewerDocumentImageAsync(string customer, string client, Guid documentId, int fileIndex, int pageIndex)
        {
            return base.Channel.GetViewerDocumentImageAsync(customer, client, documentId, fileIndex, pageIndex);
        }

        /// <summary>
        /// Gets the viewer document thumbnail.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="client">The client.</param>
        /// <param name="documentId">The document identifier.</param>
        /// <param name="fileIndex">Index of the file.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <returns>The document thumbnail file.</returns>
        public System.IO.Stream GetViewerDocumentThumbnail(string customer, string client, Guid documentId, int fileIndex, int pageIndex)
        {
            return base.Channel.GetViewerDocumentThumbnail(customer, client, documentId, fileIndex, pageIndex);
        }

        /// <summary>
        /// Gets the viewer document thumbnail.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="client">The client.</param>
        /// <param name="documentId">The document identifier.</param>
        /// <param name="fileIndex">Index of the file.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <returns>The document thumbnail file.</returns>
        public System.Threading.Tasks.Task<System.IO.Stream> GetViewerDocumentThumbnailAsync(string customer, string client, Guid documentId, int fileIndex, int pageIndex)
        {
            return base.Channel.GetViewerDocumentThumbnailAsync(customer, client, documentId, fileIndex, pageIndex);
        }

        /// <summary>
        /// Gets the document page regions for full-text search.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="client">The client.</param>
        /// <param name="documentId">The document identifier.</param>
        /// <param name="fileIndex">Index of the file.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <returns>The document page regions list.</returns>
        public DocumentFilePageRegion[] GetViewerDocumentFullTextPageRegions(string customer, string client, Guid documentId, int fileIndex, int pageIndex)
        {
            return base.Channel.GetViewerDocumentFullTextPageRegions(customer, client, documentId, fileIndex, pageIndex);
        }

        /// <summary>
        /// Gets the document page regions for full-text search.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="client">The client.</param>
        /// <param name="documentId">The document identifier.</param>
        /// <param name="fileIndex">Index of the file.</param>
        /// <param name="pageIndex">Index of the page.</param>
        /// <returns>The document page regions list.</returns>
        public System.Threading.Tasks.Task<DocumentFilePageRegion[]> GetViewerDocumentFullTextPageRegionsAsync(string customer, string client, Guid documentId, int fileIndex, int pageIndex)
        {
            return base.Channel.GetViewerDocumentFullTextPageRegionsAsync(customer, client, documentId, fileIndex, pageIndex);
        }

        /// <summary>
        /// Get viewer training field definitions.
        /// </summary>
        /// <param name="catalogName">Name of the catalog.</param>
        /// <param name="culture">The culture.</param>
        public DocumentTrainingDefinition GetViewerTrainingFieldDefinitions(string catalogName, string culture)
        {
            return base.Channel.GetViewerTrainingFieldDefinitions(catalogName, culture);
        }

        /// <summary>
        /// Get viewer training field definitions.
        /// </summary>
        /// <param name="catalogName">Name of the catalog.</param>
        /// <param name="culture">The culture.</param>
        public System.Threading.Tasks.Task<DocumentTrainingDefinition> GetViewerTrainingFieldDefinitionsAsync(string catalogName, string culture)
        {
            return base.Channel.GetViewerTrainingFieldDefinitionsAsync(catalogName, culture);
        }

        /// <summary>
        /// Gets viewer document on-the-fly trainings.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <param name="catalogName">Name of the catalog.</param>
        public DocumentTraining GetViewerDocumentTrainings(Guid documentId, string catalogName)
        {
            return base.Channel.GetViewerDocumentTrainings(documentId, catalogName);
        }

        /// <summary>
        /// Gets viewer document on-the-fly trainings.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <param name="catalogName">Name of the catalog.</param>
        public System.Threading.Tasks.Task<DocumentTraining> GetViewerDocumentTrainingsAsync(Guid documentId, string catalogName)
        {
            return base.Channel.GetViewerDocumentTrainingsAsync(documentId, catalogName);
        }

        /// <summary>
        /// Sets viewer document on-the-fly trainings.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <param name="training">The training.</param>
        public void SetViewerDocumentTrainings(Guid documentId, DocumentTraining training)
        {
            base.Channel.SetViewerDocumentTrainings(documentId, training);
        }

        /// <summary>
        /// Sets viewer document on-the-fly trainings.
        /// </summary>
        /// <param name="documentId">The document identifier.</param>
        /// <param name="training">The training.</param>
        public System.Threading.Tasks.Task SetViewerDocumentTrainingsAsync(Guid documentId, DocumentTraining training)
        {
            return base.Channel.SetViewerDocumentTrainingsAsync(documentId, training);
        }

        /// <summary>
        /// Gets the PDFViewer document.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="client">The client.</param>
        /// <param name="key">The key.</param>
        /// <param name="keyType">Type of the key (XDocumentID or XJobID, ...</param>
        /// <param name="catalogName">Name of the catalog.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The web service message.</returns>
        public PDF GetPDFViewerDocument(string customer, string client, string key, string keyType, string catalogName, string culture)
        {
            return base.Channel.GetPDFViewerDocument(customer, client, key, keyType, catalogName, culture);
        }

        /// <summary>
        /// Gets the PDFViewer document.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="client">The client.</param>
        /// <param name="key">The key.</param>
        /// <param name="keyType">Type of the key (XDocumentID or XJobID, ...</param>
        /// <param name="catalogName">Name of the catalog.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The web service message.</returns>
        public System.Threading.Tasks.Task<PDF> GetPDFViewerDocumentAsync(string customer, string client, string key, string keyType, string catalogName, string culture)
        {
            return base.Channel.GetPDFViewerDocumentAsync(customer, client, key, keyType, catalogName, culture);
        }
    }
}

namespace XFlowBusWebServiceClientLibrary.XFlowBusWebService
{
    /// <summary>
    /// The credentials container.
    /// </summary>
    public class Credentials
    {
        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserName { get; set; }
        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public string Password { get; set; }
        /// <summary>
        /// Gets or sets the bearer token.
        /// </summary>
        /// <value>
        /// The bearer token.
        /// </value>
        public string BearerToken { get; set; }
    }
}

namespace XFlowBusWebServiceClientLibrary.XFlowBusWebService
{
    /// <summary>
    /// The web service message container.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "WebServiceMessage", Namespace = "http://schemas.datacontract.org/2004/07/XFlowBusWebServiceLibrary")]
    public class WebServiceMessage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionMethodField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private XFlowBusWebServiceClientLibrary.XFlowBusWebService.ParameterCollection ActionParametersField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActionTypeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AsyncField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private XFlowBusWebServiceClientLibrary.XFlowBusWebService.Doc DocumentField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid DocumentIDField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ErrorCodeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorLevelField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorSourceField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorTextField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IDField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid JobItemIDField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool KeepJobItemField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerKeyTypeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnerStatusField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TrackingIDField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrackingKeyField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkflowField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private XFlowBusWebServiceClientLibrary.XFlowBusWebService.ParameterCollection WorkflowParametersField;

        private void InitClass()
        {
            this.ID = Guid.NewGuid();
            this.DocumentID = Guid.Empty;
            this.TrackingID = Guid.Empty;
            this.TrackingKey = string.Empty;
            this.JobItemID = Guid.Empty;
            this.Status = string.Empty;
            this.ActionType = string.Empty;
            this.ErrorLevel = string.Empty;
            this.ErrorCode = 0;
            this.Async = false;
            this.KeepJobItem = false;
            this.ActionParameters = new ParameterCollection();
            this.WorkflowParameters = new ParameterCollection();
        }

        public WebServiceMessage()
        {
            this.InitClass();
        }

        /// <summary>
        /// Gets or sets the action type value.
        /// </summary>
        /// <value>
        /// <see cref="XFlowBusWebServiceGlobal.JobItemActionType"/>.
        /// </value>
        public XFlowBusWebServiceGlobal.JobItemActionType ActionTypeValue
        {
            get
            {
                XFlowBusWebServiceGlobal.JobItemActionType value;
                if (Enum.GetNames(typeof(XFlowBusWebServiceGlobal.JobItemActionType)).Contains(this.ActionType))
                    value = (XFlowBusWebServiceGlobal.JobItemActionType)Enum.Parse(typeof(XFlowBusWebServiceGlobal.JobItemActionType), this.ActionType, true);
                else
                    value = XFlowBusWebServiceGlobal.JobItemActionType.None;
                return value;
            }
            set
            {
                if (value != XFlowBusWebServiceGlobal.JobItemActionType.None)
                    this.ActionType = value.ToString();
                else
                    this.ActionType = string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the status value.
        /// </summary>
        /// <value>
        /// <see cref="XFlowBusWebServiceGlobal.JobItemStatus"/>.
        /// </value>
        public XFlowBusWebServiceGlobal.JobItemStatus StatusValue
        {
            get
            {
                XFlowBusWebServiceGlobal.JobItemStatus value;
                if (Enum.GetNames(typeof(XFlowBusWebServiceGlobal.JobItemStatus)).Contains(this.Status))
                    value = (XFlowBusWebServiceGlobal.JobItemStatus)Enum.Parse(typeof(XFlowBusWebServiceGlobal.JobItemStatus), this.Status, true);
                else
                    value = XFlowBusWebServiceGlobal.JobItemStatus.None;
                return value;
            }
            set
            {
                if (value != XFlowBusWebServiceGlobal.JobItemStatus.None)
                    this.Status = value.ToString();
                else
                    this.Status = string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the error level value.
        /// </summary>
        /// <value>
        /// <see cref="XFlowBusWebServiceGlobal.ErrorLevel"/>.
        /// </value>
        public XFlowBusWebServiceGlobal.ErrorLevel ErrorLevelValue
        {
            get
            {
                return XFlowBusWebServiceGlobal.Tools.EnumAbbreviationAttribute.GetFieldValue<XFlowBusWebServiceGlobal.ErrorLevel>(ErrorLevel, XFlowBusWebServiceGlobal.ErrorLevel.Information);
            }
            set
            {
                ErrorLevel = XFlowBusWebServiceGlobal.Tools.EnumAbbreviationAttribute.GetFieldAbbreviation(value);
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Action
        {
            get
            {
                return this.ActionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ActionField, value) != true))
                {
                    this.ActionField = value;
                    this.RaisePropertyChanged("Action");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionMethod
        {
            get
            {
                return this.ActionMethodField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ActionMethodField, value) != true))
                {
                    this.ActionMethodField = value;
                    this.RaisePropertyChanged("ActionMethod");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public XFlowBusWebServiceClientLibrary.XFlowBusWebService.ParameterCollection ActionParameters
        {
            get
            {
                return this.ActionParametersField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ActionParametersField, value) != true))
                {
                    this.ActionParametersField = value;
                    this.RaisePropertyChanged("ActionParameters");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActionType
        {
            get
            {
                return this.ActionTypeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ActionTypeField, value) != true))
                {
                    this.ActionTypeField = value;
                    this.RaisePropertyChanged("ActionType");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Async
        {
            get
            {
                return this.AsyncField;
            }
            set
            {
                if ((this.AsyncField.Equals(value) != true))
                {
                    this.AsyncField = value;
                    this.RaisePropertyChanged("Async");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Client
        {
            get
            {
                return this.ClientField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ClientField, value) != true))
                {
                    this.ClientField = value;
                    this.RaisePropertyChanged("Client");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Customer
        {
            get
            {
                return this.CustomerField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CustomerField, value) != true))
                {
                    this.CustomerField = value;
                    this.RaisePropertyChanged("Customer");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public XFlowBusWebServiceClientLibrary.XFlowBusWebService.Doc Document
        {
            get
            {
                return this.DocumentField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DocumentField, value) != true))
                {
                    this.DocumentField = value;
                    this.RaisePropertyChanged("Document");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DocumentID
        {
            get
            {
                return this.DocumentIDField;
            }
            set
            {
                if ((this.DocumentIDField.Equals(value) != true))
                {
                    this.DocumentIDField = value;
                    this.RaisePropertyChanged("DocumentID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode
        {
            get
            {
                return this.ErrorCodeField;
            }
            set
            {
                if ((this.ErrorCodeField.Equals(value) != true))
                {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorLevel
        {
            get
            {
                return this.ErrorLevelField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ErrorLevelField, value) != true))
                {
                    this.ErrorLevelField = value;
                    this.RaisePropertyChanged("ErrorLevel");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorSource
        {
            get
            {
                return this.ErrorSourceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ErrorSourceField, value) != true))
                {
                    this.ErrorSourceField = value;
                    this.RaisePropertyChanged("ErrorSource");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorText
        {
            get
            {
                return this.ErrorTextField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ErrorTextField, value) != true))
                {
                    this.ErrorTextField = value;
                    this.RaisePropertyChanged("ErrorText");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ID
        {
            get
            {
                return this.IDField;
            }
            set
            {
                if ((this.IDField.Equals(value) != true))
                {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid JobItemID
        {
            get
            {
                return this.JobItemIDField;
            }
            set
            {
                if ((this.JobItemIDField.Equals(value) != true))
                {
                    this.JobItemIDField = value;
                    this.RaisePropertyChanged("JobItemID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KeepJobItem
        {
            get
            {
                return this.KeepJobItemField;
            }
            set
            {
                if ((this.KeepJobItemField.Equals(value) != true))
                {
                    this.KeepJobItemField = value;
                    this.RaisePropertyChanged("KeepJobItem");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Owner
        {
            get
            {
                return this.OwnerField;
            }
            set
            {
                if ((object.ReferenceEquals(this.OwnerField, value) != true))
                {
                    this.OwnerField = value;
                    this.RaisePropertyChanged("Owner");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerKey
        {
            get
            {
                return this.OwnerKeyField;
            }
            set
            {
                if ((object.ReferenceEquals(this.OwnerKeyField, value) != true))
                {
                    this.OwnerKeyField = value;
                    this.RaisePropertyChanged("OwnerKey");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerKeyType
        {
            get
            {
                return this.OwnerKeyTypeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.OwnerKeyTypeField, value) != true))
                {
                    this.OwnerKeyTypeField = value;
                    this.RaisePropertyChanged("OwnerKeyType");
                }
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]

        public string OwnerStatus
        {

            get
            {
                return this.OwnerStatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.OwnerStatusField, value) != true))
                {
                    this.OwnerStatusField = value;
                    this.RaisePropertyChanged("OwnerStatus");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.StatusField, value) != true))
                {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TrackingID
        {
            get
            {
                return this.TrackingIDField;
            }
            set
            {
                if ((this.TrackingIDField.Equals(value) != true))
                {
                    this.TrackingIDField = value;
                    this.RaisePropertyChanged("TrackingID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TrackingKey
        {
            get
            {
                return this.TrackingKeyField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TrackingKeyField, value) != true))
                {
                    this.TrackingKeyField = value;
                    this.RaisePropertyChanged("TrackingKey");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Workflow
        {
            get
            {
                return this.WorkflowField;
            }
            set
            {
                if ((object.ReferenceEquals(this.WorkflowField, value) != true))
                {
                    this.WorkflowField = value;
                    this.RaisePropertyChanged("Workflow");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public XFlowBusWebServiceClientLibrary.XFlowBusWebService.ParameterCollection WorkflowParameters
        {
            get
            {
                return this.WorkflowParametersField;
            }
            set
            {
                if ((object.ReferenceEquals(this.WorkflowParametersField, value) != true))
                {
                    this.WorkflowParametersField = value;
                    this.RaisePropertyChanged("WorkflowParameters");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
