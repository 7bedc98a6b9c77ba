/*
 * Carries only the time at which file cabinet header loading started.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;

    public class FileCabinetHeadersLoadingEventArgs
    {
        public DateTime LoadingStartedTime { get; set; }
    }
}
