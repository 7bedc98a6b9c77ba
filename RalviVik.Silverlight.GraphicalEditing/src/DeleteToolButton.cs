/*
 * Tool button that ToolButton's click handler maps to the Delete tool.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class DeleteToolButton : FunctionToolButton
	{
		public DeleteToolButton()
		{
		}

	}
}
