/*
 * Exception signalling that a legacy runtime was detected; it also carries a public handler field
 * through which RaiseServiceInstanceChangedEvent passes a new ISmartConnectService to subscribers.
 */
using System;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract.Exceptions
{
    public class LegacyRuntimeDetectedException : Exception
    {
        public EventHandler<UpdatedServiceInstanceEventArgs> ServiceInstanceChanged;
        public void RaiseServiceInstanceChangedEvent(ISmartConnectService serviceInstance)
        {
            // Copying the field to a local before the null check means an unsubscribe between
            // check and call cannot cause a null invocation.
            EventHandler<UpdatedServiceInstanceEventArgs> serviceInstanceChanged = ServiceInstanceChanged;
            if (serviceInstanceChanged != null)
            {
                serviceInstanceChanged(this,new UpdatedServiceInstanceEventArgs(serviceInstance));
            }
        }

        public LegacyRuntimeDetectedException(string message)
            : base(message)
        {
        }
    }
}
