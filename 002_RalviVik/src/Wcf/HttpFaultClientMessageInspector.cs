using System;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.Security;
using System.Net;
using System.ServiceModel;


namespace RalviVik.Wcf
{
    /// <summary>
    /// Turns HTTP status codes on replies into .NET exceptions after the reply arrives.
    /// </summary>
    public class HttpFaultClientMessageInspector : IClientMessageInspector
    {
        private ClientRuntime clientRuntime;

        public HttpFaultClientMessageInspector(ClientRuntime clientRuntime)
        {
            this.clientRuntime = clientRuntime;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            if (reply != null)
            {
                // A reply without HTTP response properties is left unchecked.
                object t = reply.Properties[HttpResponseMessageProperty.Name];
                HttpResponseMessageProperty httpProp = (HttpResponseMessageProperty)t;
                if (httpProp != null)
                {
                    bool wasFault = reply.IsFault;

                    // The service's own DwStatusCode header takes precedence over the transport
                    // status; an unparsable value falls back to the real HTTP status.
                    string dwStatusCodeHeader = httpProp.Headers[HttpHeaders.DwStatusCode];
                    int dwStatusCode;
                    if (dwStatusCodeHeader != null && int.TryParse(dwStatusCodeHeader, out dwStatusCode))
                    {
                        ThrowExceptionInCaseOfFault((HttpStatusCode)dwStatusCode, httpProp.StatusDescription, wasFault);
                    }
                    else
                    {
                        ThrowExceptionInCaseOfFault(httpProp.StatusCode, httpProp.StatusDescription, wasFault);
                    }
                }
            }
        }

        /// <summary>
        /// Success codes pass; known error codes map to matching exception types. Any other code
        /// throws CommunicationException only when the message is not already a fault, so WCF's own
        /// fault handling still runs.
        /// </summary>
        private void ThrowExceptionInCaseOfFault(HttpStatusCode httpStatusCode, string statusCodeDescription, bool isFault)
        {
            switch (httpStatusCode)
            {
                case HttpStatusCode.Continue:
                case HttpStatusCode.OK:
                case HttpStatusCode.Created:
                case HttpStatusCode.Accepted:
                    break;

                case HttpStatusCode.Forbidden:
                    throw new SecurityException(statusCodeDescription);

                case HttpStatusCode.Unauthorized:
                    throw new UnauthorizedAccessException(statusCodeDescription);
                case HttpStatusCode.BadRequest:
                    throw new ArgumentException(statusCodeDescription);
                case HttpStatusCode.RequestedRangeNotSatisfiable:
                    throw new ArgumentOutOfRangeException(statusCodeDescription);
                case HttpStatusCode.RequestTimeout:
                    throw new TimeoutException(statusCodeDescription);

                default:
                    if (!isFault)
                    {
                        throw new CommunicationException(statusCodeDescription);
                    }
                    break;
            }
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            return null;
        }
    }
}
