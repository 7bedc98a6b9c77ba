/*
 * Empty payload for HideLinksEvent; publishing the event is the whole message.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class HideLinksEventArgs
	{
		public HideLinksEventArgs()
		{
		}
	}
}
