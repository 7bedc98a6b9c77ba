using System;
using System.Windows;

namespace RalviVik.Silverlight.GraphicalEditing4
{
	/// <summary>
	/// Holds information about a resize drag move.
	/// </summary>
	public class ResizeInfo
	{
		private Point nodeCreationPoint;
		private Point resizeOffset;
		private FrameworkElement draggedResizeHandle;
		private double movePointX;
		private double movePointY;
		private NodeView nodeView;

		/// <summary>
		/// The type of the node which is dragged and resized through the ResizeHandles.
		/// </summary>
		private NodeType nodeType;
		private double minWidth;
		private double minHeight;
		private Rect containerRect;
		private double maxWidth;

		/// <summary>
		/// For initially creating a node VM with different controls than ResizeHandles.
		/// </summary>
		public ResizeInfo(NodeView nodeView, NodeType nodeType, Point nodeCreationPoint)
			: this(nodeView, nodeCreationPoint, -1.0, -1.0, null, new Point(0, 0))
		{
			// The delegated constructor reads the node type from nodeView.Node, which is null
			// while a node is being created, so the type passed in is set here.
			this.nodeType = nodeType;
			// The delegated constructor already sets this; repeating it keeps the shape check free
			// of a width limit until a rule narrows it.
			MaxWidth = Double.PositiveInfinity;
		}

		/// <summary>
		/// For initially creating a node VM with ResizeHandles.
		/// </summary>
		public ResizeInfo(NodeView nodeView,
		                  Point nodeCreationPoint,
		                  double movePointX,
		                  double movePointY,
		                  FrameworkElement draggedHandle,
		                  Point resizeOffset)
		{
			this.nodeView = nodeView;
			// A view that has no node yet leaves nodeType unset; the first constructor fills it in
			// afterwards.
			if (nodeView.Node != null)
			{
				nodeType = nodeView.Node.Node.Type;
			}
			this.nodeCreationPoint = nodeCreationPoint;
			this.movePointX = movePointX;
			this.movePointY = movePointY;
			this.draggedResizeHandle = draggedHandle;
			this.resizeOffset = resizeOffset;

			// Minimum sizes are taken once from the resizable part when the drag starts, so later
			// changes to that part do not affect this drag.
			minWidth = nodeView.ResizableContainerPart.MinWidth;
			minHeight = nodeView.ResizableContainerPart.MinHeight;
			MaxWidth = Double.PositiveInfinity;
		}

		/// <summary>
		/// The maximum horizontal extension of the dragged node. Usually all values are positive but should be initially Double.PositiveInfinity.
		/// See the rule IfNodeResizesTooBigThenShrink
		/// </summary>
		public double MaxWidth
		{
			get { return maxWidth; }
			set { maxWidth = value; }
		}

		/// <summary>
		/// The boundings of the containers relative to the graph canvas.
		/// See the rule IfNodeResizesTooBigThenShrink
		/// </summary>
		public Rect ContainerRect
		{
			get { return containerRect; }
			set { containerRect = value; }
		}

		public NodeView DrawnNodeView
		{
			get { return nodeView; }
			set { nodeView = value; }
		}

		public NodeType DrawnNodeType
		{
			get { return nodeType; }
		}

		public double DrawnNodeMinWidth
		{
			get { return minWidth; }
		}

		public double DrawnNodeMinHeight
		{
			get { return minHeight; }
		}

		public FrameworkElement DraggedResizeHandle
		{
			get { return draggedResizeHandle; }
		}

		/// <summary>
		/// Canvas point where the node is placed when created; it can be reset while the drag goes
		/// on.
		/// </summary>
		public Point NodeCreationPoint
		{
			set { this.nodeCreationPoint = value; }
			get { return nodeCreationPoint; }
		}

		public double MovePointX
		{
			set { this.movePointX = value; }
			get { return movePointX; }
		}

		public double MovePointY
		{
			set { this.movePointY = value; }
			get { return movePointY; }
		}

		public Point ResizeOffset
		{
			set { this.resizeOffset = value; }
			get { return resizeOffset; }
		}
	}
}
