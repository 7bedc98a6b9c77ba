/*
 * Payloads around SmartConnect loads: a header-load start with its time, and a configuration load
 * whose start names the configuration Guid and whose end returns the loaded configuration and
 * finish time.
 */
using System;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class SmartConnectHeadersLoadingEventArgs
    {
        public DateTime LoadingStartedTime { get; set; }
    }

    public class SmartConnectLoadingEventArgs
    {
        public Guid LoadingConfigurationGuid { get; set; }

        public DateTime LoadingStartedTime { get; set; }
    }

    public class SmartConnectLoadedEventArgs
    {
        public SmartConnectConfiguration LoadedConfiguration { get; set; }

        public DateTime LoadedFinishedTime { get; set; }
    }
}
