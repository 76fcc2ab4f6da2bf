/*
 * Adds a fixed set of HTTP headers to each outgoing WCF client request by hooking into the client
 * message pipeline.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace XFlowBusWebServiceClientLibrary.XFlowBusWebService
{
    public class HttpHeaderMessageInspector : IClientMessageInspector
    {
        #region Attributes

        /// <summary>
        /// Held by reference, not copied, so the caller's later changes to this dictionary reach
        /// later requests.
        /// </summary>
        private Dictionary<string, string> _headers;

        #endregion

        #region Constructors

        public HttpHeaderMessageInspector(Dictionary<string, string> headers)
        {
            _headers = headers;
        }

        #endregion

        #region IClientMessageInspector members

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            HttpRequestMessageProperty httpRequestMessage;
            // Reuses an HTTP property already on the message so its headers are kept; otherwise
            // attaches a new one.
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out object property))
            {
                httpRequestMessage = (HttpRequestMessageProperty)property;
            }
            else
            {
                httpRequestMessage = new HttpRequestMessageProperty();
                request.Properties.Add(HttpRequestMessageProperty.Name, httpRequestMessage);
            }
            foreach (KeyValuePair<string, string> header in _headers)
            {
                // The indexer overwrites any same-named header instead of duplicating it.
                httpRequestMessage.Headers[header.Key] = header.Value;
            }
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState) { }

        #endregion
    }
}
