/*
 * Delete-confirmation arguments for a node, adding its NodeVM and a callback that takes this type.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ConfirmDeleteNodeArgs : ConfirmDeleteElementArgs
	{
		public ConfirmDeleteNodeArgs()
		{
		}

		public NodeVM NodeVM
		{
			get;
			set;
		}

		public Action<ConfirmDeleteNodeArgs> Callback
		{
			get;
			set;
		}
	}
}
