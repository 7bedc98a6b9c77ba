/*
 * A ZoneView subclass whose constructors all chain to the parameterless one, so DefaultStyleKey is
 * set to this type before the creation-animation flag, Node or GraphView is assigned.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RalviVik.Silverlight.Controls4;
using RalviVik.Silverlight.GraphicalEditing4;

namespace RalviVik.Printer.Configurator.Controls
{
	public class ItemZoneView : ZoneView
	{
		public ItemZoneView() 
		{
			this.DefaultStyleKey = typeof(ItemZoneView);
		}
		public ItemZoneView(bool useAsCreationAnimation)
			: this() 
		{
			UseAsCreationAnimation = useAsCreationAnimation;
		}
		public ItemZoneView(NodeVM node) 
			: this() 
		{
			this.Node = node;
		}
		/// <summary>
		/// Chains through the node constructor, so Node is set before GraphView.
		/// </summary>
		public ItemZoneView(NodeVM node, GraphView graphView)
			: this(node)
		{
			this.GraphView = graphView;
		}
	}
}
