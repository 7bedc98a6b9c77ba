/*
 * A LinkView subclass whose LinkVM constructor chains to the parameterless one, setting the
 * default style key before Link.
 */
using System.Windows.Controls;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
	public class SmartConnectionView : LinkView
	{
		public SmartConnectionView() { this.DefaultStyleKey = typeof(SmartConnectionView); }
		public SmartConnectionView(LinkVM linkVM) : this() { this.Link = linkVM; }
	}
}
