using System.Windows.Controls;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
	/// <summary>
	/// The node view a field or XML element shows as the end point of its incoming connections;
	/// it knows the expander and content presenter it sits in.
	/// </summary>
	public class ConnectionTargetView : NodeView
	{
		public ConnectionTargetView()
		{
			this.DefaultStyleKey = typeof(ConnectionTargetView);
		}

		public FieldExpander FieldExpander { get; set; }

		public ContentPresenter ContentPresenter { get; set; }

		public XmlElementExpander XmlElementExpander { get; set; }
	}
}
