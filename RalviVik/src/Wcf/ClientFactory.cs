/*
 * Builds typed WCF client channels that send web-style messages to HTTP or HTTPS endpoints, in XML
 * or JSON. Every public method funnels into CreateClient, which picks the transport from the
 * address scheme and lifts the size limits. It then attaches a web endpoint behavior and an
 * authentication contract behavior before creating the channel. The behavior's UserInfo is
 * returned through the out parameter, and the factory closes when the returned channel closes.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.ServiceModel.Dispatcher;
using RalviVik.Wcf.Security;
using RalviVik.Security;

namespace RalviVik.Wcf
{
    public class ClientFactory
    {
        public static T CreateJsonClient<T>(string endpointAddress, out UserInfo userInfo)
        {
            return CreateClient<T>(endpointAddress, out userInfo, null, true);
        }

        public static T CreatePoxClient<T>(string endpointAddress)
        {
            UserInfo userInfo;
            return CreateClient<T>(endpointAddress, out userInfo, null, false);
        }

        public static T CreatePoxClient<T>(string endpointAddress, out UserInfo userInfo)
        {
            return CreateClient<T>(endpointAddress, out userInfo, null, false);
        }

        /// <summary>
        /// The public callers differ only in the json flag: each passes null for faulted and keeps
        /// the Buffered transfer mode.
        /// </summary>
        private static T CreateClient<T>(string endpointAddress, out UserInfo userInfo, EventHandler faulted, bool json, TransferMode transferMode = TransferMode.Buffered)
        {
            var uri = new Uri(endpointAddress);
            var isHttps = uri.Scheme == Uri.UriSchemeHttps;
            HttpsTransportBindingElement httpsBindingElement = null;
            HttpTransportBindingElement httpBindingElement = null;

            WebMessageEncodingBindingElement webEncodingBindingElement =
                           new WebMessageEncodingBindingElement();

            // HttpsTransportBindingElement derives from HttpTransportBindingElement, so the cast
            // gives both branches one type. The assignments inside leave exactly one of the two
            // locals non-null, and the block below uses that to decide which one to configure.
            var binding =
                new CustomBinding(
                    webEncodingBindingElement,
                    isHttps
                        ? (HttpTransportBindingElement) (httpsBindingElement = new HttpsTransportBindingElement {ManualAddressing = true})
                        : (httpBindingElement = new HttpTransportBindingElement { ManualAddressing = true}));
           if(httpBindingElement != null)
           {
               // Int32.MaxValue removes the receive and buffer limits, so large buffered replies
               // are accepted whole.
               httpBindingElement.MaxReceivedMessageSize = Int32.MaxValue;
               httpBindingElement.MaxBufferSize = Int32.MaxValue;
               httpBindingElement.TransferMode = transferMode;
           }
           else
           {
               httpsBindingElement.MaxReceivedMessageSize = Int32.MaxValue;
               httpsBindingElement.MaxBufferSize = Int32.MaxValue;
               httpsBindingElement.TransferMode = transferMode;
           }
            var factory = new ChannelFactory<T>(
                binding,
                new EndpointAddress(endpointAddress));
            var behavior = new SilverlightClientAuthenticationBehavior();
            var endpointBehavior = json
                                    ? new WebHttpBehaviorWithJson()
                                    : (WebHttpBehavior) new HttpEndpointBehaviorSL();
            if (json)
                endpointBehavior.DefaultOutgoingRequestFormat = WebMessageFormat.Json;
            else
                endpointBehavior.DefaultOutgoingRequestFormat = WebMessageFormat.Xml;
            endpointBehavior.FaultExceptionEnabled = true;
            factory.Endpoint.Behaviors.Add(endpointBehavior);
            factory.Endpoint.Contract.Behaviors.Add(behavior);
            // Hands back the behavior's own UserInfo object, which is read before the channel
            // makes any call.
            userInfo = behavior.UserInfo;
            T result = factory.CreateChannel(new EndpointAddress(endpointAddress));
            var communicationObject = (IClientChannel)result;
            // Ties the factory's lifetime to the channel: closing the returned proxy also closes
            // the factory, which the caller never holds.
            communicationObject.Closed += (sender, e) => factory.Close();
            if (faulted != null)
               communicationObject.Faulted += faulted;
            return result;
        }

    }
}
