/*
 * ToolButton subclass with no added behavior, serving as the base of DeleteToolButton.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class FunctionToolButton : ToolButton
	{
		public FunctionToolButton()
		{
		}

	}
}
