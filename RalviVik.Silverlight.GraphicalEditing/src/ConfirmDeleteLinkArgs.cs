/*
 * Delete-confirmation arguments for a link, adding its LinkVM and a callback that takes this type.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ConfirmDeleteLinkArgs : ConfirmDeleteElementArgs
	{
		public ConfirmDeleteLinkArgs()
		{
		}

		public LinkVM LinkVM
		{
			get;
			set;
		}

		public Action<ConfirmDeleteLinkArgs> Callback
		{
			get;
			set;
		}
	}
}
