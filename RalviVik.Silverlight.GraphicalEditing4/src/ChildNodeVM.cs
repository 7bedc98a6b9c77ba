/*
 * Wraps a Node that must sit inside a composite parent. On construction it checks four things in
 * turn: the node's type declares a child kind, the node reports a parent Node, the parent's type
 * declares a composite kind, and the view model GraphVM holds for that parent is a
 * CompositeNodeVM. It then stores that parent view model and registers itself with it. The
 * parent's view model must therefore exist in GraphVM before any of its children is built.
 */
using System;
using System.Windows;


namespace RalviVik.Silverlight.GraphicalEditing4
{
	public class ChildNodeVM : NodeVM
	{
		public ChildNodeVM(Node node) : base(node)
		{
			SetParent();
		}
		
		public ChildNodeVM(Node node, GraphVM graphVM) : base(node, graphVM)
		{
			SetParent();
		}

		public bool AboutToDeleteParent{ get; set; }
		
		/// <summary>
		/// Runs from both constructors, after the NodeVM base has linked the node to this view
		/// model. Any failed check throws, so no half-registered child is left in a parent's list.
		/// </summary>
		private void SetParent()
		{
			if(Node.Type.NodeTypeDefinition.ChildType == ChildNodeType.None)
			{
				throw new ArgumentException(string.Format("Cannot create a ChildNodeVM from a Node that has no ChildType defined. Please correct the NodeTypeDefinition for the '{0}' node.", Node.Type.NodeTypeDefinition.Name));
			}
			
			Node parentNode = Node.Parent;
			if(parentNode == null)
			{
				throw new ArgumentNullException(string.Format("Cannot create a ChildNodeVM from a Node that does not return a parent Node via its Parent property. Please correct the implementation of {0}.", Node.Type.NodeTypeDefinition.ModelRuntimeTypeName));
			}

			if(parentNode.Type.NodeTypeDefinition.CompositeType == CompositeNodeType.None)
			{
				throw new ArgumentException(string.Format("Cannot create a ChildNodeVM from a Node the Parent of which has no CompositeType defined. Please correct the NodeTypeDefinition for the '{0}' node.", parentNode.Type.NodeTypeDefinition.Name));
			}
			
			// The parent view model must already be known to GraphVM; this method never creates
			// one.
			NodeVM parentNodeVM = GraphVM.GetNodeVM(parentNode);
			if(parentNodeVM == null)
			{
				throw new ArgumentNullException("Cannot create ChildNodeVM because its parent NodeVM was not found.");
			}
			
			if(!(parentNodeVM is CompositeNodeVM))
			{
				throw new ArgumentException("Cannot create a ChildNodeVM of a parent NodeVM that is not of type CompositeNodeVM.");
			}
			
			Parent = parentNodeVM as CompositeNodeVM;
			// AddChild appends to the end of Childs, so construction order fixes the child's
			// position. IsFirstChild, IsLastChild and the neighbour lookups all depend on that
			// position.
			Parent.AddChild(this);
		}

		private CompositeNodeVM parent = null;
		
		public CompositeNodeVM Parent
		{
			get
			{
				return parent;
			}
			set
			{
				parent = value;
			}
		}

		/// <summary>
		/// By default a child is bounded by its parent's canvas rectangle. For example, a parent at
		/// (100, 50) sized 200 by 80 gives Rect(100, 50, 200, 80). Subclasses such as columns
		/// override this.
		/// </summary>
		public virtual Rect GetContainerRect()
		{
			Rect parentContainerRect = new Rect(Parent.CanvasLeft, Parent.CanvasTop, Parent.Width, Parent.Height);
			return parentContainerRect;
		}
	}
}
