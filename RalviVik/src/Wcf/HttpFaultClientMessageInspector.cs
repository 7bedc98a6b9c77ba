/*
 * A client reply inspector that turns HTTP status codes and plain-XML fault bodies into .NET
 * exceptions. AfterReceiveReply first tries to read a 500 reply as a fault, then maps the status
 * code, and only after that throws the fault it read. A numeric DwStatusCode header takes
 * precedence over the real HTTP status. The stored ClientRuntime supplies the declared fault
 * contracts, and outgoing requests pass through unchanged.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.Security;
using System.Net;
using System.ServiceModel;
using System.Xml;


namespace RalviVik.Wcf
{
    public class HttpFaultClientMessageInspector : IClientMessageInspector
    {
        private const string NoneEnvelopeNamespace = "http://schemas.microsoft.com/ws/2005/05/envelope/none";
        private ClientRuntime clientRuntime;

        public HttpFaultClientMessageInspector(ClientRuntime clientRuntime)
        {
            this.clientRuntime = clientRuntime;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            if (reply != null)
            {
                HttpResponseMessageProperty httpProp = (HttpResponseMessageProperty)reply.Properties[HttpResponseMessageProperty.Name];
                if (httpProp != null)
                {
                    // A plain-XML fault that the runtime leaves unread (Mono's does) is read here, and thrown
                    // once the status codes have had their say.
                    FaultException fault = ReadPlainXmlFault(ref reply, httpProp);
                    // The flag keeps the status mapping from throwing a generic
                    // CommunicationException when a fault, already in the message or read here,
                    // will carry the real error.
                    bool wasFault = reply.IsFault || fault != null;

                    string dwStatusCodeHeader = httpProp.Headers[HttpHeaders.DwStatusCode];
                    int dwStatusCode;
                    // A missing or non-numeric header falls back to the real status, and a valid
                    // one wins over it: DwStatusCode 401 on a 200 reply still throws
                    // UnauthorizedAccessException.
                    if (dwStatusCodeHeader != null && int.TryParse(dwStatusCodeHeader, out dwStatusCode))
                    {
                        ThrowExceptionInCaseOfFault((HttpStatusCode)dwStatusCode, httpProp.StatusDescription, wasFault);
                    }
                    else
                    {
                        ThrowExceptionInCaseOfFault(httpProp.StatusCode, httpProp.StatusDescription, wasFault);
                    }
                    // This is reached only if the status mapping did not throw, so a specific
                    // status exception takes precedence over the fault read from the body.
                    if (fault != null)
                    {
                        throw fault;
                    }
                }
            }
        }

        /// <summary>
        /// Reads an HTTP 500 reply whose body is a plain-XML fault as WCF does: a FaultException&lt;T&gt; where
        /// an operation declares the detail's type, else a FaultException. Null for any other reply.
        /// </summary>
        private FaultException ReadPlainXmlFault(ref Message reply, HttpResponseMessageProperty httpProp)
        {
            // Replies that are already faults, empty, enveloped or not 500 are left to the runtime
            // and the status mapping.
            if (reply.IsFault || reply.IsEmpty || reply.Version != MessageVersion.None || httpProp.StatusCode != HttpStatusCode.InternalServerError)
            {
                return null;
            }
            // Reading a body consumes the message, so it is buffered and reply is swapped for a
            // fresh copy. The caller still receives a readable reply, and every later read uses
            // its own copy.
            MessageBuffer buffer = reply.CreateBufferedCopy(int.MaxValue);
            reply = buffer.CreateMessage();
            using (XmlDictionaryReader body = buffer.CreateMessage().GetReaderAtBodyContents())
            {
                // A first body element other than Fault in the envelope-none namespace means an
                // ordinary 500 body, so no exception is built.
                if (!body.IsStartElement("Fault", NoneEnvelopeNamespace))
                {
                    return null;
                }
            }
            MessageFault fault = MessageFault.CreateFault(buffer.CreateMessage(), int.MaxValue);
            if (fault.HasDetail)
            {
                XmlDictionaryReader detail = fault.GetReaderAtDetailContents();
                // The declared fault contracts of all operations are tried in order, and the first
                // one whose serializer recognises the detail's start element wins. If none
                // matches, the untyped FaultException below is returned.
                foreach (FaultContractInfo info in clientRuntime.Operations.SelectMany(o => o.FaultContractInfos))
                {
                    var serializer = new DataContractSerializer(info.Detail);
                    if (serializer.IsStartObject(detail))
                    {
                        // Builds FaultException<T> for the matched detail type by reflection,
                        // passing the deserialized detail, the reason, the code and the contract's
                        // action.
                        return (FaultException)Activator.CreateInstance(typeof(FaultException<>).MakeGenericType(info.Detail),
                            serializer.ReadObject(detail), fault.Reason, fault.Code, info.Action);
                    }
                }
            }
            return new FaultException(fault);
        }

        private void ThrowExceptionInCaseOfFault(HttpStatusCode httpStatusCode, string statusCodeDescription, bool isFault)
        {
            // Continue and the listed success codes pass, and five codes map to specific
            // exceptions. Any other code, such as 404 or 500, throws CommunicationException unless
            // a fault is present to report the error instead.
            switch (httpStatusCode)
            {
                case HttpStatusCode.Continue:
                case HttpStatusCode.OK:
                case HttpStatusCode.Created:
                case HttpStatusCode.Accepted:
                case HttpStatusCode.NonAuthoritativeInformation:
                case HttpStatusCode.NoContent:
                case HttpStatusCode.ResetContent:
                case HttpStatusCode.PartialContent:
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
