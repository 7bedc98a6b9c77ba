/*
 * Generic factory that creates a service client, either for a given WCF endpoint address or
 * without one.
 */
using System.ServiceModel;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
    public interface IServiceClientFactory<ServiceClient>
    {
        ServiceClient CreateService(EndpointAddress endpointAddress);

        ServiceClient CreateService();
    }
}
