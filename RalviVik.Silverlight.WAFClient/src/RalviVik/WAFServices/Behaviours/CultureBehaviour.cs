/*
 * Attaches an endpoint behaviour to a WCF client that also acts as its message inspector. Before
 * every outgoing request, the inspector sets the HTTP Accept-Language header to the current UI
 * culture's name. The other interface members are left empty.
 */
using System.Globalization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace RalviVik.WAFServices.Behaviours
{
    // Missing from the tree, written from its caller (WAFService): a WAF client sends the UI culture
    // of the plug-in with every request, so the services answer in the user's language.
    public static class CultureBehaviourExtensions
    {
        public static void ApplyCultureBehaviour<TChannel>(this ClientBase<TChannel> client) where TChannel : class
        {
            client.Endpoint.EndpointBehaviors.Add(new CultureBehaviour());
        }
    }

    public class CultureBehaviour : IEndpointBehavior, IClientMessageInspector
    {
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The same instance serves as both the behaviour and the inspector, so every request
            // on this endpoint passes through BeforeSendRequest.
            clientRuntime.MessageInspectors.Add(this);
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            object property;
            HttpRequestMessageProperty httpRequest;
            // An HTTP property already on the message is reused so its other headers are kept;
            // otherwise a new one is added.
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out property))
                httpRequest = (HttpRequestMessageProperty)property;
            else
                request.Properties.Add(HttpRequestMessageProperty.Name, httpRequest = new HttpRequestMessageProperty());

            // For example, with a UI culture of de-DE the header is sent as de-DE.
            httpRequest.Headers["Accept-Language"] = CultureInfo.CurrentUICulture.Name;
            // No correlation state is needed, because AfterReceiveReply ignores replies.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState) { }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }

        public void Validate(ServiceEndpoint endpoint) { }
    }
}
