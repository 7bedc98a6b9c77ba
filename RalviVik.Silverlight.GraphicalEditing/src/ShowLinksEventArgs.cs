/*
 * Empty payload for ShowLinksEvent; publishing the event is the whole message.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ShowLinksEventArgs
	{
		public ShowLinksEventArgs()
		{
		}
	}
}
