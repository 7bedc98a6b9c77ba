/*
 * Carries only the time at which general profile loading started.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;

    public class GeneralProfilesLoadingEventArgs
    {
        public DateTime LoadingStartTime { get; set; }
    }
}
