/*
 * Prism aggregator event publishing loaded user headers and the time loading finished.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class UserHeadersLoaded : CompositePresentationEvent<UserHeadersLoadedEventArgs> { }
}
