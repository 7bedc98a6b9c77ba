/*
 * Prism aggregator event publishing the dialog header collections held in
 * DialogHeadersLoadedEventArgs.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class DialogHeadersLoaded : CompositePresentationEvent<DialogHeadersLoadedEventArgs>
    { }
}
