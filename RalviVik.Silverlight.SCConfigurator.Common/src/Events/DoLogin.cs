/*
 * Prism aggregator event whose payload is a DoLoginEventArgs instance.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class DoLogin : CompositePresentationEvent<DoLoginEventArgs> { }
}
