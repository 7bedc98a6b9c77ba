/*
 * Templated control with no behavior of its own; its look comes from the style keyed to
 * ErrorIndicator.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ErrorIndicator : Control
	{
		public ErrorIndicator()
		{
			this.DefaultStyleKey = typeof(ErrorIndicator);
		}
	}
}
