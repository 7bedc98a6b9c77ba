/*
 * Creates settings service clients with auto-relogin on. It uses the NTLM HTTPS binding for the
 * https scheme (Uri.Scheme is lowercase) and the unsecured HTTP binding for any other scheme; the
 * overload without an address always throws.
 */
using RalviVik.Desktop.Plugins.Contract;
using RalviVik.WAFServices.Clients;
using System.ServiceModel;

namespace RalviVik.Desktop.Plugins.SmartConnect.Common
{
  internal class SettingsClientFactory : IServiceClientFactory<SettingsServiceClient>
  {
    public SettingsServiceClient CreateService(EndpointAddress endpointAddress)
    {
      if (endpointAddress.Uri.Scheme == "https")
        return new SettingsServiceClient(Definitions.GetHttpsBinding(), endpointAddress) { AutoRelog = true };
      return new SettingsServiceClient(Definitions.GetHttpBinding(false), endpointAddress) { AutoRelog = true };
    }

    public SettingsServiceClient CreateService()
    {
      throw new System.NotSupportedException("An endpoint address is required to create the settings service client.");
    }
  }
}
