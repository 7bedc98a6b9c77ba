using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
	/// <summary>
	/// Holds information about the currenty resized node.
	/// </summary>
	public class ResizeInfo
	{
		private Point nodeCreationPoint;
		private Point resizeOffset;
		private FrameworkElement draggedResizeHandle;
		private double movePointX;
		private double movePointY;
		private NodeView nodeView;
		private NodeType nodeType;
		private double minWidth;
		private double minHeight;

		/// <summary>
		/// Used while a new node is being drawn: no handle is dragged, the offset is zero and both
		/// move points are -1. The given nodeType is set after the chained constructor, so it
		/// replaces any type taken from nodeView.Node.
		/// </summary>
		public ResizeInfo(NodeView nodeView, NodeType nodeType, Point nodeCreationPoint)
			: this(nodeView, nodeCreationPoint, -1, -1, null, new Point(0, 0))
		{
			this.nodeType = nodeType;
		}

		public ResizeInfo(NodeView nodeView, Point nodeCreationPoint, double movePointX, double movePointY, FrameworkElement draggedHandle, Point resizeOffset)
		{
			this.nodeView = nodeView;
			// A node view being drawn may not have a Node yet; then nodeType stays at its default
			// unless the other constructor sets it.
			if (nodeView.Node != null)
			{
				this.nodeType = nodeView.Node.NodeType;
			}
			this.nodeCreationPoint = nodeCreationPoint;
			this.movePointX = movePointX;
			this.movePointY = movePointY;
			this.draggedResizeHandle = draggedHandle;
			this.resizeOffset = resizeOffset;
			// The minimum size is read once, when resizing starts, so later changes to the
			// container's MinWidth or MinHeight are not seen by this instance.
			minWidth = nodeView.ResizableContainerPart.MinWidth;
			minHeight = nodeView.ResizableContainerPart.MinHeight;
		}

		/// <summary>
		/// The new node that is being drawn.
		/// </summary>
		public NodeView DrawnNodeView
		{
			get { return this.nodeView; }
			set { this.nodeView = value; }
		}

		/// <summary>
		/// The type of the new node that is being drawn.
		/// </summary>
		public NodeType DrawnNodeType
		{
			get { return this.nodeType; }
		}

		/// <summary>
		/// The minWidth of the node that is being drawn.
		/// </summary>
		public double DrawnNodeMinWidth
		{
			get { return this.minWidth; }
		}

		/// <summary>
		/// The minHeight of the node that is being drawn.
		/// </summary>
		public double DrawnNodeMinHeight
		{
			get { return this.minHeight; }
		}

		/// <summary>
		/// Null when the instance was made for drawing a new node.
		/// </summary>
		public FrameworkElement DraggedResizeHandle
		{
			get { return draggedResizeHandle; }
		}

		public Point NodeCreationPoint
		{
			get { return nodeCreationPoint; }
			set { nodeCreationPoint = value; }
		}

		/// <summary>
		/// The horizontal part of the position where the move/resize is
		/// taking place at each individual mouse move.
		/// </summary>
		public double MovePointX
		{
			get { return movePointX; }
			set { movePointX = value; }
		}

		/// <summary>
		/// The vertical part of the position where the move/resize is taking
		/// place at each individual mouse move.
		/// </summary>
		public double MovePointY
		{
			get { return movePointY; }
			set { movePointY = value; }
		}

		/// <summary>
		/// Stays (0, 0) for a newly drawn node unless set later.
		/// </summary>
		public Point ResizeOffset
		{
			get { return resizeOffset; }
			set { resizeOffset = value; }
		}
	}
}
