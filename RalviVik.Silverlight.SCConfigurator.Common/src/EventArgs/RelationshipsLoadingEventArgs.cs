/*
 * Carries only the start time of a relationships loading event.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;

    using RalviVik.WAFServices.DataContracts.FileCabinet;

    public class RelationshipsLoadingEventArgs
    {
        public DateTime LoadingStartTime { get; set; }
    }
}
