/*
 * Deletion-dialog payload that adds the LinkVM to the base permission flag, graph and notification
 * arguments; every value is fixed at construction.
 */
using Microsoft.Practices.Prism.Events;
using RalviVik.Silverlight.Controls4;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ShowLinkDeletionDlgEventArgs : ShowElementDeletionDlgEventArgs
	{
		private LinkVM linkVM;
		
		public ShowLinkDeletionDlgEventArgs(bool canDelete, LinkVM linkVM, GraphVM graphVM, 
			NotificationArgs notificationArgs) :
			base(canDelete, graphVM, notificationArgs)
		{
			this.linkVM = linkVM;
		}

		public LinkVM LinkVM
		{
			get
			{
				return linkVM;
			}
		}
	}
}
