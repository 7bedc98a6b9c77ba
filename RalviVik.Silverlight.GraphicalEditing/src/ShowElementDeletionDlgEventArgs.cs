/*
 * Base payload for deletion-dialog events. It holds whether deletion is allowed, the GraphVM and
 * the NotificationArgs for the dialog, all read-only after construction; the link and node
 * subclasses add the element's VM.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ShowElementDeletionDlgEventArgs
	{
		private bool canDeleteElement;
		private GraphVM graphVM;
		private NotificationArgs notificationArgs;

		public ShowElementDeletionDlgEventArgs(bool canDeleteElement, GraphVM graphVM, 
			NotificationArgs notificationArgs)
		{
			this.canDeleteElement = canDeleteElement;
			this.graphVM = graphVM;
			this.notificationArgs = notificationArgs;
		}

		public bool CanDeleteElement
		{
			get
			{
				return canDeleteElement;
			}
		}

		public GraphVM GraphVM
		{
			get
			{
				return graphVM;
			}
		}

		public NotificationArgs NotificationArgs
		{
			get
			{
				return notificationArgs;
			}
		}
	}
}
