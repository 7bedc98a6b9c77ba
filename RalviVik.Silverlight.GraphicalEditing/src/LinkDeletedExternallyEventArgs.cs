/*
 * Read-only payload carrying only the key of a link, typed as an untyped object.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class LinkDeletedExternallyEventArgs
	{
		private object key;

		public LinkDeletedExternallyEventArgs(object key)
		{
			this.key = key;
		}

		public object Key
		{
			get
			{
				return key;
			}
		}
	}
}
