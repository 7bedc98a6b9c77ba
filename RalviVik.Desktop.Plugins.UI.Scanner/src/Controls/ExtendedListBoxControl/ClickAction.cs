/*
 * Choices for how a list box click treats an existing selection.
 */
using System.Windows;
using System.Windows.Controls;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Controls.ExtendedListBoxControl
{
	public enum ClickAction
	{
		KeepSelectionIfItemSelected,
		OverrideSelection,
	}
}
