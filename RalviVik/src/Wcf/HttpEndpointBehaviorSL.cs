using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.ServiceModel.Web;
using RalviVik.Wcf.Faults;

namespace RalviVik.Wcf
{
    public class HttpEndpointBehaviorSL : WebHttpBehavior
    {
        protected override void AddClientErrorInspector(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The inspector goes first in the list so status codes are mapped before later
            // inspectors see the reply.
            clientRuntime.MessageInspectors.Insert(0, new HttpFaultClientMessageInspector(clientRuntime));
            // Mono's WCF has no setter for this (NotImplementedException); there the inspector
            // above still maps the status codes, and reads the fault itself.
            try { clientRuntime.MessageVersionNoneFaultsEnabled = true; } catch (System.NotImplementedException) { }
        }
    }
}
