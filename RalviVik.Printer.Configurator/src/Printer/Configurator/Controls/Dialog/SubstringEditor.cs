/*
 * Code-behind for a user control; its only code loads the XAML content.
 */
using RalviVik.Jobs.Config;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
	public partial class SubstringEditor : UserControl
	{
		public SubstringEditor()
		{
			InitializeComponent();
		}
	}
}
