// Stands in for the desktop service's services manager and config service (the desktop service is not in the tree): it
// names the address of each service it hosts, and gives a target system's web client settings page as
// <ServerUrl>/WebClient/<Organization>/Settings?p=<settings plug-in>.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using RalviVik.Desktop;
using RalviVik.Wcf;

namespace RalviVik.Jobs
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DesktopService : IServicesManager, IConfigService
    {
        private readonly Dictionary<string, string> urls = new Dictionary<string, string>();

        /// <summary>
        /// Opens the services manager and the config service under the base url (POX, as the desktop's clients reach them).
        /// </summary>
        public ServiceHost[] Open(string baseUrl)
        {
            var hosts = new List<ServiceHost>();
            foreach (var contract in new[] { typeof(IServicesManager), typeof(IConfigService) })
            {
                var url = new Uri(new Uri(baseUrl), contract.Name.Substring(1));
                urls[contract.Name.Substring(1)] = url.ToString();
                hosts.Add(HttpServiceHostFactory.Create(this, new[] { url }, "http://dev.vendor.example/desktopConfig", contract.FullName, false, null, false));
            }
            return hosts.ToArray();
        }

        public string RetrieveServiceUrl(string serviceName)
        {
            string url;
            return urls.TryGetValue(serviceName, out url) ? url : null;
        }

        public string GetWebClientSettingsUrl(string securityId, TargetSystemId targetSystemId, SettingsPlugin settingsPlugin)
        {
            return targetSystemId.ServerUrl.TrimEnd('/') + "/WebClient/" + Uri.EscapeDataString(targetSystemId.Organization) + "/Settings?p=" + settingsPlugin;
        }
    }
}
