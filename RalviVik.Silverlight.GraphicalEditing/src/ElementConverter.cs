/*
 * Turns a node or link view model into a newly created view for one-way binding. The view class
 * comes from the element's type definition and is built through its parameterless constructor;
 * other values, or objects that are not ElementView, give null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Globalization;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class ElementConverter : System.Windows.Data.IValueConverter
	{
		private GraphView graphView;

		public GraphView GraphView
		{
			get { return graphView; }
			set { graphView = value; }
		}


		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			ElementView convertedValue = null;

			if (value is NodeVM)
			{
				NodeVM nodeViewModel = value as NodeVM;
				NodeTypeDefinition nodeTypeDefinition = nodeViewModel.NodeType.TypeDefinition;
				// A new view is created on every call, so bound items never share one view
				// instance.
				convertedValue = Activator.CreateInstance(nodeTypeDefinition.ViewRuntimeType) as ElementView;
			}
			else if (value is LinkVM)
			{
				LinkVM linkViewModel = value as LinkVM;
				LinkTypeDefinition linkTypeDefinition = linkViewModel.LinkType.TypeDefinition;
				convertedValue = Activator.CreateInstance(linkTypeDefinition.ViewRuntimeType) as ElementView;
			}

			return convertedValue;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
