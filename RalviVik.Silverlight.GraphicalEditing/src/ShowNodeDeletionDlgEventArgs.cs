/*
 * Deletion-dialog payload that adds the NodeVM to the base permission flag, graph and notification
 * arguments; every value is fixed at construction.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ShowNodeDeletionDlgEventArgs : ShowElementDeletionDlgEventArgs
	{
		private NodeVM nodeVM;

		public ShowNodeDeletionDlgEventArgs(bool canDelete, NodeVM nodeVM, GraphVM graphVM, NotificationArgs notificationArgs) :
			base(canDelete, graphVM, notificationArgs)
		{
			this.nodeVM = nodeVM;
		}

		public NodeVM NodeVM
		{
			get
			{
				return nodeVM;
			}
		}
	}
}
