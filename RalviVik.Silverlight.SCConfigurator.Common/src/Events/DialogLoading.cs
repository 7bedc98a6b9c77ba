/*
 * Generic Prism aggregator event carrying DialogLoadingArgs<T>; subscribers must use the same
 * header type T as the publisher.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.WAFServices.DataContracts.FileCabinet;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class DialogLoading<T> : CompositePresentationEvent<DialogLoadingArgs<T>> 
        where T : DialogHeader
    { }
}
