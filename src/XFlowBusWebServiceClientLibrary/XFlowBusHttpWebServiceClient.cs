/*
 * Sends JSON-over-HTTP requests to the configured web service by building each URL by hand, so WCF
 * is used here only to read endpoint configuration. Each public operation appends its own
 * reflected method name and its query string to the endpoint address. It then passes the address
 * to a private helper. WebGetServiceMessageRequest and WebGetRequest<T> issue a GET and
 * deserialize the JSON body, WebPostServiceMessageRequest POSTs a serialized WebServiceMessage,
 * and WebGetRequestStream returns raw content. Every helper rejects any status other than 200 and
 * reads bodies with DataContractJsonSerializer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Text;

namespace XFlowBusWebServiceClientLibrary.XFlowBusWebService
{
    /// <summary>
    /// Endpoint.Address is read again on every call, so a change to the endpoint applies to the
    /// next request.
    /// </summary>
    public class XFlowBusHttpWebServiceClient : ClientBase<IXFlowBusWebService>
    {
        private string _webServiceBaseAddress;

        private void InitClass()
        {
            
        }

        public XFlowBusHttpWebServiceClient()
            : base()
        {
        }
            

        /// <summary>
        /// The named endpoint configuration supplies the base address that every operation below
        /// prefixes to its URL.
        /// </summary>
        public XFlowBusHttpWebServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public XFlowBusHttpWebServiceClient(string endpointConfigurationName,
            string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public XFlowBusHttpWebServiceClient(string endpointConfigurationName,
            EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public XFlowBusHttpWebServiceClient(System.ServiceModel.Channels.Binding binding,
            EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Calls the service's Authenticate operation with GET, passing the credentials as URL
        /// query parameters, and returns the decoded reply.
        /// </summary>
        public WebServiceMessage Authenticate(string domain,
                                              string userName,
                                              string password)
        {
            string address = "";
            // The reflected method name becomes the last path segment of the URL, so renaming this
            // method changes the service operation it calls.
            string methodName = MethodBase.GetCurrentMethod().Name;
            List<string> pars = new List<string>();

            // Null or empty arguments are left out of the query. For example, domain "corp",
            // userName "a b" and an empty password give "?domain=corp&userName=a+b", because
            // WebUtility.UrlEncode turns a space into '+'.
            if (!string.IsNullOrEmpty(domain))
                pars.Add("domain=" + System.Net.WebUtility.UrlEncode(domain));
            if (!string.IsNullOrEmpty(userName))
                pars.Add("userName=" + System.Net.WebUtility.UrlEncode(userName));
            if (!string.IsNullOrEmpty(password))
                pars.Add("password=" + System.Net.WebUtility.UrlEncode(password));

            // The address is concatenated with no separator, so the configured endpoint address
            // must end with '/' for the method name to form its own path segment.
            address = Endpoint.Address?.ToString() + methodName;

            // With no parameters the URL has no '?' at all.
            if (pars.Count > 0)
            {
                address += "?" + string.Join("&", pars);
            }

            return this.WebGetServiceMessageRequest(
                address);
        }


        /// <summary>
        /// Sends value as the "text" query parameter. The response body must be a single JSON
        /// string literal, which is returned without its quotes, or null if the body is JSON null.
        /// </summary>
        public String WebGetJsonData(string value)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            string address = Endpoint.Address?.ToString() + methodName + "?text=" + 
                System.Net.WebUtility.UrlEncode(value);

            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(address);

            using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
            {
                // GetResponse already throws WebException for 4xx and 5xx statuses, so this check
                // catches other non-200 results, such as 204.
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception(String.Format("Server error (HTTP {0}: {1}).",
                        response.StatusCode,
                        response.StatusDescription));
                DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(string));
                string result = deserializer.ReadObject(response.GetResponseStream())
                    as string;
                return result;
            }
        }


        public WebServiceMessage GetFieldDefinitions(string systemName)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            // A null systemName is encoded as an empty string, so the parameter is still sent,
            // with no value.
            string address = Endpoint.Address?.ToString() + methodName +
                "?systemName=" + System.Net.WebUtility.UrlEncode(systemName);

            return this.WebGetServiceMessageRequest(
                address);
        }


        public WebServiceMessage GetDocumentFields(Guid documentID)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            // Guid.ToString() yields the hyphenated form, which needs no URL encoding.
            string address = Endpoint.Address?.ToString() + methodName +
                "?documentID=" + documentID.ToString();

            return this.WebGetServiceMessageRequest(
                address);
        }


        /// <summary>
        /// Sends message as a JSON POST body to the DocumentAction operation and returns the
        /// WebServiceMessage the service replies with.
        /// </summary>
        public WebServiceMessage DocumentAction(WebServiceMessage message)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            string address = Endpoint.Address?.ToString() + methodName;

            return this.WebPostServiceMessageRequest(
                address,
                message);
        }

 
        /// <summary>
        /// Shared GET helper for operations that answer with a WebServiceMessage; the response is
        /// disposed before returning.
        /// </summary>
        private WebServiceMessage WebGetServiceMessageRequest(string uriString)
        {
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(uriString);

            using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
            {
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception(String.Format("Server error (HTTP {0}: {1}).",
                        response.StatusCode,
                        response.StatusDescription));
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(WebServiceMessage));
                // The 'as' cast yields null when the body is JSON null, so callers can receive
                // null without any exception.
                WebServiceMessage result = 
                    serializer.ReadObject(response.GetResponseStream()) as WebServiceMessage;
                return result;
            }
        }


        private WebServiceMessage WebPostServiceMessageRequest(string uriString,
                                                               WebServiceMessage message)
        {
            // Request dates are written as local-style ISO text with no time-zone part, e.g.
            // 2020-01-31T14:05:00.
            DateTimeFormat format = new DateTimeFormat("yyyy-MM-dd'T'HH:mm:ss");
            DataContractJsonSerializerSettings dataContractSettings =
                new DataContractJsonSerializerSettings
            {
                DateTimeFormat = format, UseSimpleDictionaryFormat = false
            };

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(
                typeof(WebServiceMessage), dataContractSettings);

            string postData;
            // The message is serialized into memory first so that its exact byte length is known
            // before the request headers are sent.
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                serializer.WriteObject(stream, message);
                byte[] json = stream.ToArray();

                //get a string value from json data
                postData = Encoding.UTF8.GetString(json, 0, json.Length);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(postData);

            System.Net.HttpWebRequest request =
                (System.Net.HttpWebRequest)System.Net.WebRequest.Create(uriString);
        
            //set request headers
            request.Method = "POST";
            request.ContentType = "application/json";
            // ContentLength is the UTF-8 byte count, not the character count; it must match what
            // is written below or the request fails.
            request.ContentLength = bytes.Length;

            //stream the data to the request stream
            using (System.IO.Stream stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();
            }

            //get the response from the web service call
            using (System.Net.HttpWebResponse response =
                (System.Net.HttpWebResponse)request.GetResponse())
            {
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception(String.Format("Server error (HTTP {0}: {1}).",
                        response.StatusCode,
                        response.StatusDescription));

                //deserialize the json data to a WebServiceMessage object
                serializer = new DataContractJsonSerializer(typeof(WebServiceMessage));
                // This serializer has default settings, so dates in the response must use the
                // serializer's default JSON date form, not the format used for the request.
                WebServiceMessage result =
                    serializer.ReadObject(response.GetResponseStream()) as WebServiceMessage;
                return result;
            }
        }

        /// <summary>
        /// Fetches the viewer representation of a document for a catalog and culture; both strings
        /// are URL-encoded.
        /// </summary>
        public Document GetViewerDocument(Guid documentId,
                                          string catalogName,
                                          string culture)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            string address = Endpoint.Address?.ToString() + methodName +
                "?documentId=" + documentId.ToString() +
                "&catalogName=" + System.Net.WebUtility.UrlEncode(catalogName) +
                "&culture=" + System.Net.WebUtility.UrlEncode(culture);

            return this.WebGetRequest<Document>(address);
        }


        /// <summary>
        /// Returns the image bytes of one page of one file of a document as an open stream.
        /// </summary>
        public System.IO.Stream GetViewerDocumentImage(Guid documentId,
                                                       int fileIndex,
                                                       int pageIndex)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            string address = Endpoint.Address?.ToString() + methodName +
                "?documentId=" + documentId.ToString() +
                "&fileIndex=" + fileIndex.ToString() +
                "&pageIndex=" + pageIndex.ToString();

            // The caller owns the returned stream and must dispose it to release the underlying
            // HTTP response.
            return this.WebGetRequestStream(address);
        }

        /// <summary>
        /// Uses the same query as GetViewerDocumentImage; only the method name in the URL differs.
        /// </summary>
        public System.IO.Stream GetViewerDocumentThumbnail(Guid documentId,
                                                           int fileIndex,
                                                           int pageIndex)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            string address = Endpoint.Address?.ToString() + methodName +
                "?documentId=" + documentId.ToString() +
                "&fileIndex=" + fileIndex.ToString() +
                "&pageIndex=" + pageIndex.ToString();

            return this.WebGetRequestStream(address);
        }

        /// <summary>
        /// Returns the full-text regions of one page, deserialized straight into an array.
        /// </summary>
        public DocumentFilePageRegion[] GetViewerDocumentFullTextPageRegions(Guid documentId,
                                                                             int fileIndex,
                                                                             int pageIndex)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            string address = Endpoint.Address?.ToString() + methodName +
                "?documentId=" + documentId.ToString() +
                "&fileIndex=" + fileIndex.ToString() +
                "&pageIndex=" + pageIndex.ToString();

            return this.WebGetRequest<DocumentFilePageRegion[]>(address);
        }

        /// <summary>
        /// Generic GET helper; T must be a type DataContractJsonSerializer can read, such as a data
        /// contract or an array of one.
        /// </summary>
        private T WebGetRequest<T>(string uriString)
        {
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(uriString);

            using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
            {
                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                    throw new Exception(String.Format("Server error (HTTP {0}: {1}).",
                        response.StatusCode,
                        response.StatusDescription));
                DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(T));
                // A direct cast is used here rather than 'as', so it also works when T is an array
                // or a value type.
                T result = (T)deserializer.ReadObject(response.GetResponseStream());
                return result;
            }
        }

        private System.IO.Stream WebGetRequestStream(string uriString)
        {
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(uriString);

            // The response is deliberately not wrapped in a using block, because disposing it
            // would close the stream returned to the caller.
            System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
                throw new Exception(String.Format("Server error (HTTP {0}: {1}).",
                    response.StatusCode,
                    response.StatusDescription));
            System.IO.Stream result = response.GetResponseStream();
            return result;
        }
    }
}
