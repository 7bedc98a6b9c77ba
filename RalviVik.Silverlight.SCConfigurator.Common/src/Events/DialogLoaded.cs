/*
 * Generic Prism aggregator event; each DialogHeader type T gives a separate event carrying
 * DialogLoadedArgs<T>.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.SCConfigurator.Common.EventArgs;
using RalviVik.WAFServices.DataContracts.FileCabinet;

namespace RalviVik.Silverlight.SCConfigurator.Common.Events
{
    public class DialogLoaded<T> : CompositePresentationEvent<DialogLoadedArgs<T>> 
        where T : DialogHeader
    { }
}
