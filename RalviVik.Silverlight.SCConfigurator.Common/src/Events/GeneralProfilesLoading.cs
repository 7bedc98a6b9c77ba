/*
 * Prism aggregator event that hands a GeneralProfilesLoadingEventArgs payload to its subscribers.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class GeneralProfilesLoading : CompositePresentationEvent<GeneralProfilesLoadingEventArgs> { }
}
