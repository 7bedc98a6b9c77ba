/*
 * Prism aggregator event whose subscribers receive ShowNodeDeletionDlgEventArgs.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ShowNodeDeletionDlgEvent : CompositePresentationEvent<ShowNodeDeletionDlgEventArgs>
	{
	}
}
