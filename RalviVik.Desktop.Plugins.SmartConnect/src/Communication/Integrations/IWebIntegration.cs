/*
 * Contract for running a web integration with a SmartConnect configuration and the field results
 * keyed by string.
 */
using RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.Collections.Generic;

namespace RalviVik.Desktop.Plugins.SmartConnect.Communication.Integrations
{
    public interface IWebIntegration
    {
        void Run(SmartConnectConfiguration config, Dictionary<string, FieldResult> fieldValues);
    }
}
