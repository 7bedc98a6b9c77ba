/*
 * Prism aggregator event whose payload is a standard NotifyCollectionChangedEventArgs.
 */
using Microsoft.Practices.Prism.Events;
using System.Collections.Specialized;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ExternalNodesChanged : CompositePresentationEvent<NotifyCollectionChangedEventArgs>
	{
	}
}
