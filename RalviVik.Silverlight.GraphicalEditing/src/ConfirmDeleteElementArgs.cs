/*
 * Abstract base for delete-confirmation arguments. Auto-properties for INotificationMessageArgs
 * and INotificationArgs hold the dialog texts, title, window, tag and results, plus the GraphVM
 * involved. The link and node subclasses add the element's VM and a callback typed to themselves.
 */
using System;
using System.Windows.Controls;
using RalviVik.Silverlight.Common;
using System.Windows;
using RalviVik.Silverlight.Controls4; 

namespace RalviVik.Silverlight.GraphicalEditing
{
	public abstract class ConfirmDeleteElementArgs : INotificationMessageArgs, INotificationArgs
	{
		public ConfirmDeleteElementArgs()
		{
		}

		#region INotificationMessageArgs Members

		public string Message
		{
			get;
			set;
		}

		public GraphVM GraphVM
		{
			get;
			set;
		}

		#endregion

		#region INotificationArgs Members

		public NotificationWindowButtonType DialogResult
		{
			get;
			set;
		}

		public string MainText
		{
			get;
			set;
		}

		public MessageBoxResult MessageResult
		{
			get;
			set;
		}

		public string SecondaryText
		{
			get;
			set;
		}

		public Object Tag
		{
			get;
			set;
		}

		public string Title
		{
			get;
			set;
		}

		public ChildWindow Window
		{
			get;
			set;
		}

		#endregion
	}
}
