using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;

namespace RalviVik.Wcf
{
    /// <summary>
    /// Web HTTP behaviour for JSON clients: replies are read by JsonOrXmlReplyFormatter, so a
    /// service answering in JSON or in XML is understood either way.
    /// </summary>
    public class WebHttpBehaviorWithJson : WebHttpBehavior
    {
        protected override IClientMessageFormatter GetReplyClientFormatter(OperationDescription operationDescription, ServiceEndpoint endpoint)
        {
            var format = DefaultOutgoingResponseFormat;
            DefaultOutgoingResponseFormat = WebMessageFormat.Json;
            var jsonFormatter = base.GetReplyClientFormatter(operationDescription, endpoint);
            DefaultOutgoingResponseFormat = WebMessageFormat.Xml;
            var xmlFormatter = base.GetReplyClientFormatter(operationDescription, endpoint);
            DefaultOutgoingResponseFormat = format;
            return new JsonOrXmlReplyFormatter(xmlFormatter, jsonFormatter);
        }
    }
}
