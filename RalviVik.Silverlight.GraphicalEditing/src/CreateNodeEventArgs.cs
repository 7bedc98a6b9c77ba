/*
 * Mutable payload describing a node to be created: target graph, node type, canvas position and
 * size, creation mode and animation, and the point the creation starts from. It is the payload
 * type of RunNodeCreationAnimation and NodeCreationAnimationCompleted, and NodeCreatedEventArgs
 * wraps it. Handlers can therefore adjust its values or set Cancel together with a CancelMessage.
 */
using Microsoft.Practices.Prism.Events;
using System.Windows; 

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class CreateNodeEventArgs
	{
		private GraphVM targetGraphVM;
		private NodeType nodeType;
		private double canvasLeft;
		private double canvasTop;
		private double width;
		private double height;
		private NodeCreationMode creationMode;
		private NodeCreationAnimationType creationAnimation;
		private bool cancel;
		private string cancelMessage;
		private Point creationOrigin;
		
		public CreateNodeEventArgs(GraphVM targetGraphVM, NodeType nodeType, 
			double canvasLeft, double canvasTop, double width, double height, double originLeft, double originTop,
			NodeCreationMode creationMode, NodeCreationAnimationType creationAnimation)
		{
			this.targetGraphVM = targetGraphVM;
			this.nodeType = nodeType;
			this.canvasLeft = canvasLeft;
			this.canvasTop = canvasTop;
			this.width = width;
			this.height = height;
			this.creationMode = creationMode;
			this.creationAnimation = creationAnimation;
			// A new request never starts cancelled, and CancelMessage stays null until a handler
			// sets it.
			this.cancel = false;
			// The origin arrives as two numbers and is stored as one Point; e.g. originLeft 40 and
			// originTop 25 give CreationOrigin (40, 25).
			creationOrigin = new Point(originLeft, originTop);  
		}

		public bool Cancel
		{
			get
			{
				return this.cancel;
			}
			set
			{
				this.cancel = value;
			}
		}

		public string CancelMessage
		{
			get
			{
				return this.cancelMessage;
			}
			set
			{
				this.cancelMessage = value;
			}
		}

		/// <summary>
		/// TargetGraphVM is the only value without a setter, so the target graph is fixed at
		/// construction.
		/// </summary>
		public GraphVM TargetGraphVM
		{
			get
			{
				return this.targetGraphVM;
			}
		}

		public NodeType NodeType
		{
			get
			{
				return this.nodeType;
			}
			set
			{
				this.nodeType = value;
			}
		}

		public double CanvasLeft
		{
			get
			{
				return this.canvasLeft;
			}
			set
			{
				this.canvasLeft = value;
			}
		}

		public double CanvasTop
		{
			get
			{
				return this.canvasTop;
			}
			set
			{
				this.canvasTop = value;
			}
		}

		public double Width
		{
			get
			{
				return this.width;
			}
			set
			{
				this.width = value;
			}
		}

		public double Height
		{
			get
			{
				return this.height;
			}
			set
			{
				this.height = value;
			}
		}

		public NodeCreationMode CreationMode
		{
			get
			{
				return creationMode;
			}
			set
			{
				this.creationMode = value;
			}
		}

		public NodeCreationAnimationType CreationAnimation
		{
			get
			{
				return this.creationAnimation;
			}
			set
			{
				this.creationAnimation = value;
			}
		}

		public Point CreationOrigin
		{
			get { return this.creationOrigin; }
			set { this.creationOrigin = value; }
		}
	}
}
