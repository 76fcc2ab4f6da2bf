/*
 * An endpoint behavior that, when applied to a client endpoint, builds one
 * HttpHeaderMessageInspector in its constructor from the given header dictionary and adds it to
 * the client runtime's message inspectors. The binding, dispatch and validation hooks do nothing.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace XFlowBusWebServiceClientLibrary.XFlowBusWebService
{
    public class AddHttpHeaderMessageEndpointBehavior : IEndpointBehavior
    {
        #region Attributes

        private IClientMessageInspector _httpHeaderMessageInspector;

        #endregion

        #region Properties

        public Dictionary<string, string> Headers;

        #endregion

        #region Constructors

        public AddHttpHeaderMessageEndpointBehavior(Dictionary<string, string> headers)
        {
            Headers = headers;
            // The inspector is built only here, so every client runtime this behavior is applied
            // to receives this same instance.
            _httpHeaderMessageInspector = new HttpHeaderMessageInspector(headers);
        }

        #endregion

        #region IEndpointBehavior members

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.ClientMessageInspectors.Add(_httpHeaderMessageInspector);
        }

        /// <summary>
        /// Left empty because the behavior only acts on the client side.
        /// </summary>
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }

        public void Validate(ServiceEndpoint endpoint) { }

        #endregion
    }
}
