/*
 * Start and end payloads for starting a SmartConnect configuration: the start holds the start time
 * and the SmartConnectType, the end the resulting configuration and finish time.
 */
using System;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class SmartConnectConfigurationStartingEventArgs
    {
        public DateTime LoadingStartTime { get; set; }

        public SmartConnectType SCType { get; set; }
    }

    public class SmartConnectConfigurationStartedEventArgs
    {
        public DateTime LoadingFinishTime { get; set; }
        public SmartConnectConfiguration Configuration { get; set; }
    }
}
