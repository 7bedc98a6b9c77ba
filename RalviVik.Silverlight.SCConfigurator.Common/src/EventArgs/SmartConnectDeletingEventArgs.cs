/*
 * Payload naming the configuration to delete by its Guid.
 */
using System;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class SmartConnectDeletingEventArgs
    {
        public Guid ConfigID { get; set; }
    }
}
