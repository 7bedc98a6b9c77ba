/*
 * Read-only payload that pairs an ElementView with a flag telling whether it is now focused; both
 * values are fixed at construction.
 */
using Microsoft.Practices.Prism.Events;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ElementFocusChangedEventArgs
	{
		private ElementView element;
		private bool focused;

		public ElementFocusChangedEventArgs(ElementView element, bool focused)
		{
			this.element = element;
			this.focused = focused;
		}

		public ElementView Element
		{
			get
			{
				return element;
			}
		}

		public bool Focused
		{
			get
			{
				return focused;
			}
		}
	}
}
