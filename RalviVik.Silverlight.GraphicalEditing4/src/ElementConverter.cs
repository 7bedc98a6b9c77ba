/*
 * A value converter that builds a fresh view for a node or link view model, using the view type
 * named in that element's type definition.
 */
using System;
using System.Windows.Data;
using System.Windows.Controls;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Silverlight.GraphicalEditing4
{
	/// <summary>
	/// Converts an ElementVM (NodeVM or LinkVM) into the according ElementView.
	/// </summary>
	public class ElementConverter : IValueConverter
	{
		private GraphView graphView;

		public GraphView GraphView
		{
			get { return graphView; }
			set { graphView = value; }
		}

		/// <summary>
		/// Activator.CreateInstance needs a public parameterless constructor and makes a new object
		/// on every call; a created object that is not an ElementView, or a value of any other
		/// kind, yields null.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			ElementView elementView = null;
			if (value is NodeVM)
			{
				NodeVM nodeVM = value as NodeVM;
				NodeTypeDefinition nodeTypeDefinition = nodeVM.Node.Type.NodeTypeDefinition;
				elementView = Activator.CreateInstance(nodeTypeDefinition.ViewRuntimeType) as ElementView;
			}
			else if (value is LinkVM)
			{
				LinkVM linkVM = value as LinkVM;
				LinkTypeDefinition linkTypeDefinition = linkVM.Link.Type.LinkTypeDefinition;
				elementView = Activator.CreateInstance(linkTypeDefinition.ViewRuntimeType) as ElementView;
			}
			return elementView;
		}

		/// <summary>
		/// Only one-way conversion is supported; converting back throws.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
