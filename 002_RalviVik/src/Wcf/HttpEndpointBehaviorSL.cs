using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using RalviVik.Wcf.Binding;
using System.ServiceModel;
using System.ServiceModel.Web;
using RalviVik.Wcf.Faults;
using System.Windows.Browser;
using System.Json;

namespace RalviVik.Wcf
{
    public class HttpEndpointBehaviorSL : WebHttpBehavior
    {
        protected override void AddClientErrorInspector(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The inspector goes first in the list so status codes are mapped before later
            // inspectors see the reply.
            clientRuntime.MessageInspectors.Insert(0, new HttpFaultClientMessageInspector(clientRuntime));
            clientRuntime.MessageVersionNoneFaultsEnabled = true;
        }
    }
}
