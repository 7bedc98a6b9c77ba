/*
 * Presents a graph Node to the view. It forwards the node's property notifications under the names
 * the view binds to, converts between node and canvas coordinates, and exposes resize handle
 * visibility per edge and corner. Link queries go to GraphVM, and the append-child command goes to
 * the node. Both constructors link node and view model in both directions. Only the two-argument
 * constructor creates AppendChildCommand and subscribes to the node, and the CanvasLeft and Width
 * setters expect that command to exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using RalviVik.WAFServices.DataContracts.Common;
using GalaSoft.MvvmLight.Command;

namespace RalviVik.Silverlight.GraphicalEditing4
{
	public class NodeVM : ElementVM
	{
		/// <summary>
		/// This constructor leaves AppendChildCommand null and attaches no node handler.
		/// </summary>
		public NodeVM(Node node)
		{
			this.node = node;
			node.nodeVM = this;
		}
		
		public NodeVM(Node node, GraphVM graphVM) : base(graphVM)
		{
			GraphVM = graphVM;
			this.node = node;
			node.nodeVM = this;

			// CanExecute defers to the node's CanAppendChild. The CanvasLeft and Width setters and
			// child add/remove re-query it.
			AppendChildCommand = new RelayCommand(OnAppendChild, CanAppendChild);

			AttachEventHandlers();
		}
		
		/// <summary>
		/// Removes the node subscription when the view model is finalized.
		/// </summary>
		~NodeVM()
		{
			DetachEventHandlers();
		}

		public virtual void AttachEventHandlers()
		{
			if(node != null)
			{
				node.PropertyChanged += node_PropertyChanged;
			}
		}
		
		public virtual void DetachEventHandlers()
		{
			if(node != null)
			{
				node.PropertyChanged -= node_PropertyChanged;
			}
		}

		/// <summary>
		/// Position and size changes first recompute the node's Right or Bottom, unless the node
		/// reports auto layout in progress. They are then re-raised, with Left and Top becoming
		/// CanvasLeft and CanvasTop. Other listed names pass through unchanged; unlisted names
		/// raise nothing.
		/// </summary>
		private void node_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch(e.PropertyName)
			{
				case "Width":
					if(!Node.AutoLayoutInProgress)
					{
						Node.UpdateRight();
					}
					RaisePropertyChanged("Width");
					return;
				
				case "Height":
					if(!Node.AutoLayoutInProgress)
					{
						Node.UpdateBottom();
					}
					RaisePropertyChanged("Height");
					return;

				case "Left":
					if(!Node.AutoLayoutInProgress)
					{
						Node.UpdateRight();
					}
					RaisePropertyChanged("CanvasLeft");
					return;
				
				case "Top":
					if(!Node.AutoLayoutInProgress)
					{
						Node.UpdateBottom();
					}
					RaisePropertyChanged("CanvasTop");
					return;

				case "ImageData":
					RaisePropertyChanged("ImageData");
					return;
				
				case "Text":
					RaisePropertyChanged("Text");
					return;

				case "Name":
					RaisePropertyChanged("Name");
					return;
				
				case "Description":
					RaisePropertyChanged("Description");
					return;
				
				case "IsEnabled":
					RaisePropertyChanged("IsEnabled");
					return;

				case "StartAnchorIndicatorBackground":
					RaisePropertyChanged("StartAnchorIndicatorBackground");
					return;
				
				case "StartAnchorIndicatorForeground":
					RaisePropertyChanged("StartAnchorIndicatorForeground");
					return;
				
				case "StartAnchorIndicatorNumber":
					RaisePropertyChanged("StartAnchorIndicatorNumber");
					return;

				case "StartAnchorIndicatorTooltip":
					RaisePropertyChanged("StartAnchorIndicatorTooltip");
					return;

				case "EndAnchorIndicatorBackground":
					RaisePropertyChanged("EndAnchorIndicatorBackground");
					return;
				
				case "EndAnchorIndicatorForeground":
					RaisePropertyChanged("EndAnchorIndicatorForeground");
					return;
				
				case "EndAnchorIndicatorNumber":
					RaisePropertyChanged("EndAnchorIndicatorNumber");
					return;

				case "EndAnchorIndicatorTooltip":
					RaisePropertyChanged("EndAnchorIndicatorTooltip");
					return;
			}
		}
		
		private Node node;
		
		public bool AutoLayoutInProgress{ get; set; }
		
		/// <summary>
		/// The clone shares the same Node. Its constructor sets node.nodeVM to the clone, so the
		/// node then points to the clone, not the original.
		/// </summary>
		public override ElementVM Clone()
		{
			NodeVM clone = new NodeVM(this.Node, this.GraphVM){ GraphVM = this.GraphVM };
			return clone;
		}
		
		public Node Node
		{
			get
			{
				return node;
			}
			set
			{
				// Handlers are swapped only when GraphVM is set, matching the two-argument
				// constructor that attaches them. The new node's nodeVM back-reference is not
				// changed here.
				bool attached = GraphVM != null;
				if(attached)
				{
					DetachEventHandlers();
				}
				node = value;
				if(attached)
				{
					AttachEventHandlers();
				}
				RaisePropertyChanged("Node");
			}
		}

		/// <summary>
		/// Connected outranks Connecting: a connected node reports Connected even while
		/// IsConnecting is true.
		/// </summary>
		public ConnectionState ConnectionState
		{
			get
			{
				ConnectionState connectionState = ConnectionState.Unconnected;
				
				if(IsConnecting)
				{
					connectionState = ConnectionState.Connecting;
				}

				if(Node != null && Node.IsConnected)
				{
					connectionState = ConnectionState.Connected;
				}
					
				return connectionState;
			}
		}

		private bool isConnecting;
		
		public bool IsConnecting
		{
			get
			{
				return isConnecting;
			}
			set
			{
				// Setting the current value raises nothing.
				if(value != isConnecting)
				{
					isConnecting = value;
					RaisePropertyChanged("ConnectionState");
				}
			}
		}
		
		public bool IsSelectable
		{
			get
			{
				return Node.Type.NodeTypeDefinition.IsSelectable;
			}
		}
		
		public bool IsEnabled
		{
			get
			{
				return Node.IsEnabled;
			}
			set
			{
				if(Node.IsEnabled != value)
				{
					Node.IsEnabled = value;
					RaisePropertyChanged("IsEnabled");
				}
			}
		}

		/// <summary>
		/// Every edge is resizable by default; subclasses narrow this, and the eight visibility
		/// properties below read it.
		/// </summary>
		public virtual bool IsResizable(OrthogonalDirection direction)
		{
			return true;
		}
		
		public void RaiseConnectionStateChanged()
		{
			RaisePropertyChanged("ConnectionState");
		}
		
		public string Text
		{
			get
			{
				return Node.Text;
			}
			set
			{
				if(Node.Text != value)
				{
					Node.Text = value;
					RaisePropertyChanged("Text");
				}
			}
		}
		
		public string Name
		{
			get
			{
				return Node.Name;
			}
			set
			{
				if(Node.Name != value)
				{
					Node.Name = value;
					RaisePropertyChanged("Name");
				}
			}
		}
		
		public string Description
		{
			get
			{
				return Node.Description;
			}
			set
			{
				if(Node.Description != value)
				{
					Node.Description = value;
					RaisePropertyChanged("Description");
				}
			}
		}

		/// <summary>
		/// Always true. RaiseLayoutChanged raises a change for this name so that bindings on it
		/// re-evaluate.
		/// </summary>
		public bool Layout
		{
			get
			{
				return true;
			}
		}

		public void RaiseWidthChanged()
		{
			RaisePropertyChanged("Width");
		}
		
		public virtual void RaiseLayoutChanged()
		{
			RaisePropertyChanged("Layout");
		}
		
		/// <summary>
		/// Canvas left is node Left plus the type's PositionOffsetX plus the width of the anchor
		/// area GraphVM reports for the node. For example, Left 100, offset 5 and anchor width 10
		/// give 115. It is 0 when GraphVM or the node is missing.
		/// </summary>
		public virtual double CanvasLeft
		{
			get
			{
				double canvasLeft = 0;
				if(GraphVM != null && node != null)
				{
					canvasLeft = node.Left + node.Type.NodeTypeDefinition.PositionOffsetX;

					Area anchorPoints = GraphVM.Graph.GetAnchorPoint(Node);
					canvasLeft +=  anchorPoints.Width;
				}
				return canvasLeft;
			}
			set
			{
				// Inverts the getter: 115 - 5 - 10 gives Left 100. Unlike the getter, it does not
				// check GraphVM.
				if(node != null)
				{
					double newLeft = value - node.Type.NodeTypeDefinition.PositionOffsetX;

					Area anchorPoint = GraphVM.Graph.GetAnchorPoint(Node);
					newLeft -= anchorPoint.Width;
				
					node.Left = newLeft;
					
					AppendChildCommand.RaiseCanExecuteChanged();
				}
			}
		}
		
		/// <summary>
		/// The vertical counterpart of CanvasLeft, using PositionOffsetY and the anchor area's
		/// Height.
		/// </summary>
		public virtual double CanvasTop
		{
			get
			{
				double canvasTop = 0;
				if(GraphVM != null && node != null)
				{
					canvasTop = node.Top + node.Type.NodeTypeDefinition.PositionOffsetY;

					Area anchorPoints = GraphVM.Graph.GetAnchorPoint(Node);
					canvasTop += anchorPoints.Height;
				}
				return canvasTop;
			}
			set
			{
				if(node != null)
				{
					double newTop = value - node.Type.NodeTypeDefinition.PositionOffsetY;

					Area anchorPoint = GraphVM.Graph.GetAnchorPoint(Node);
					newTop  -= anchorPoint.Height;
					
					node.Top = newTop;
				}
			}
		}

		public virtual double GetMinHeight()
		{
			return Node.Type.NodeTypeDefinition.MinHeight;
		}
		
		public virtual double GetMinWidth()
		{
			return Node.Type.NodeTypeDefinition.MinWidth;
		}
		
		/// <summary>
		/// Unbounded by default; ColumnNodeVM limits it through its table.
		/// </summary>
		public virtual double GetMaxResizeWidth()
		{
			return Double.PositiveInfinity;
		}
		
		public virtual double Width
		{
			get
			{
				double width = 0;
				if(node != null)
				{
					width = Node.Width;
				}
				return width;
			}
			// Writes to the node only. The view hears of the change through node_PropertyChanged
			// when the node raises Width.
			set
			{
				if(node != null)
				{
					Node.Width = value;
					
					AppendChildCommand.RaiseCanExecuteChanged();
				}
			}
		}
		
		public virtual double Height
		{
			get
			{
				double height = 0;
				if(node != null)
				{
					height = Node.Height;
				}
				return height;	
			}
			set
			{
				if(node != null)
				{
					Node.Height = value;
				}
			}
		}
		
		public virtual double Bottom
		{
			get
			{
				return Node.Bottom;	
			}
		}
		
		public virtual double Right
		{
			get
			{
				return Node.Right;	
			}
		}

		public virtual byte[] ImageData
		{
			get
			{
				return Node.ImageData;
			}
		}
		
		public virtual SolidColorBrush StartAnchorIndicatorForeground
		{
			get
			{
				return Node.StartAnchorIndicatorForeground;
			}
		}
		
		public virtual SolidColorBrush StartAnchorIndicatorBackground
		{
			get
			{
				return Node.StartAnchorIndicatorBackground;
			}
		}

		public string StartAnchorIndicatorTooltip
		{
			get
			{
				return Node.StartAnchorIndicatorTooltip;
			}
		}
		
		public void RaiseAnchorIndicatorTooltipsChanged()
		{
			RaisePropertyChanged("StartAnchorIndicatorTooltip");
			RaisePropertyChanged("EndAnchorIndicatorTooltip");
		}

		public string StartAnchorIndicatorNumber
		{
			get
			{
				return Node.StartAnchorIndicatorNumber;
			}
		}
		
		public virtual SolidColorBrush EndAnchorIndicatorForeground
		{
			get
			{
				return Node.EndAnchorIndicatorForeground;
			}
		}
		
		public virtual SolidColorBrush EndAnchorIndicatorBackground
		{
			get
			{
				return Node.EndAnchorIndicatorBackground;
			}
		}

		public string EndAnchorIndicatorTooltip
		{
			get
			{
				return Node.EndAnchorIndicatorTooltip;
			}
		}
		
		public string EndAnchorIndicatorNumber
		{
			get
			{
				return Node.EndAnchorIndicatorNumber;
			}
		}

		public void RaiseImageDataPropertyChanged()
		{
			RaisePropertyChanged("ImageData");
		}

		/// <summary>
		/// These strings equal the visibility property names below, so the notifications match the
		/// bindings.
		/// </summary>
		public const string E_ResizeHandlePartVisibilityPropertyName = "E_ResizeHandlePartVisibility";
		public const string W_ResizeHandlePartVisibilityPropertyName = "W_ResizeHandlePartVisibility";
		public const string N_ResizeHandlePartVisibilityPropertyName = "N_ResizeHandlePartVisibility";
		public const string S_ResizeHandlePartVisibilityPropertyName = "S_ResizeHandlePartVisibility";
		public const string NW_ResizeHandlePartVisibilityPropertyName = "NW_ResizeHandlePartVisibility";
		public const string NE_ResizeHandlePartVisibilityPropertyName = "NE_ResizeHandlePartVisibility";
		public const string SE_ResizeHandlePartVisibilityPropertyName = "SE_ResizeHandlePartVisibility";
		public const string SW_ResizeHandlePartVisibilityPropertyName = "SW_ResizeHandlePartVisibility";

		/// <summary>
		/// Re-raises all eight so the view re-reads IsResizable, for example after a sibling is
		/// added or removed.
		/// </summary>
		public void RaiseResizeHandlePartVisibilitiesChanged()
		{
			RaisePropertyChanged(N_ResizeHandlePartVisibilityPropertyName);
			RaisePropertyChanged(S_ResizeHandlePartVisibilityPropertyName);
			RaisePropertyChanged(E_ResizeHandlePartVisibilityPropertyName);
			RaisePropertyChanged(W_ResizeHandlePartVisibilityPropertyName);
			RaisePropertyChanged(NE_ResizeHandlePartVisibilityPropertyName);
			RaisePropertyChanged(NW_ResizeHandlePartVisibilityPropertyName);
			RaisePropertyChanged(SE_ResizeHandlePartVisibilityPropertyName);
			RaisePropertyChanged(SW_ResizeHandlePartVisibilityPropertyName);
		}
		
		/// <summary>
		/// Null when no node is set.
		/// </summary>
		public override object Key
		{
			get
			{ 
				object key = null;
				if(node != null)
				{
					key = node.Key;
				}
				return key; 
			}
		}

		public Visibility E_ResizeHandlePartVisibility
		{
			get
			{
				return IsResizable(OrthogonalDirection.East) ? Visibility.Visible : Visibility.Collapsed;
			}
		}
		
		public Visibility W_ResizeHandlePartVisibility
		{
			get
			{
				return IsResizable(OrthogonalDirection.West) ? Visibility.Visible : Visibility.Collapsed;
			}
		}
		
		public Visibility N_ResizeHandlePartVisibility
		{
			get
			{
				return IsResizable(OrthogonalDirection.North) ? Visibility.Visible : Visibility.Collapsed;
			}
		}
		
		public Visibility S_ResizeHandlePartVisibility
		{
			get
			{
				return IsResizable(OrthogonalDirection.South) ? Visibility.Visible : Visibility.Collapsed;
			}
		}
		
		/// <summary>
		/// A corner shows only when both of its edges are resizable.
		/// </summary>
		public Visibility NW_ResizeHandlePartVisibility
		{
			get
			{
				return IsResizable(OrthogonalDirection.North) && IsResizable(OrthogonalDirection.West) ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		public Visibility NE_ResizeHandlePartVisibility
		{
			get
			{
				return IsResizable(OrthogonalDirection.North) && IsResizable(OrthogonalDirection.East) ? Visibility.Visible : Visibility.Collapsed;
			}
		}
		
		public Visibility SE_ResizeHandlePartVisibility
		{
			get
			{
				return IsResizable(OrthogonalDirection.South) && IsResizable(OrthogonalDirection.East) ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		public Visibility SW_ResizeHandlePartVisibility
		{
			get
			{
				return IsResizable(OrthogonalDirection.South) && IsResizable(OrthogonalDirection.West) ? Visibility.Visible : Visibility.Collapsed;
			}
		}
		
		private OrthogonalDirection verticalResizeDirection;
		
		public OrthogonalDirection VerticalResizeDirection
		{
			get { return verticalResizeDirection; }
			set { verticalResizeDirection = value; }
		}
		
		private OrthogonalDirection horizontalResizeDirection;
		
		public OrthogonalDirection HorizontalResizeDirection
		{
			get { return horizontalResizeDirection; }
			set { horizontalResizeDirection = value; }
		}
		

		/// <summary>
		/// The link queries all delegate to GraphVM, passing this view model.
		/// </summary>
		public List<LinkVM> GetOutgoingLinks()
		{
			return GraphVM.GetOutgoingLinks(this);
		}
		
		public List<LinkVM> GetOutgoingLinksOfType(LinkType linkType)
		{
			return GraphVM.GetOutgoingLinksOfType(this, linkType);
		}
		
		public List<LinkVM> GetIncomingLinks()
		{
			return GraphVM.GetIncomingLinks(this);
		}
		
		public List<LinkVM> GetIncomingLinksOfType(LinkType linkType)
		{
			return GraphVM.GetIncomingLinksOfType(this, linkType);
		}
		
		public RelayCommand AppendChildCommand{ get; set; }
		
		public void OnAppendChild()
		{
			Node.AppendChild();
		}
		
		public virtual bool CanAppendChild()
		{
			return Node.CanAppendChild();
		}

		/// <summary>
		/// Always Visible. The SelectionState setter raises its change so bindings re-read it.
		/// </summary>
		public Visibility AppendChildButtonVisibility
		{
			get
			{
				return Visibility.Visible;
			}
		}
		
		public string AppendChildTooltip
		{
			get
			{
				// Read through the model's translation lookup each time the tooltip is requested.
				return GraphVM.ModelVM.Model.GetTranslation(StringName.AppendChildTooltip);
			}
		}
		
		public override SelectionState SelectionState
		{
			get
			{
				return base.SelectionState;
			}
			set
			{
				base.SelectionState = value;
				
				RaisePropertyChanged("AppendChildButtonVisibility");
			}
		}
	}
}
