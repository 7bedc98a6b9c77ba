/*
 * Prism aggregator event whose subscribers receive ElementFocusChangedEventArgs.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ElementFocusChangedEvent : CompositePresentationEvent<ElementFocusChangedEventArgs>
	{
	}
}
