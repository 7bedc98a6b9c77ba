/*
 * Prism aggregator event that delivers a FileCabinetHeadersLoadedEventArgs payload when it is
 * published.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class FileCabinetHeadersLoaded : CompositePresentationEvent<FileCabinetHeadersLoadedEventArgs>
    { }
}
