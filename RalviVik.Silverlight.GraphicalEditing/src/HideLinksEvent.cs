/*
 * Prism aggregator event whose subscribers receive HideLinksEventArgs.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class HideLinksEvent : CompositePresentationEvent<HideLinksEventArgs>
	{
	}
}
