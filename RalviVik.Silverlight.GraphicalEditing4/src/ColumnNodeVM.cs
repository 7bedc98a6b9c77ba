/*
 * Specialises a child view model for nodes whose ChildType is Column. Horizontal resizing is
 * allowed only on an edge shared with a neighbouring column. Maximum width and container bounds
 * come from the parent, which must be a TableNodeVM. The base constructor runs first, so the
 * column is already registered with its parent when its own type check runs.
 */
using System;
using System.Windows;

namespace RalviVik.Silverlight.GraphicalEditing4
{
	public class ColumnNodeVM : ChildNodeVM
	{
		public ColumnNodeVM(Node node) : base(node)
		{
			CheckChildType();
		}
		
		public ColumnNodeVM(Node node, GraphVM graphVM) : base(node, graphVM)
		{
			CheckChildType();
		}
		
		private void CheckChildType()
		{
			if(Node.Type.NodeTypeDefinition.ChildType != ChildNodeType.Column)
			{
				throw new ArgumentException(string.Format("Cannot create a ColumnNodeVM from a Node that has its ChildType not set to 'Column' but {0}.", Node.Type.NodeTypeDefinition.ChildType));
			}
		}
		
		public override void RaiseLayoutChanged()
		{
			base.RaiseLayoutChanged();
		}
		
		/// <summary>
		/// Only the other columns are notified; this column's own RaiseLayoutChanged is not called
		/// here.
		/// </summary>
		public void RaiseLayoutChangedForAllSiblings()
		{
			foreach(ChildNodeVM child in Parent.Childs)
			{
				if(child != this)
				{
					child.RaiseLayoutChanged();
				}
			}
		}
		
		/// <summary>
		/// With three columns, the first shows only its east handle, the middle one shows both and
		/// the last shows only west. A single column is both first and last, so it gets neither.
		/// North and south are never resizable, so every corner handle of a column is collapsed.
		/// </summary>
		public override bool IsResizable(OrthogonalDirection direction)
		{
			bool isResizable = false;
			switch(direction)
			{
				case OrthogonalDirection.West:
					isResizable = !Parent.IsFirstChild(this);
					break;
				
				case OrthogonalDirection.East:
					isResizable = !Parent.IsLastChild(this);
					break;
				
				default:
					isResizable = false;
					break;
			}
			return isResizable;
		}

		/// <summary>
		/// Precondition: Parent is a TableNodeVM; the table decides how far this particular column
		/// may grow.
		/// </summary>
		public override double GetMaxResizeWidth()
		{
			TableNodeVM tableNodeVM = Parent as TableNodeVM;
			double maxResizeWidth = tableNodeVM.GetMaxResizeWidth(this);
			
			return maxResizeWidth;
		}
		
		/// <summary>
		/// Same precondition as GetMaxResizeWidth: the table supplies this column's bounds instead
		/// of the whole parent rectangle.
		/// </summary>
		public override Rect GetContainerRect()
		{
			TableNodeVM tableNodeVM = Parent as TableNodeVM;
			Rect parentContainerRect = tableNodeVM.GetContainerRect(this);

			return parentContainerRect;
		}
	}
}
