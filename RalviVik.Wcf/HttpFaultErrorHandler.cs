using System;
using System.Net;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace RalviVik.Wcf
{
    /// <summary>
    /// The service side of HttpFaultClientMessageInspector: an operation's error goes back as a plain-XML fault
    /// (HTTP 500), its DwStatusCode header naming the status that the client turns back into the exception
    /// (403 security, 401 unauthorized, 400 argument, 416 argument out of range, 408 timeout; else 500, the fault
    /// itself). A fault code without a namespace gets the binding's: plain XML cannot write it otherwise.
    /// </summary>
    public class HttpFaultErrorHandler : IErrorHandler, IEndpointBehavior
    {
        private readonly string codeNamespace;

        public HttpFaultErrorHandler(string codeNamespace)
        {
            this.codeNamespace = codeNamespace;
        }

        public bool HandleError(Exception error)
        {
            return false;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            // A reply another handler made (the web behaviour's 404) stays.
            if (fault != null && !fault.IsFault)
                return;
            var faultException = error as FaultException ?? new FaultException(new FaultReason(error.Message), new FaultCode("Receiver"));
            var messageFault = faultException.CreateMessageFault();
            // Mono gives FaultException(string) a code without a name, where .NET's is Sender.
            var code = messageFault.Code;
            if (string.IsNullOrEmpty(code.Namespace))
                messageFault = new QualifiedFault(messageFault, new FaultCode(string.IsNullOrEmpty(code.Name) ? "Sender" : code.Name, codeNamespace));
            fault = Message.CreateMessage(version, messageFault, faultException.Action);
            var response = new HttpResponseMessageProperty { StatusCode = HttpStatusCode.InternalServerError };
            response.Headers[HttpHeaders.DwStatusCode] = ((int)StatusCodeOf(error)).ToString();
            fault.Properties[HttpResponseMessageProperty.Name] = response;
        }

        private static HttpStatusCode StatusCodeOf(Exception error)
        {
            if (error is SecurityException)
                return HttpStatusCode.Forbidden;
            if (error is UnauthorizedAccessException)
                return HttpStatusCode.Unauthorized;
            if (error is ArgumentOutOfRangeException)
                return HttpStatusCode.RequestedRangeNotSatisfiable;
            if (error is ArgumentException)
                return HttpStatusCode.BadRequest;
            if (error is TimeoutException)
                return HttpStatusCode.RequestTimeout;
            return HttpStatusCode.InternalServerError;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.ChannelDispatcher.ErrorHandlers.Add(this);
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        /// <summary>
        /// The fault with another code; reason and detail as they were.
        /// </summary>
        private class QualifiedFault : MessageFault
        {
            private readonly MessageFault fault;
            private readonly FaultCode code;

            public QualifiedFault(MessageFault fault, FaultCode code)
            {
                this.fault = fault;
                this.code = code;
            }

            public override FaultCode Code
            {
                get { return code; }
            }

            public override bool HasDetail
            {
                get { return fault.HasDetail; }
            }

            public override FaultReason Reason
            {
                get { return fault.Reason; }
            }

            protected override void OnWriteDetailContents(System.Xml.XmlDictionaryWriter writer)
            {
                using (var reader = fault.GetReaderAtDetailContents())
                {
                    reader.MoveToContent();
                    writer.WriteNode(reader, false);
                }
            }
        }
    }
}
