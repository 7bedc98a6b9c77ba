/*
 * Event data carrying an ISmartConnectService instance, raised through
 * LegacyRuntimeDetectedException's ServiceInstanceChanged field.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    public class UpdatedServiceInstanceEventArgs : EventArgs
    {
        public ISmartConnectService ServiceInstance { get; private set; }

        public UpdatedServiceInstanceEventArgs(ISmartConnectService serviceInstance)
        {
            ServiceInstance = serviceInstance;
        }
    }
}
